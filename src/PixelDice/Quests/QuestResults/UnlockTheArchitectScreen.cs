/*
 * Shows a large character sprite beside a tutorial box whose message depends on whether the
 * architect is built and on the architect's office construction level. UpdateUnlockArchitectSCreen
 * waits 0.3 seconds, then any tap sets the progress result and restarts the lerper.
 * DrawArchitectsScreen shifts the character vertically by that lerper's value.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using PixelDice.Quests.QuestData;

using SEngine.Localization;
using PixelDice;

namespace PixelDice.Quests.QuestResults
{
    class UnlockTheArchitectScreen
    {
        bool ArchitectIsBuilt;
        GameObject Character;
        LerpHandler_Float lerper;
        bool Exiting;
        float Timer;
        TutorialBox tutbox;
        public UnlockTheArchitectScreen(bool _ArchitectIsBuilt, SpriteFont GameFont)
        {
            Exiting = false;
            lerper = new LerpHandler_Float();
            // Gives the character's vertical draw offset; a tap restarts it with 1024 and 0.
            lerper.SetLerp(true, 0, 1024, 3);
            ArchitectIsBuilt = _ArchitectIsBuilt;
            Character = new GameObject();
            // Text ids pick the message: 2406 when the architect is built, 2409 when the office's
            // construction level is 0, and 2408 otherwise. Only the first case uses the Architect
            // sprite.
            string stuff = Localization.GetText(2406);
            if (ArchitectIsBuilt)
            {
                Character.DrawRect = CharacterRectangles.Architect;
            }
           else
            if (Player.BuildingConstructionLevel[PixelDice.Overworld.BuildingRevealManager.GetPieceTypeToInt(PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] == 0)
            {
                stuff = Localization.GetText(2409);
                Character.DrawRect = CharacterRectangles.QuestFreedomFighter;
            }
            else
            {
                Character.DrawRect = CharacterRectangles.QuestFreedomFighter;
                stuff = Localization.GetText(2408);
            }

            Character.scale = 12;
            Character.vLocation = new Vector2(900, 700);
            Timer = 0;
            Character.SetDrawOriginToCentre();
            // The origin is moved to the bottom centre, so vLocation marks where the character's
            // feet stand.
            Character.DrawOrigin.Y = Character.DrawRect.Height;
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(stuff, GameFont, ActiveTutorialMode.None, true, new Vector2(200, 200), "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ", 3, false);
            tutbox.paragraph.ff_frame.SetForQuest(0);
        }

          public bool UpdateUnlockArchitectSCreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool Progress = false;
            Timer += DeltaTime;
            if(!Exiting)
            {
                                // Taps in the first 0.3 seconds are ignored; after that any entry
                                // with X of 0 or more counts, and entries with negative X do not.
                                if (Timer > 0.3f)
                                {
                                    for(int c = 0; c < MultiTouchTapArray.Length;c++)
                                    {
                                        if (MultiTouchTapArray[c].X >= 0)
                                        {
                                            Progress = true;
                                        }
                                    }
                                }
            }
            // Progress is true on every tapped frame after the delay, and each such frame restarts
            // the lerper, so the caller should act on the first one.
            if(Progress)
            {
                lerper.SetLerp(false, 1024, 0, 3);
            }
            lerper.UpdateLerpHandler(DeltaTime);
            tutbox.UpdateTutorialBox(DeltaTime);
            return Progress;
           
 
        }

        public void DrawArchitectsScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            // The character's y position adds the lerper value to vLocation.
            Character.Draw(pointspritebatch, SpriteSheet, Character.vLocation + new Vector2(0, lerper.Value), Character.scale, 0, true);
        }
    }
}
