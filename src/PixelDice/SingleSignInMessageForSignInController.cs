/*
 * Wraps a baseInfoScreen that tells the player to sign in before saving, using Sollenex-specific
 * wording on the web player build. The update reports when the message should close, and the draw
 * forwards to the info screen at no offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
    class SingleSignInMessageForSignInController
    {

        private baseInfoScreen baseinfo;


        public SingleSignInMessageForSignInController(SpriteFont GameFont, Player localplayer)
        {
            string big_text = "To save the game, you need to sign in!~~please do so now";
            if (Game1.Platform_WebPlayer)
            {
                big_text = "To save the game, you need to sign in to Sollenex!~~please do so now";
            }

            baseinfo = new baseInfoScreen(localplayer, GameFont, big_text); 
        }
        public bool UpdateSingleSignInMessage(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            bool ReturnCancelButton = baseinfo.UpdateBaseInfoScreen(DeltaTime, MultiTouchTapArray,
                    localplayer);

            // A completed sign-in closes the message even when the info screen's cancel control
            // was not pressed.
            if (SignInController.mInstance.mIsSignInToSollenex)
            {
                ReturnCancelButton = true;
            }
            return ReturnCancelButton; 
        }
        public void DrawSingleSignInMessage(SpriteBatch pointspritebatch, SpriteFont GameFont,
            Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            baseinfo.DrawBaseInfoScreen(pointspritebatch,
                    GameFont, HUDSheet, SpriteSheet,new Vector2(0,0));
        }
    }
}
