/*
 * Shows the item slots of the hero or pet monster picked for customization, and passes taps on
 * them to a single HUD item display. SetUpNewItemsForHUD must run on each selection change. It
 * chooses which item set the display holds and sets the static SlotsAreActive flag.
 * UpdateCustomizationItemsController checks that flag before polling taps. A locked hero or an
 * empty pet slot shows a placeholder set with taps turned off.
 */
using System.Linq;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;



using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Media;
namespace PixelDice
{
    class CustomizationItems_Controller
    {
        /// <summary>
        /// One display instance serves every selection; SetUpNewItemsForHUD swaps its item set
        /// instead of building a new display.
        /// </summary>
        HUDItems_DisplayAndTaps Huditems_display;


        public CustomizationItems_Controller()
        {
            Huditems_display = new HUDItems_DisplayAndTaps();
            Huditems_display.DisableLerp();
            // Placeholder set built from four zero item IDs, shown for a locked hero or an empty
            // pet slot so the display always has a set to hold.
            itemsheld_NullSet = new ItemsHeldByCharacter();
            int[] NoItems = new int[4];
            itemsheld_NullSet.SetUpItems(NoItems);

        }
        ItemsHeldByCharacter itemsheld_NullSet;

        internal static bool SlotsAreActive=false;//Sliding box stops slots from being active for a second, so we keep track 

        //method for the player selection to call to implement items selections
        public void SetUpNewItemsForHUD(bool HeroNotMonster, Player localplayer, int SelectedLocalPlayerID,int MonsterID)
        {
            // Raised first; each branch that falls back to the placeholder lowers it again, so
            // only a real item set takes taps.
            SlotsAreActive = true;
            if (HeroNotMonster)
            {


                if (localplayer.heroes[SelectedLocalPlayerID].IsUnlocked)
                {
                    Huditems_display.SwapItemsOutForNewItems(localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld);
                    
                }
                else
                {
                    Huditems_display.SwapItemsOutForNewItems(itemsheld_NullSet);
                    SlotsAreActive=false;
                }

                
            }
            else
            {
                // The -1 test comes first so the short-circuit keeps PetMonsters from being
                // indexed with -1; a pet entry whose own MonsterID is negative also counts as
                // empty.
                if (MonsterID == -1 || localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterID].MonsterID<0)
                {
                    Huditems_display.SwapItemsOutForNewItems(itemsheld_NullSet);
                    SlotsAreActive=false;
                }
                else
                {
                    Huditems_display.SwapItemsOutForNewItems(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[MonsterID].petmonster.battledata.itemsheld);
                }
            }
        }


        public bool UpdateCustomizationItemsController(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime, int SelectedLocalPlayerID, Player localplayer, out bool AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot)
        {
            bool result = false;
            AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = false;
            // While slots are inactive the display is not polled, so result and the out flag stay
            // false and no sound plays.
            if (SlotsAreActive)
            {
                result = Huditems_display.UpdateItems_CheckForTaps(DeltaTime, MultiTouchTapArray, Offset, localplayer, SelectedLocalPlayerID, out AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot);

            }

            if (result)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
            }


            return result;
        }


        public void DrawItemsCustomization(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {

            // Items are drawn shifted by Dice.ReRollOffset on top of the caller's offset.
            Huditems_display.DrawItems(pointspritebatchtoplayer, SpriteSheet, Offset+Dice.ReRollOffset);

            
        }


    }
}
