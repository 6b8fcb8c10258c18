/*
 * Draws a fading speech bubble above a building character that cycles through a short sequence of
 * icon and text entries. Activate chooses the entries from the character kind and the hint
 * numbers. It calls SetForNewMessage only when there is something to say; otherwise the bubble
 * stays inactive. UpdateSpeechBubble runs a timer that alternates between showing and hiding the
 * bubble. While the bubble is shown, it reveals each entry once the one before it reports it has
 * been drawn, and it restarts when the last entry has faded. Deactivate fades the whole bubble
 * out, and DrawSpeechBubble renders the frame and entries only while Active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.AutoHint;

namespace PixelDice.Overworld
{
    class CharacterSpeechBubble:GameObject
    {
        /// <summary>
        /// Counts down by DeltaTime. When it drops below zero, the bubble switches between its
        /// shown and hidden phases.
        /// </summary>
        float MeesageTimer;
        /// <summary>
        /// Master switch for updating and drawing. Activate clears it, and only SetForNewMessage
        /// sets it again.
        /// </summary>
        bool Active;
        /// <summary>
        /// Gates updating and drawing of the entries. It is set by SetForNewMessage and never
        /// cleared in this class.
        /// </summary>
        bool SpeechBubbleIsActive;
        /// <summary>
        /// Set by Deactivate. UpdateSpeechBubble turns Active off once both alpha values reach
        /// zero.
        /// </summary>
        bool Deactivating;

        /// <summary>
        /// Ordered entries revealed one after another. An empty array means Activate built nothing
        /// for this character.
        /// </summary>
        CharacterSpeechBubbleContents[] speechbubblecontents;
        

        public CharacterSpeechBubble(CharacterForBuilding character)
        {

            SpeechBubbleIsActive = false;
            DrawRect = new Rectangle(0, 290, 46, 37);

            DrawOrigin = new Vector2(18, 37);

            // The bubble is placed once, above the character's head, using the character's
            // position and scaled sprite height at construction time.
            vLocation = character.vLocation - new Vector2(0,(character.DrawRect.Height * Game1.ScreenRatioUpwardsMultiplier.Y));
            SetAlpha(false, 1, 0, 1);

            Active = false;

            // Starts empty so that the loops over the entries do nothing until Activate fills
            // them.
            speechbubblecontents = new CharacterSpeechBubbleContents[0];

            SetAlpha(false, 0, 0, 0);

             MeesageTimer = Game1.Rnd.Next(5, 20);
                // Random first delay: Next(5, 20) gives 5 to 19, and scaling by 0.1 gives 0.5 to
                // 1.9.
                MeesageTimer *= 0.1f;
        }



        /// <summary>
        /// Sets a long timer of 100 so the first show phase runs until the entries finish (the last
        /// one fading forces the timer to 0), and cancels any fade-out in progress.
        /// </summary>
        void SetForNewMessage()
        {
            Deactivating = false;;
             SetAlpha(true, 0.2f, 0, 1);
            MeesageTimer = 100;
            SpeechBubbleIsActive = true;
            Active = true;

        }

        public void UpdateSpeechBubble(float DeltaTime)
        {
            if (Active == true)
            {
                // Scales the bubble inversely to the world zoom Z. A Z of 2 gives 1, and a Z of 4
                // gives 0.5.
                scale = 2.0f / Game1.WorldOriginandScale.Z;

                UpdateColours(DeltaTime);
                MeesageTimer -= DeltaTime;

                // Checked before the timer logic, so a fully faded bubble stops at once instead of
                // starting another show phase.
                if (Deactivating == true && fTargetAlpha == 0 && fAlpha == 0)
                {
                    Active = false;
                }


                if (Active == true)
                {
                    if (MeesageTimer < 0)
                    {
                        // A positive target alpha means the bubble is currently showing, so this
                        // branch starts a fade-off with a 2 to 3 delay (Next(4, 7) times 0.5). The
                        // else branch starts a new show phase lasting 60 to 79.
                        if (fTargetAlpha > 0)//if were on
                        {
                            //starting to fade off stuff
                            SetAlpha(true, 1, 0, 0);
                            MeesageTimer = Game1.Rnd.Next(4, 7);
                            MeesageTimer *= 0.5f;

                        }
                        else
                        {
                            //turn on and initiate some different stuff
                            MeesageTimer = Game1.Rnd.Next(60, 80);
                          
                            SetAlpha(true, 1, 0, 1);
                            // Every entry is reset and only the first one is started, so each show
                            // phase replays the sequence from the beginning. This needs at least
                            // one entry in the array.
                            for (int c = 0; c < speechbubblecontents.Length; c++)
                            {
                                speechbubblecontents[c].Deactivate();
                            }
                            speechbubblecontents[0].ActivateForFade();
                        
                        }
                    }
                    if (SpeechBubbleIsActive == true)
                    {
                        for (int c = 0; c < speechbubblecontents.Length; c++)
                        {
                            bool hasfaded = false;
                            // Each entry reports whether it has finished drawing and, through the
                            // out parameter, whether it has finished fading.
                            bool hasbeendrawen = speechbubblecontents[c].UpdateSpeechBubbleContents(DeltaTime, out hasfaded);
                            
                            if(hasbeendrawen|hasfaded)
                            {
                                // A drawn entry switches on the next one, so entries appear in
                                // array order.
                                if ((c + 1) < speechbubblecontents.Length && hasbeendrawen == true)
                                {
                                    speechbubblecontents[c + 1].IsOn = true;
                                }
                                else if (hasfaded == true && ((c+1) >= speechbubblecontents.Length))
                                {
                                    // When the last entry has faded, zeroing the timer makes the
                                    // next update fall into the fade-off branch.
                                    MeesageTimer = 0;

                                }
                            }
                            //have we finished drawing one?
                            //then reveal the next
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Starts a fade toward zero and flags the bubble so UpdateSpeechBubble can switch it off
        /// once it is fully transparent.
        /// </summary>
        public void Deactivate()
        {
            SetAlpha(true, 0.2f, 1, 0);
           
            Deactivating = true;
        }

        public void Activate(NPCCharacterType charactertype, int NumberOfThings, CharacterHintData autohintforthecurrentlyselectedCharacter)
        {
           
            // Cleared first so that a call whose conditions fail leaves the bubble hidden. The old
            // entries stay in place for those kinds, except the shopkeeper's, which empties them.
            Active = false;
            //first set up some basics
            switch (charactertype)
            {
              
                // Three-entry layout shared by the counted hints: an icon, a two-word label, and
                // "x" followed by the number passed in.
                case NPCCharacterType.CaptureDiceGuy:
                    {
                        SetForNewMessage();
                        speechbubblecontents = new CharacterSpeechBubbleContents[3];

                        Rectangle IconRectangle = new Rectangle(743, 50, 10, 11);

                        speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, 0,2.0f);

                        speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "CAPTURE", "DICE", true, 1, 2.5f);

                        speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + NumberOfThings, "", true, 2,4f);

                        break;
                    }
                // Four entries: two icons in a row, then the label and the count.
                case NPCCharacterType.DaceSmasherGuy:
                    {
                        SetForNewMessage();
                        speechbubblecontents = new CharacterSpeechBubbleContents[4];

                        Rectangle IconRectangle = new Rectangle(418, 40, 13, 13);
                        speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, 0,2.0f);
                        Rectangle IconRectangle2 = new Rectangle(434, 40, 21, 14);

                        speechbubblecontents[1] = new CharacterSpeechBubbleContents(true, IconRectangle2, "", "", true, 0, 2.0f);

                        speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "UNCUT", "DICE", true, 1, 2.5f);

                        speechbubblecontents[3] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + NumberOfThings, "", true, 2,4f);

                        break;

                    }
                case NPCCharacterType.DiceBuilder:
                    {

                        SetForNewMessage();
                        speechbubblecontents = new CharacterSpeechBubbleContents[3];

                        Rectangle IconRectangle = new Rectangle(0, 0, 30, 33);
                        speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, 0, 0.8f);

                        speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "BUILD", "DICE", true, 1, 2.5f);

                        speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + NumberOfThings, "", true, 2, 4f);

                        break;
                    }
                case NPCCharacterType.DiceOlogistShopGuy:
                    {

                        SetForNewMessage();
                        speechbubblecontents = new CharacterSpeechBubbleContents[3];

                        Rectangle IconRectangle = new Rectangle(736, 293, 26, 26);
                        speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, 0, 1f);

                        speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "DICE", "PLANS", true, 1, 2.5f);

                        speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + NumberOfThings, "", true, 2,4f);
                        break;
                    }
                case NPCCharacterType.EcoActivistGirl:
                    {
                        // Speaks only when there are no empty monster slots. The count is captured
                        // monsters minus monsters in slots; for example, 12 captured and 10 in
                        // slots gives "x2".
                        if (autohintforthecurrentlyselectedCharacter.HasEmptyMonsterSlots == false)
                        {

                            SetForNewMessage();
                            speechbubblecontents = new CharacterSpeechBubbleContents[3];

                            Rectangle IconRectangle = new Rectangle(836, 399, 9, 9);
                            speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, 0, 2.5f);


                            speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "NO", "SPACE", true, 1, 2.5f);
                            speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + (autohintforthecurrentlyselectedCharacter.CapturedMonsters - autohintforthecurrentlyselectedCharacter.MonstersInSlots), "", true, 2,4f);
                        }
                        break;
                    }

                case NPCCharacterType.ItemsKid:
                    {
                        // Needs both free item slots and stored extra items. The number shown is
                        // the empty slot count, not the number passed in.
                        if (autohintforthecurrentlyselectedCharacter.EmptyItemSlots > 0 && CharacterHintData.NumberOfExtraItemsThePlayerHasStored > 0)
                        {
                            SetForNewMessage();
                            speechbubblecontents = new CharacterSpeechBubbleContents[3];

                            Rectangle IconRectangle = new Rectangle(771, 379, 11, 8);
                            speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, 0, 2);

                            speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "ITEM", "SPACES", true, 1, 2.5f);

                            speechbubblecontents[2] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + autohintforthecurrentlyselectedCharacter.EmptyItemSlots, "", true, 2, 4f);
                        }
                        break;
                        
                    }
                case NPCCharacterType.ShopKeeperWife:
                    {
                        // First counts how many of the three upgrade conditions hold so the array
                        // can be sized at three entries per condition.
                        int NumberOfSpeechBubblesToShow = 0;
                        speechbubblecontents = new CharacterSpeechBubbleContents[0];
                        if (CharacterHintData.CanAffordNextMonsterCatcherLevel)
                        {
                            NumberOfSpeechBubblesToShow++;
                        }
                        if (CharacterHintData.CanBuyNextPhoenixLevel)
                        {
                            NumberOfSpeechBubblesToShow++;
                        }
                        if (CharacterHintData.NumberOfPhoenixUpCanBeBought > 0)
                        {
                            NumberOfSpeechBubblesToShow++;
                        }

                        if (NumberOfSpeechBubblesToShow > 0)
                        {
                            SetForNewMessage();
                            speechbubblecontents = new CharacterSpeechBubbleContents[NumberOfSpeechBubblesToShow * 3];


                            // The counter is reused as the write index. With only the
                            // phoenix-level and catcher conditions true, the array has 6 entries:
                            // the phoenix-level group fills 0 to 2 and the catcher group fills 3
                            // to 5.
                            NumberOfSpeechBubblesToShow = 0;

                            if (CharacterHintData.NumberOfPhoenixUpCanBeBought > 0)
                            {
                                Rectangle IconRectangle = new Rectangle(786, 368, 13, 14);
                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, NumberOfSpeechBubblesToShow, 2.0f);
                                NumberOfSpeechBubblesToShow++;



                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(false, DrawRect, "PHOENIX", "UP", true, NumberOfSpeechBubblesToShow, 2.5f);

                                NumberOfSpeechBubblesToShow++;


                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(false, DrawRect, "x" + CharacterHintData.NumberOfPhoenixUpCanBeBought, "", true, NumberOfSpeechBubblesToShow, 4f);
                                NumberOfSpeechBubblesToShow++;

                            }


                            if (CharacterHintData.CanBuyNextPhoenixLevel)
                            {





                                Rectangle IconRectangle = new Rectangle(786, 383, 13, 14);
                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, NumberOfSpeechBubblesToShow, 2.0f);
                                NumberOfSpeechBubblesToShow++;



                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(false, DrawRect, "CAN", "AFFORD", true, NumberOfSpeechBubblesToShow, 2.5f);

                                NumberOfSpeechBubblesToShow++;


                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(false, DrawRect, "PHOENIX", "UPGRADE", true, NumberOfSpeechBubblesToShow, 2.5f);
                                NumberOfSpeechBubblesToShow++;




                            }

                            if (CharacterHintData.CanAffordNextMonsterCatcherLevel)
                            {

                                Rectangle IconRectangle = new Rectangle(804, 382, 11, 13);
                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, NumberOfSpeechBubblesToShow, 2.0f);
                                NumberOfSpeechBubblesToShow++;

                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(false, DrawRect, "CAN", "AFFORD", true, NumberOfSpeechBubblesToShow,2.5f);
                                NumberOfSpeechBubblesToShow++;

                                speechbubblecontents[NumberOfSpeechBubblesToShow] = new CharacterSpeechBubbleContents(false, DrawRect, "CATCHER", "UPGRADE", true, NumberOfSpeechBubblesToShow, 2.5f);
                                NumberOfSpeechBubblesToShow++;
                            }
                        }

                        break;
                    }
                case NPCCharacterType.MinerGuy:
                    {
                            // Always shows a two-entry icon and label with no count. The caller
                            // limits this to players holding fewer than 10 uncut dice.
                            SetForNewMessage();
                            speechbubblecontents = new CharacterSpeechBubbleContents[2];


                            Rectangle IconRectangle = new Rectangle(418, 40, 13, 13);
                            speechbubblecontents[0] = new CharacterSpeechBubbleContents(true, IconRectangle, "", "", true, 0, 2f);

                            speechbubblecontents[1] = new CharacterSpeechBubbleContents(false, DrawRect, "MINE", "DICE", true, 1, 2.5f);
                        break;
                    }
            }
        }

        public void DrawSpeechBubble(Vector2 OffsetInWorldSpace, SpriteBatch pointspritebatchTopLayer, Texture2D OverWorldSheet, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (Active == true)
            {
                // The bubble frame is drawn first so the entries appear over it. Each entry gets
                // the bubble's position, scale and current alpha, so they fade along with the
                // frame.
                WorldOffsetDraw(pointspritebatchTopLayer, OverWorldSheet, vLocation + OffsetInWorldSpace, scale, 0, true);


                if (SpeechBubbleIsActive == true)
                {
                    for (int c = 0; c < speechbubblecontents.Length; c++)
                    {
                        speechbubblecontents[c].DrawChracterSpeechBubbleContents(vLocation + OffsetInWorldSpace, scale, pointspritebatchTopLayer, GameFont, SpriteSheet, OverWorldSheet, fAlpha);
                    }
                }
            }
        }
    }
}
