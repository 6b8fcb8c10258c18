/*
 * Shows a newly unlocked skin enlarged at the screen centre over rotating sun rays, with a
 * flashing caption. It reports the first tap made after the view has been up for more than one
 * second. After that tap it stops taking input and starts fading the rays, while the rotation and
 * ray updates keep running.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.CosplayCostumeStore
{
    class NewCostumePurchaseView
    {
        CostimeIcon costumeicon;
        float Rotation;
        float Timer;
        bool Active;

        TreasureChestSunRays sunrays;

        public NewCostumePurchaseView(int TemplateArrayID,int SkinChoice)
        {
            Timer = 0;
            Active = true;
            sunrays = new TreasureChestSunRays();
            sunrays.BeginRays(new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.5f), false, 15, true);


            // Passed as unowned so the skin art is drawn rather than the sold-out marker. The
            // constructor's fitted scale and position are then replaced by the lines below.
            costumeicon = new CostimeIcon(TemplateArrayID, SkinChoice, false, new Vector2(125, 100));
            costumeicon.scale = 11;

            costumeicon.vLocation = Game1.ReferenceScreenRes * 0.5f;
        }

        public bool UpdateNewCostumeView(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool ExitButtonBeenPressed = false;

            sunrays.UpdateRays(DeltaTime);
            Rotation += DeltaTime;



            if (Active)
            {
                Timer += DeltaTime;

                // Taps made within the first second are ignored.
                if (Timer > 1)
                {
                    for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    {
                        // An entry with a negative X counts as no tap. Any other entry ends the
                        // view, and setting Active to false means true is reported only once.
                        if (MultiTouchTapArray[i].X >= 0)
                        {
                            ExitButtonBeenPressed = true;
                            Active = false;
                            sunrays.SetFadeOut();
                        }
                    }
                }              
            }
            return ExitButtonBeenPressed;
        }

        public void DrawNewCostumeView(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float VerticalOffset, Vector2 ChangingRoomOffset)
        {
           sunrays.DrawRays(pointspritebatch, SpriteSheet,ChangingRoomOffset+ new Vector2(0, VerticalOffset),Rotation);
            costumeicon.DrawCostumeIcon(ChangingRoomOffset +new Vector2(0,VerticalOffset),pointspritebatch, SpriteSheet);
            TextFunctions.DrawJustifiedText("New Costume Unlocked!", 6, ChangingRoomOffset +new Vector2(512, VerticalOffset + 100), Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
        
        }
    }
}
