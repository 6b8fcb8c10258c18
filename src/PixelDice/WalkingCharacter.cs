/*
 * Runs one pooled figure that wanders along the dungeon floor under a name label. A spawn turns
 * the assigned OpponentData into a Hero or a Monster, then either brings it in from a screen edge
 * or drops it from the top, and picks a walk target. Each update moves the figure, reacts once to
 * a landing and, after a random wait, either fades it out or picks a new target more than 150
 * units away. SetTextAlphas fades the label when another active figure is close. currentlyActive
 * is cleared when the figure leaves the screen or its alpha hits 0, freeing the slot for the next
 * spawn.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
    // THIS UPDATES AND DRAWS A CHARACTER SIMILAR TO A BATTLE HERO

    class WalkingCharacter
    {
        /// <summary>
        /// Pool flag: only active figures are updated and drawn, and a spawn is refused while it is
        /// set.
        /// </summary>
        public bool currentlyActive;
        /// <summary>
        /// A bare GameObject used only as the label's alpha, recreated on every spawn.
        /// </summary>
        GameObject TextAlpha;
        Hero hero;
        Monster monster;
        /// <summary>
        /// Points at whichever of hero or monster the last spawn chose; all movement and drawing go
        /// through it.
        /// </summary>
        public SmartObject character;

        /// <summary>
        /// Set for one in four flying monsters, which get an extra vertical swing when drawn.
        /// </summary>
        bool isRare;

        float scale;
        int textOffset;
        int flyingOffset;
        float timer;
        

        Vector2 sinOffset;
        /// <summary>
        /// Rnd.Next(0, 4) == 0 gives a one-in-four chance of the rare flight.
        /// </summary>
        static int RareFlightChance = 4;

        public OpponentData currOpponent;

        public WalkingCharacter()
        {
            currentlyActive = false;
            textOffset = 20;
            // Sprite scale shared by every figure this instance spawns.
            scale = Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale;

            hero = new Hero(Game1.Rnd.Next(0, Game1.TotalNumberOfHeroes));
            // A monster exists from construction, so the monster fields are usable before any
            // spawn.
            monster = new Monster(Game1.Rnd, 0, 0, false, 0);
            monster.BlockScreenShake = true;
            monster.SetFlightAndOrigin();
        }
          public bool SpawnNewCharacterSimple()
        {
            sinOffset = Vector2.Zero;

            bool justSpawned = false;
            // An active figure is left alone and false is returned, which lets the spawner stop at
            // the first slot that actually spawned.
            if (!currentlyActive)
            {
                TextAlpha = new GameObject();

                currentlyActive = true;
                justSpawned = true;

                // right chooses the entry edge: true starts the figure beyond the right edge,
                // heading left.
                bool right = Convert.ToBoolean(Game1.Rnd.Next(0, 2));

                // The reason why this ints are different is because Game1.Rnd.Next(0, 2)
                // means that it has a chance of getting both 0 or 1. either left right or
                // right left.
                if (currOpponent.isHero)
                {
                    hero = new Hero(currOpponent.ID);
                    
                    hero.IsOpponnet = right;
                    hero.WalkSpeed = Game1.Rnd.Next(150, 450);
                    hero.Flying = false;
                    hero.scale = scale;
                    hero.CharacterName = currOpponent.name;
                    hero.battledata.SecondaryColour = currOpponent.colour;

                    character = hero;
                }
                else
                {
                    monster = new Monster(Game1.Rnd, 0, 0, false, 0);
                    // Template data is filled first, then ID, name and colour are taken from the
                    // opponent.
                    monster.SetMonsterData(currOpponent.ID, Game1.Rnd);
                    //Override the values set by the Monster Spawner.

                    monster.TemplateCharacterArrayIndexID = currOpponent.ID;

                    monster.BlockScreenShake = true;
                    monster.SetFlightAndOrigin();

                    monster.IsOpponnet = right;
                    monster.WalkSpeed = Game1.Rnd.Next(150, 450);

                    monster.BlockScreenShake = true;
                    monster.SetFlightAndOrigin();
                    monster.AllowCharacterMovement = true;
                    monster.scale = scale;

                    monster.CharacterName = currOpponent.name;
                    monster.battledata.SecondaryColour = currOpponent.colour;

                    character = monster;
                }

                int spawn = 0;


                if (!currOpponent.isHero)
                {
                    // Only monsters may drop from the top; heroes always enter flat along the
                    // floor.
                    spawn = Game1.Rnd.Next(0, 2);
                }

                // Sets the first pause before the figure picks a new target.
                SetWaitTime();
                // Top Bottom.
                if (spawn == 1)
                {
                    // Drops at a random X from the top edge straight down to the floor at the same
                    // X. Falling lets the update detect the landing.
                    monster.vLocation.X = Game1.Rnd.Next(0, (int)Game1.ReferenceScreenRes.X);
                    monster.vLocation.Y = 0;

                    monster.SetTargetWorldPositionX(monster.vLocation.X);
                    monster.SetTargetWorldPositionY(ScrollingDungeonController.DungeonFloorHeight);

                    monster.Falling = true;
                }// Flat moving.
                else
                {
                    float directionLeftRight = 1;

                    float offset = 0;
                    if (right)
                    {
                        offset = Game1.ReferenceScreenRes.X;

                        directionLeftRight = -1;
                    }

                    character.Falling = false;

                    // Places the figure one scaled sprite width off-screen: at -width when
                    // entering from the left, or at screen width + width from the right.
                    character.vLocation.X = offset + (character.scale * character.DrawRect.Width) * -directionLeftRight;
                    character.vLocation.Y = ScrollingDungeonController.DungeonFloorHeight;

                    // The random value, from -0.3 to 1.3 screen widths, is read back on the next
                    // line as a distance.
                    character.SetTargetWorldPositionX(Game1.Rnd.Next(
                        (int)(Game1.ReferenceScreenRes.X * -0.3f), (int)(Game1.ReferenceScreenRes.X * 1.3f)));

                    // Adds that distance in the walking direction. A left entrant at -40 that drew
                    // 500 heads for 460, while a negative draw sends it back off-screen.
                    character.SetTargetWorldPositionX(character.vLocation.X + (character.GetTargetWorldPosition().X * directionLeftRight));
                    character.SetTargetWorldPositionY(ScrollingDungeonController.DungeonFloorHeight);

                    // IsOpponnet serves as the facing flag: false when the target lies to the
                    // right.
                    if (character.GetTargetWorldPosition().X > character.vLocation.X)
                    {
                        character.IsOpponnet = false;
                    }
                    else
                    {
                        character.IsOpponnet = true;
                    }

                }

                // Only flying monsters change isRare and flyingOffset here; other spawns keep
                // earlier values.
                SetFlightHeight();
            }

            return justSpawned;
        }


        
        private void SetFlightHeight()
        {
            if (!currOpponent.isHero && character.Flying)
            {
                if (Game1.Rnd.Next(0, RareFlightChance) == 0)
                {
                    isRare = true;

                    // Rare flyers range from 10 to 124; others from 30 to 124.
                    flyingOffset = Game1.Rnd.Next(10, 125);
                }
                else
                {
                    flyingOffset = Game1.Rnd.Next(30, 125);
                    isRare = false;
                }
            }
        }

        private void UpdateFlght(float DeltaTime)
        {
            character.UpdateFlightSin(DeltaTime);
            character.UpdateColours(DeltaTime);

            // The sine offset is applied at draw time only, so vLocation and the target stay on
            // the floor line.
            sinOffset = new Vector2(
                character.FlightSinValueX * character.FlightSinMultiplierX,
                character.FlightSinValueY * character.FlightSinMultiplierY);
        }
        
        private void SetWaitTime()
        {
            // wait time.
            timer = Game1.Rnd.Next(50, 400);
            // Next(50, 400) * 0.01 gives a pause of 0.5 to 3.99.
            timer *= 0.01f;
        }


        public void SetTextAlphas(WalkingCharacter[] characters)
        {
            // The first other active figure within 80 units on X fades the label toward 0, unless
            // it is already heading there. With no figure near, the label is brought back toward
            // 1.
            bool isFullTransparent = false;
            for (int i = 0; i < characters.Length; i++)
            {
                if (characters[i].currentlyActive &&
                    !isFullTransparent &&
                    this != characters[i] &&
                    Math.Abs(character.vLocation.X - characters [i].character.vLocation.X) < 80)
                {
                    isFullTransparent = true;
                    if (TextAlpha.fTargetAlpha > 0f)
                    {
                        TextAlpha.SetAlpha(
                            true,
                            0.1f,
                            1.0f,
                            0);
                    }
                }
            }         

            if (!isFullTransparent && TextAlpha.fTargetAlpha < 1f)
            {
                TextAlpha.SetAlpha(
                     true,
                     0.2f,
                     0,
                     1.0f);
            }
        }

        public void UpdateWalkingCharacterSimple(float DeltaTime)
        {
            if (currOpponent.isHero)
            {
                hero.UpdateAnimation(DeltaTime);
            }

            // The floor's scroll for this frame; a figure standing at its target is shifted by it
            // so it drifts with the floor.
            float movement = Dungeon.FrontSpeed * DeltaTime;
            TextAlpha.UpdateColours(DeltaTime);

            character.UpdateColours(DeltaTime);

            // Falling is sampled before the position update, so a landing shows as a change from
            // true to false within this frame.
            bool preFallCheck = false;
            if (character.Falling)
            {
                preFallCheck = true;
            }

            character.UpdateCharacterPosition(DeltaTime);

            // post fall check basically to ensure an event - hitting the ground, always only has one call.
            if (preFallCheck && !character.Falling)
            {
                if (!character.Flying)
                {
                    // Only non-flying figures shake the camera on landing, with a strength of 5%
                    // of the sprite height.
                    CameraShake.BeginCameraShake(
                        Game1.Rnd,
                        character.DrawRect.Height * 0.05f,
                        0.2f,
                        true,
                        true,
                        1.5f);
                }

                // The first wait after landing is Next(2, 10) * 0.3, which is 0.6 to 2.7.
                timer = Game1.Rnd.Next(2, 10);
                timer *= 0.3f;
            }

            // Skipped while falling and in the landing frame.
            if (!preFallCheck)
            {
                if (!currOpponent.isHero && character.Flying)
                {
                    UpdateFlght(DeltaTime);
                }

                // Uses exact vector equality; location and target are shifted by the same amount,
                // so they stay equal while the figure waits.
                if (character.vLocation == character.GetTargetWorldPosition())
                {
                    character.vLocation.X -= movement;
                    character.SetTargetWorldPositionX(character.GetTargetWorldPosition().X - movement);

                    timer -= DeltaTime;
                    if (timer < 0)
                    {
                        SetWaitTime();

                        bool pauseCharacter = false;

                        // draw to the other target position.
                        if (!currOpponent.isHero && Game1.Rnd.Next(0, 15) == 0)
                        {
                            pauseCharacter = true;
                        }

                        if (pauseCharacter)
                        {
                            // Fades the figure out; once fAlpha reaches 0 the end-of-update check
                            // frees the slot.
                            character.SetAlpha(true, 1f, 1f, 0f);
                        }
                        else if (character.fTargetAlpha > 0f)
                        {
                            // A figure already fading, with target alpha 0, keeps its target.
                            bool isFarEnough = false;
                            // Redraws until the target is more than 150 units away. Because the
                            // range spans -0.3 to 1.3 screen widths, the figure may walk off
                            // either edge and be recycled.
                            while (!isFarEnough)
                            {
                                character.SetTargetWorldPositionX(Game1.Rnd.Next(
                                    (int)(-Game1.ReferenceScreenRes.X * 0.3f),
                                    (int)(Game1.ReferenceScreenRes.X * 1.3f)));

                                if (Math.Abs(character.GetTargetWorldPosition().X - character.vLocation.X) > 150)
                                {
                                    isFarEnough = true;
                                }
                            }
                        }

                        if (character.GetTargetWorldPosition().X > character.vLocation.X)
                        {
                            character.IsOpponnet = false;
                        }
                        else
                        {
                            character.IsOpponnet = true;
                        }
                    }
                }
            }

            // recyle character
            if (character.vLocation.X > Game1.ReferenceScreenRes.X + (character.DrawRect.Width * character.scale) ||
                character.vLocation.X < 0 - (character.DrawRect.Width *character.scale))
            {
                // Edge entrants start exactly on this bound, which does not count as outside, so
                // they are not recycled on arrival.
                currentlyActive = false;
            }

            // A fully faded figure frees its slot as well.
            if (character.fAlpha == 0)
            {
                currentlyActive = false;
            }
        }
        
        public void DrawWalkingCharacter(
            SpriteBatch pointspritebatch,
            Texture2D SpriteSheet,
            SpriteFont GameFont)
        {
            if (currentlyActive)
            {
                Vector2 drawSin = sinOffset;

                // Rare flyers add 25 * (FlightSinValueY - 1) on top of the normal sine offset.
                if (isRare && !character.Falling && character.Flying)
                {
                    drawSin.Y += 25 * (character.FlightSinValueY - 1);
                }

                // A figure with no name is neither drawn nor labelled.
                if (character.CharacterName != null)
                {
                    character.SimpleDrawCharacter(
                    pointspritebatch,
                    SpriteSheet,
                    true, drawSin);

                    // The label sits textOffset above the scaled sprite height plus flight height
                    // and follows the same sine offset. It fades with both the figure's alpha and
                    // the label's alpha.
                    TextFunctions.DrawJustifiedText(
                        character.CharacterName,
                        2f,
                        new Vector2(
                        character.vLocation.X,
                        character.vLocation.Y - (((character.FlightHeight + (character.DrawRect.Height )) * character.scale) + textOffset) * Game1.ScreenRatioUpwardsMultiplier.Y) + drawSin,
                        character.GetColour(),
                        character.fAlpha * TextAlpha.fAlpha,
                        GameFont,
                        pointspritebatch,
                        false,
                        true);
                }
            }
        }  
    }
}
