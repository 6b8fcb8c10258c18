/*
 * Draws a tinted dice backdrop that slides vertically over a field of spinning rays. The slide is
 * driven by one lerp that setup and DeactivateScreen run in opposite directions. Setup must run
 * before Update or Draw, since it creates every object they use.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace PixelDice
{
    class NameThatPokemansBackGround
    {
        public TreasureChestSunRays spinningRays;
        LerpHandler_Float lerper;
        GameObject RedDiceBackGround;

        LerpHandler_Float VerticalLerperForDiceBG;

        float RotationForRays;
        GameObject MiniLogo;


        public void SetUpNewPokemansBackGround(bool MonstersNotHeroes)
        {

            MiniLogo = new GameObject();

            VerticalLerperForDiceBG = new LerpHandler_Float();
            // The backdrop is drawn at ReferenceScreenRes.Y + Value with its origin at the
            // bottom-left. A Value of 0 puts its bottom edge on the screen bottom, while
            // -ReferenceScreenRes.Y puts it at the top edge, fully above view.
            VerticalLerperForDiceBG.SetLerp(true, 0f, -Game1.ReferenceScreenRes.Y, 3f);


            spinningRays = new TreasureChestSunRays();
            spinningRays.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.5f);
            spinningRays.scale = 15f;

            spinningRays.BeginRays(new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.5f), false, 20, false);

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, -900f, 2f);

            RedDiceBackGround = new GameObject();
            RedDiceBackGround.DrawRect = new Rectangle(752, 156, 112, 96);
            // For a reference width W, the 112-pixel sprite spans 112·W/113, just under W.
            RedDiceBackGround.scale = Game1.ReferenceScreenRes.X / (RedDiceBackGround.DrawRect.Width + 1);

            RedDiceBackGround.DrawOrigin = new Vector2(0, RedDiceBackGround.DrawRect.Height);
            // Red by default. When MonstersNotHeroes is false, the colour is overwritten with (1,
            // 0.3, 0).
            RedDiceBackGround.SetAllColours(1f, 0f, 0f);

            if (MonstersNotHeroes == false)
            {
                RedDiceBackGround.SetAllColours(1f, 0.3f, 0f);
            }

        }

        

        public void DeactivateScreen()
        {
            // Runs the same 3-second lerp between 0 and -ReferenceScreenRes.Y the other way from
            // setup.
            VerticalLerperForDiceBG.SetLerp(false, -Game1.ReferenceScreenRes.Y, 0f, 3f);
        }

        public void UpdatePokemansBaxckground(float DeltaTime)
        {
            // RotationForRays grows by 0.12 per unit of DeltaTime and is handed to DrawRays as the
            // ray rotation.
            RotationForRays +=  DeltaTime * 0.12f;
            spinningRays.UpdateRays(DeltaTime);



            VerticalLerperForDiceBG.UpdateLerpHandler(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawPokemansBackGround(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch BlendBatch)
        {

            RedDiceBackGround.Draw(pointspritebatch, SpriteSheet, new Vector2(0, Game1.ReferenceScreenRes.Y + VerticalLerperForDiceBG.Value), RedDiceBackGround.scale, 0f, true);

            spinningRays.DrawRays(BlendBatch, SpriteSheet, Vector2.Zero, RotationForRays);

        }
    }
}
