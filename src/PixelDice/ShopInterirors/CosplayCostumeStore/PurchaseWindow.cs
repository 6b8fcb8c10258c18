/*
 * Lays out one framed icon for each costume skin that CostmeData lists for a hero and marks the
 * owned ones. The row slides horizontally by its own lerper plus an offset from the caller.
 * CostumePurchaseManager reads CostumeAvailable to tell whether any skin is still unowned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Costumes;

namespace PixelDice.ShopInterirors.CosplayCostumeStore
{
    class PurchaseWindow
    {
        FF_Frame frame;
        Vector2 WindowOrigin;

        CostimeIcon[] costumeicon;

        LerpHandler_Float lerperforBuyIcon;

        public int[] SkinsForThis;
        /// <summary>
        /// Each entry is the skin's Player.CostumesPurchased flag, so true means owned.
        /// </summary>
        public bool[] CostumeAvailable;

        public PurchaseWindow(int HeroTemplateID,int Skin)
        {
            SkinsForThis = CostmeData.GetNumberOfCostumesandSkinIDsForCostumeShop(HeroTemplateID);

            frame = new FF_Frame(new Vector2(30, 20), new Vector2(170, 170), 0.0f);
            WindowOrigin = new Vector2(150, 300);


            costumeicon = new CostimeIcon[SkinsForThis.Length];
            CostumeAvailable = new bool[SkinsForThis.Length];

            for (int i = 0; i < costumeicon.Length; i++)
            {
                CostumeAvailable[i] = Player.CostumesPurchased[CostmeData.GetintArrayForCostume(HeroTemplateID, SkinsForThis[i])];
                costumeicon[i] = new CostimeIcon(HeroTemplateID, SkinsForThis[i], CostumeAvailable[i], new Vector2(125, 100));
            }

            lerperforBuyIcon = new LerpHandler_Float();
            // Slides from -1024 to 0.
            lerperforBuyIcon.SetLerp(true, 0, -1024, 3);
        }

        public void UpdatePurchaseWindow(float DeltaTime)
        {
            lerperforBuyIcon.UpdateLerpHandler(DeltaTime);

        }

        public void DrawPurchaseWindow(SpriteBatch pointspritebatch,Texture2D HUDSheet, Texture2D SpriteSheet,float ExitLerperValue, Vector2 ChangingRoomOffset)
        {
            Vector2 UpperLeft = ChangingRoomOffset + WindowOrigin + new Vector2(lerperforBuyIcon.Value + ExitLerperValue, 0);//Ie not set individual offset per icon.

            for (int i = 0; i < costumeicon.Length; i++)
            {
                // Slots are 200 pixels apart from WindowOrigin, e.g. the third frame starts at x
                // 150 + 400 = 550 before the other offsets are added.
                Vector2 IndividualIconOffset = new Vector2(i * 200, 0);

                frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, UpperLeft+ IndividualIconOffset);
                costumeicon[i].DrawCostumeIcon(UpperLeft + IndividualIconOffset, pointspritebatch, SpriteSheet);

            }
        }
    }
}
