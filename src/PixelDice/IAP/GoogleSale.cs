/*
 * Builds a scrolling backdrop and runs two sale splash screens. IAPWorldGameManager builds sky,
 * trees, a drill machine and a drill guy, and draws them all shifted by one Offset that its lerper
 * animates. Callers run its update and then its draw each frame. The animated sale controller
 * moves sprites in from off screen and types out two randomly chosen lines. It advances on taps or
 * timeouts and returns true from its update once the viewer should return. The summer sale
 * controller shows a logo and text until a tap or a timeout. Static fields (WorldScale and the
 * text offsets) are shared state, and they must be set before the objects that read them are built
 * or updated.
 */
using System.Net.NetworkInformation;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.Comms;



using SEngine;
using SEngine.Input;
using SEngine.Text;
using Spring.UI;



using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Spring.DataBinding;
namespace PixelDice.IAP
{
    /// <summary>
    /// Owns the backdrop objects and the single horizontal Offset they are all drawn with, so
    /// moving Offset.X slides the whole scene at once.
    /// </summary>
    class IAPWorldGameManager
    {
        /// <summary>
        /// Shared by Trees and PlayerGuy, which copy it when they are built. The constructor
        /// overwrites this default, so it must run before them.
        /// </summary>
        public static float WorldScale = 2f;
        DrillGuy drillguy;
        DrillMachine drillmachine;
        Sky sky;
        LerpHandler_Float lerper;
        Trees trees;
        /// <summary>
        /// Screen-space Y of the ground line, in reference-resolution units: trees stand on it and
        /// the lower haze stretches to it.
        /// </summary>
        public static float WorldFloor = 750;
        Vector2 Offset;

        public IAPWorldGameManager()
        {
            // Set before Trees is built below, because each tree copies WorldScale into its own
            // scale. For example, a multiplier of 0.75 gives 3 × 0.75 = 2.25.
            WorldScale = 3f * Game1.ScreenRationReductionMultiplier.Y;
            lerper = new LerpHandler_Float();
            // Starts the lerp between 0 and -1700 over 2 time units. Offset is then set directly
            // so the first draw already has the world 1700 units to the left.
            LerpWorldOffScreen(true);
            Offset = new Vector2(-1700f, 0);
            trees = new Trees();
            sky = new Sky();
            drillguy = new DrillGuy();
            drillmachine = new DrillMachine();
        }
        /// <summary>
        /// Starts the 2-unit lerp between 0 and -1700. The direction depends on LerpOn, and the two
        /// branches pass the same endpoints in swapped order.
        /// </summary>
        public void LerpWorldOffScreen(bool LerpOn)
        {
            if (LerpOn)
            {
                lerper.SetLerp(true, 0, -1700f, 2);
            }
            else
            {
                lerper.SetLerp(false, -1700f, 0, 2);
            }
        }
        /// <summary>
        /// The lerper must update before Offset.X is read, or the scene would lag one frame behind
        /// the lerp.
        /// </summary>
        public void UpdateIAPWorld(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset.X = lerper.Value;
            drillmachine.UpdateDrillMachine(DeltaTime);
            drillguy.UpdateDrillGuy(DeltaTime);
        }
        /// <summary>
        /// Layers are drawn back to front: sky, trees, machine, then the optional drill guy on top.
        /// </summary>
        public void DrawIAPWorld(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Texture2D SpriteSheet)
        {
            sky.DrawSky(pointspritebatchtoplayer, DungeonTiles, SpriteSheet, Offset);
            trees.DrawTrees(pointspritebatchtoplayer, DungeonTiles, Offset);
            drillmachine.DrawDrillMachine(pointspritebatchtoplayer, DungeonTiles, Offset);
            // The drill guy is drawn only while this flag is false, but he is still updated every
            // frame in UpdateIAPWorld.
            if (!Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
            {
                drillguy.DrawDrillGuy(pointspritebatchtoplayer, SpriteSheet, Offset);
            }
        }
    }
    class PlayerGuy : GameObject
    {
        /// <summary>
        /// SelectedPlayerID must be a valid index into localplayer.heroes. Only the hero's sprite
        /// rectangle is borrowed, and scale comes from the shared WorldScale.
        /// </summary>
        public PlayerGuy(Player localplayer, int SelectedPlayerID)
        {
            scale = IAPWorldGameManager.WorldScale;
            DrawRect = localplayer.heroes[SelectedPlayerID].DrawRect;
        }
    }
    class Sky : GameObject
    {
        /// <summary>
        /// Stretch factors that make the 1-pixel-wide, 256-high strip in DrawRect fill the
        /// reference screen width and height.
        /// </summary>
        Vector2 DrawScale;
        Vector3 SkyBaseCLR;
        public Sky()
        {
            DrawRect = new Rectangle(0, 128 * 6, 1, 256);
            // ReferenceScreenRes is divided by the rect height of 256, so the strip's Y scale
            // makes it exactly one screen tall.
            DrawScale = new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y / DrawRect.Height);
            SkyBaseCLR = new Vector3(0.6f, 0.6f, 1);
            SetAllColours(1, 1, 1);
        }
        public void UpdateSky(float DeltaTime)
        {

        }
        /// <summary>
        /// Three full-width layers are drawn in order: a dark base fill, the haze strip flipped
        /// upward from the screen bottom, and a fill from the screen bottom to WorldFloor.
        /// </summary>
        public void DrawSky(SpriteBatch pointspritebatchtoplayer, Texture2D DungeonTiles, Texture2D SpriteSheet, Vector2 Offset)
        {
            //BackDrop Sky;
            Draw(pointspritebatchtoplayer, DungeonTiles, Vector2.Zero + Offset, new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y), 0f, true, Game1.DungeonTilesWhitePixelRect, fAlpha, new Color(0, 0, 0.1f));
            //Upper Haze;
            Draw(pointspritebatchtoplayer, DungeonTiles, Offset + new Vector2(0, Game1.ReferenceScreenRes.Y), new Vector2(DrawScale.X, -DrawScale.Y), 0, true, DrawRect, fAlpha, new Color(0.15f, 0.15f, 0.4f));
            //Lower Haze;
            Draw(pointspritebatchtoplayer, SpriteSheet, Offset + new Vector2(0, Game1.ReferenceScreenRes.Y), new Vector2(DrawScale.X, IAPWorldGameManager.WorldFloor - Game1.ReferenceScreenRes.Y), 0, true, Game1.WhitePixelRect, fAlpha, new Color(0.1f, 0.25f, 0.2f), new Vector2(0, 0));
        }
    }
    /// <summary>
    /// Holds a random number of big-tree sprites that are placed once at construction and stay
    /// fixed apart from the shared Offset.
    /// </summary>
    class Trees
    {
        GameObject[] trees;
        public Trees()
        {
            // Random.Next excludes its upper bound, so each build makes 3 to 9 trees.
            trees = new GameObject[Game1.Rnd.Next(3, 10)];
            for (int i = 0; i < trees.Length; i++)
            {
                trees[i] = new GameObject();
                trees[i].scale = IAPWorldGameManager.WorldScale;
                // The out parameter fills DrawOrigin, but the next lines override both parts. This
                // anchors each tree at its bottom-left corner, so vLocation is the point where its
                // trunk base meets the floor.
                trees[i].DrawRect = Dungeon.GetFeatureRectangleBigTree(out trees[i].DrawOrigin);
                trees[i].DrawOrigin.Y = trees[i].DrawRect.Height;
                trees[i].SetAllColours(0.9f, 0.9f, 0.9f);
                trees[i].DrawOrigin.X = 0f;
                // X is random from -20 up to one less than the screen width minus the tree's
                // scaled width, so the tree does not run past the right edge. For example, with a
                // width of 1280 and a scaled tree 300 wide, X falls in -20..979. If the scaled
                // width exceeds the screen width by more than 20, the max is below the min and
                // Random.Next throws.
                trees[i].vLocation = new Vector2(Game1.Rnd.Next(-20, (int)(Game1.ReferenceScreenRes.X - (int)(trees[i].scale * trees[i].DrawRect.Width))), IAPWorldGameManager.WorldFloor);
            }


        }
        public void DrawTrees(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 Offset)
        {
            //Trees;
            for (int i = 0; i < trees.Length; i++)
            {
                // Offset is added at draw time only, so the stored vLocation never changes as the
                // world slides.
                trees[i].Draw(pointspritebatch, DungeonTiles, trees[i].vLocation + Offset, trees[i].scale, 0f, true);
            }
        }
    }
}
namespace PixelDice.GoogleSummerSaleSplash
{
    /// <summary>
    /// Runs the animated sale scene. Sprites sit off screen until the first tap, then slide in on
    /// staggered lerps while a text box types two lines. The update returns true once, when the
    /// scene should close.
    /// </summary>
    class Google40SaleController
    {
        /// <summary>
        /// Set by the text picker for whichever pair of lines it chose, and read when each line's
        /// text box is positioned.
        /// </summary>
        public static float
            xOffsetForFirstLine,
            xOffsetForSecondLine,
            yOffsetForFirstLine,
            yOffsetForSecondLine;

        /// <summary>
        /// Texture row where the grass top sits inside the foreground sprite, used to put the
        /// ground line on the grass.
        /// </summary>
        int grassY = 128 + 150;
        int boxOpenLidY = 341;
        int boxOpenLidX = 38;

        Texture2D splashTexture;

        GameObject background,
            foreGround,
            saleMonsterLeft,
            saleMonsterRight,
            monsterWithAndroidDude,
            androidDude,
            blueFlyingMonster,
            redFlyingMonster,
            box,
            boxLidOpened;

        /// <summary>
        /// The character that rises out of the box. It is animated, but only while the scene is
        /// running.
        /// </summary>
        AnimatedGameObject eltator;

        /// <summary>
        /// first, second and third drive the horizontal and vertical slide-ins of the side
        /// characters, and eltatorLerper drives the rise from the box.
        /// </summary>
        LerpHandler_Float firstLerper,
            secondLerper,
            thirdLerper,
            eltatorLerper;

        /// <summary>
        /// One-shot flags, so each slide-in lerp is started only once instead of being restarted
        /// every frame.
        /// </summary>
        bool activateFirstLerp,
            activateSecondLerp,
            activateThirdLerp;

        SinOscillator leftMonsterOscillator,
            rightMonsterOscillator;

        /// <summary>
        /// Set by the first tap. Before that, nothing moves and no text is drawn.
        /// </summary>
        bool startAnimation;

        LOGO logo;
        float screenTimer;

        /// <summary>
        /// Once set, the whole update body is skipped, so true is returned at most once.
        /// </summary>
        bool Exiting;

        TutorialBox paraText;

        public delegate void OnLoadSaleAssetsComplete();
        OnLoadSaleAssetsComplete loadAssetsCallback;
        /// <summary>
        /// Always two lines from the text picker. currentStringBeingSaid indexes it, and
        /// maxNumberOfStrings is 2.
        /// </summary>
        string[] stringsToSay;
        int currentStringBeingSaid;
        int maxNumberOfStrings;

        bool screenIsDone;
        public Google40SaleController(Texture2D splashSheet, SpriteFont gameFont)
        {
            splashTexture = splashSheet;
            logo = new LOGO();
            logo.scale = 1f;


            // Besides returning the lines, this call writes the static offset fields, so it has to
            // run before any text box is set up.
            stringsToSay = GoogleSaleTextCombobulatorThingamajig.GetRandomStringForGoogleSale();
            maxNumberOfStrings = stringsToSay.Length;

            CreateAllObjects();


            firstLerper = new LerpHandler_Float();
            // Value and TargetValue both start at 2000, so these lerpers hold still and keep their
            // sprites 2000 units off screen until SetLerp is called.
            firstLerper.Value = firstLerper.TargetValue = 2000;
            secondLerper = new LerpHandler_Float();
            secondLerper.Value = secondLerper.TargetValue = 2000;
            thirdLerper = new LerpHandler_Float();
            thirdLerper.Value = thirdLerper.TargetValue = 2000;
            eltatorLerper = new LerpHandler_Float();
            // The rise starts at 0, which leaves the character at the box position.
            eltatorLerper.Value = eltatorLerper.TargetValue = 0;

            leftMonsterOscillator = new SinOscillator(true, true, 0.6f, 0.3f);
            rightMonsterOscillator = new SinOscillator(true, true, 0.3f, 0.6f);

            paraText = new TutorialBox();
        }

        void OnLoadAssetsCompleteCallback()
        {
        }

        /// <summary>
        /// Lays everything out relative to the foreground, whose bottom anchor sits near the screen
        /// bottom. The ground line is found from it, and the box and characters are then spaced
        /// from the box centre with offsets scaled by the reduction multiplier.
        /// </summary>
        void CreateAllObjects()
        {
            foreGround = new GameObject
            {
                DrawRect = new Rectangle(0, 195, 512, 129),
                DrawOrigin = new Vector2(256, 129),
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y + (66 * 1) * Game1.ScreenRatioUpwardsMultiplier.Y)
            };
            // Rect bottom is 195+129=324, so with grassY 278 the grass sits 46*6=276 pixels above
            // the foreground's anchor point, times the reduction multiplier to match the sprite
            // scale.
            float groundY = foreGround.vLocation.Y - (((foreGround.DrawRect.Y + foreGround.DrawRect.Height) - grassY) * 6 * Game1.ScreenRationReductionMultiplier.Y);

            // Bottom-anchored on the ground line, so the backdrop sits directly on the grass.
            background = new GameObject
            {
                DrawRect = new Rectangle(0, 0, 512, 194),
                DrawOrigin = new Vector2(256, 194),
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, groundY)
            };
            box = new GameObject
            {
                DrawRect = new Rectangle(0, 325, 28, 22),
                DrawOrigin = new Vector2(14, 22),
                vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, groundY)
            };
            // The two sale monsters stand 400 scaled units either side of the box, and the next
            // pair stands at 200.
            saleMonsterLeft = new GameObject
            {
                DrawRect = new Rectangle(90, 327, 32, 23),
                DrawOrigin = new Vector2(16, 23),
                vLocation = box.vLocation - new Vector2(400 * Game1.ScreenRationReductionMultiplier.Y, 0)
            };
            saleMonsterRight = new GameObject
            {
                DrawRect = new Rectangle(123, 331, 33, 19),
                DrawOrigin = new Vector2(16.5f, 19),
                vLocation = box.vLocation + new Vector2(400 * Game1.ScreenRationReductionMultiplier.Y, 0)
            };

            monsterWithAndroidDude = new GameObject
            {
                DrawRect = new Rectangle(157, 325, 24, 27),
                DrawOrigin = new Vector2(12, 27),
                vLocation = box.vLocation - new Vector2(200 * Game1.ScreenRationReductionMultiplier.Y, 0)
            };
            androidDude = new GameObject
            {
                DrawRect = new Rectangle(182, 325, 11, 15),
                DrawOrigin = new Vector2(5.5f, 15),
                vLocation = box.vLocation + new Vector2(200 * Game1.ScreenRationReductionMultiplier.Y, 0)
            };
            // The flyers' X offsets are scaled but their Y offsets of -300 and -240 are not. Their
            // origins are set to centre at the end of this method.
            blueFlyingMonster = new GameObject
            {
                DrawRect = new Rectangle(194, 333, 16, 10),
                vLocation = box.vLocation + new Vector2(-180 * Game1.ScreenRationReductionMultiplier.Y, -300)
            };
            redFlyingMonster = new GameObject
            {
                DrawRect = new Rectangle(194, 325, 16, 7),
                vLocation = box.vLocation + new Vector2(170 * Game1.ScreenRationReductionMultiplier.Y, -240)
            };
            // Lid is placed at the box top (22*6=132 above the ground, times the reduction
            // multiplier), and shifted left by half the scaled box width.
            float boxy = box.vLocation.Y - ((box.DrawRect.Height) * 6 * Game1.ScreenRationReductionMultiplier.Y);
            // With a multiplier of 1, the box is 28 wide, so X is moved left by 14 × 6 = 84.
            float boxX = box.vLocation.X - (((box.DrawRect.Width * 0.5f) * 6) * Game1.ScreenRationReductionMultiplier.Y);
            boxLidOpened = new GameObject
            {
                DrawRect = new Rectangle(29, 325, 31, 25),
                DrawOrigin = new Vector2(8, 16),
                vLocation = new Vector2(boxX, boxy)
            };
            eltator = new AnimatedGameObject
            {
                DrawRect = new Rectangle(0, 351, 34, 52),
                DrawOrigin = new Vector2(17, 52),
                vLocation = box.vLocation
            };
            // Builds the animation from the character's own rect, passing a count of 4 and two 0.2
            // values.
            eltator.SetUpAnimation(eltator.DrawRect, 4, false, 0.2f, 0.2f, Game1.Rnd);

            // Every sprite shares one scale: 6 texture pixels per unit times the multiplier. For
            // example, 0.75 gives 4.5, so the 28×22 box draws 126×99.
            background.scale = foreGround.scale = saleMonsterLeft.scale = saleMonsterRight.scale =
            monsterWithAndroidDude.scale = androidDude.scale = blueFlyingMonster.scale =
            redFlyingMonster.scale = box.scale = boxLidOpened.scale = eltator.scale = 6f * Game1.ScreenRationReductionMultiplier.Y;

            blueFlyingMonster.SetDrawOriginToCentre();
            redFlyingMonster.SetDrawOriginToCentre();
        }

        /// <summary>
        /// Expects MultiTouchTapArray.X &gt; 0 to mean a tap this frame, and gameFont is used to
        /// lay out each line. Lerpers, oscillators and colours are updated every frame before any
        /// state check, so they keep running after Exiting is set.
        /// </summary>
        public bool UpdateGoogle40SaleController(float deltaTime, Vector2 MultiTouchTapArray, SpriteFont gameFont)
        {
            bool returnToWorld = false;
            logo.UpdateColours(deltaTime);

            firstLerper.UpdateLerpHandler(deltaTime);
            secondLerper.UpdateLerpHandler(deltaTime);
            thirdLerper.UpdateLerpHandler(deltaTime);
            eltatorLerper.UpdateLerpHandler(deltaTime);
            paraText.UpdateTutorialBox(deltaTime);
            leftMonsterOscillator.UpdateSinOscilation(deltaTime);
            rightMonsterOscillator.UpdateSinOscilation(deltaTime);
            background.UpdateColours(deltaTime);
            foreGround.UpdateColours(deltaTime);
            saleMonsterLeft.UpdateColours(deltaTime);
            saleMonsterRight.UpdateColours(deltaTime);
            androidDude.UpdateColours(deltaTime);
            monsterWithAndroidDude.UpdateColours(deltaTime);
            blueFlyingMonster.UpdateColours(deltaTime);
            redFlyingMonster.UpdateColours(deltaTime);
            box.UpdateColours(deltaTime);
            boxLidOpened.UpdateColours(deltaTime);

            if (!Exiting)
            {
                if (!startAnimation && MultiTouchTapArray.X > 0)
                {
                    eltatorLerper.SetLerp(true, 120, eltatorLerper.Value, 3f);
                    startAnimation = true;
                    paraText.SetUpTutorial(stringsToSay[currentStringBeingSaid], gameFont, ActiveTutorialMode.None, true, new Vector2(50 + xOffsetForFirstLine, 640 + yOffsetForFirstLine), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, true);
                }
                if (!screenIsDone && startAnimation)
                {
                    screenTimer += deltaTime;

                    eltator.UpdateAnimation(deltaTime);
                    // The slide-ins are staggered 0.1 units apart: the first pair at once, the
                    // second pair at 0.1, and the flyers at 0.2. screenTimer is only reset after
                    // at least 1 unit, so the stagger is kept.
                    if (!activateFirstLerp) { firstLerper.SetLerp(true, 0, firstLerper.Value, 2f); activateFirstLerp = true; }
                    if (!activateSecondLerp && screenTimer >= 0.1f) { secondLerper.SetLerp(true, 0, secondLerper.Value, 2f); activateSecondLerp = true; }

                    if (!activateThirdLerp && screenTimer >= 0.2f) { thirdLerper.SetLerp(true, 0, thirdLerper.Value, 2f); activateThirdLerp = true; }

                    if (!paraText.paragraph.ParagraphIsComplete)
                    {
                        // A tap while a line is still typing counts only if at least 1 unit has
                        // passed since the last reset, which stops the opening tap from also
                        // skipping.
                        if (MultiTouchTapArray.X > 0 && screenTimer >= 1)
                        {
                            // Passes 100 as the delta time instead of the frame time, then
                            // restarts the timer so the next advance needs another full second.
                            paraText.UpdateTutorialBox(100);
                            screenTimer = 0f;
                        }

                    }
                    else if (MultiTouchTapArray.X > 0 || screenTimer >= 5f)
                    {
                        if (currentStringBeingSaid == 0)
                        {
                            paraText.ResetTutorial();
                            currentStringBeingSaid = 1;
                            // Clears only the first-line X offset. The other three statics keep
                            // the values the text picker wrote.
                            xOffsetForFirstLine = 0f;
                            paraText.SetUpTutorial(stringsToSay[currentStringBeingSaid], gameFont, ActiveTutorialMode.None, true, new Vector2(50 + xOffsetForSecondLine, 640 + yOffsetForSecondLine), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3, true);
                        }
                        else if (currentStringBeingSaid == maxNumberOfStrings - 1)
                        {
                            screenIsDone = true;
                        }
                        screenTimer = 0;
                    }
                }

                // Closes on a tap, or after 1 unit. If the tap that set screenIsDone is still
                // reported this frame, the scene exits in that same update.
                if (screenIsDone)
                {
                    screenTimer += deltaTime;
                    if (screenTimer >= 1f)
                    {
                        Exiting = true;
                        returnToWorld = true;
                    }
                    if (MultiTouchTapArray.X > 0)
                    {
                        Exiting = true;
                        returnToWorld = true;
                    }
                }
            }
            return returnToWorld;

        }
        /// <summary>
        /// Draw order sets the layering. The box, foreground and monsters are drawn after the
        /// rising character, so they cover it where they overlap. The text box is drawn last and
        /// only after the first tap.
        /// </summary>
        public void DrawGoogle40SaleController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            background.Draw(pointspritebatch, splashTexture);
            boxLidOpened.Draw(pointspritebatch, splashTexture);
            // The rise is subtracted from Y, so a lerp value of 120 lifts the character 120 units
            // above the box.
            eltator.Draw(pointspritebatch, splashTexture, eltator.vLocation + new Vector2(0, -eltatorLerper.Value), eltator.scale, 0f, true);
            foreGround.Draw(pointspritebatch, splashTexture);
            // Each pair is pushed apart by the same lerp value, one leftward and one rightward. At
            // 2000, both are drawn 2000 units off their sides, and they meet their stored spots at
            // 0.
            saleMonsterLeft.Draw(pointspritebatch, splashTexture, saleMonsterLeft.vLocation + new Vector2(-secondLerper.Value, 0), saleMonsterLeft.scale, 0f, true);
            saleMonsterRight.Draw(pointspritebatch, splashTexture, saleMonsterRight.vLocation + new Vector2(secondLerper.Value, 0), saleMonsterRight.scale, 0f, true);
            androidDude.Draw(pointspritebatch, splashTexture, androidDude.vLocation + new Vector2(firstLerper.Value, 0), androidDude.scale, 0f, true);
            monsterWithAndroidDude.Draw(pointspritebatch, splashTexture, monsterWithAndroidDude.vLocation + new Vector2(-firstLerper.Value, 0), monsterWithAndroidDude.scale, 0f, true);
            // The flyers drop in from 2000 units above and bob with their own oscillators, the
            // blue one by 8 times the offset and the red one by 11.
            blueFlyingMonster.Draw(pointspritebatch, splashTexture, blueFlyingMonster.vLocation + new Vector2(0, -thirdLerper.Value) + (leftMonsterOscillator.SinOffset * 8), blueFlyingMonster.scale, 0f, true);
            redFlyingMonster.Draw(pointspritebatch, splashTexture, redFlyingMonster.vLocation + new Vector2(0, -thirdLerper.Value) + (rightMonsterOscillator.SinOffset * 11), redFlyingMonster.scale, 0f, true);
            box.Draw(pointspritebatch, splashTexture);
            if (startAnimation)
            {
                paraText.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            }
        }
    }
    /// <summary>
    /// Chooses one of three line pairs at random and writes matching layout offsets into the sale
    /// controller's static fields as a side effect.
    /// </summary>
    class GoogleSaleTextCombobulatorThingamajig
    {

        internal static string[] GetRandomStringForGoogleSale()
        {
            string[] strings = new string[2];


            // Random.Next(0, 3) yields 0, 1 or 2, so every case fills both lines.
            switch (Game1.Rnd.Next(0, 3))
            {
                case 0:
                    {
                        Google40SaleController.xOffsetForFirstLine = 210;
                        Google40SaleController.yOffsetForFirstLine = 50;
                        Google40SaleController.xOffsetForSecondLine = 50;
                        Google40SaleController.yOffsetForSecondLine = 30;

                        strings[0] = "Welcome to the 40th anniversary sale!";
                        strings[1] = "No, the game isnt 40 years old, I am! So why not celebrate my birthday by giving you a 40% bonus on everything!";
                        break;
                    }
                // Only the first-line offsets are set here, so the second line uses whatever the
                // second-line statics already hold (0 if nothing has set them).
                case 1:
                    {
                        Google40SaleController.xOffsetForFirstLine = 56;
                        Google40SaleController.yOffsetForFirstLine = 30;
                        strings[0] = "Hello, my names Eltator! I am one of the people who made tiny dice dungeon, and I am here to explain our latest sale.";
                        strings[1] = "I know I should probably start hiding my age by now, but no! I am going to be 40 years old on the 27th of January, and to celebrate we are giving you 40% extra everything!";
                        break;
                    }
                // Leaves yOffsetForSecondLine unchanged, while the first-line offsets and the
                // second-line X are set.
                case 2:
                    {
                        Google40SaleController.xOffsetForFirstLine = 76;
                        Google40SaleController.yOffsetForFirstLine = 30;
                        Google40SaleController.xOffsetForSecondLine = -6;
                        strings[0] = "Hi! Welcome to the Tiny Dice 40th birthday game give away party, yes its true!";
                        strings[1] = "I am celebrating passing this major milestone of my life by having a birthday bargain bash with all 2 million of you Tiny Dice Dungeon players!";
                        break;
                    }
            }

            return strings;

        }
    }
    /// <summary>
    /// A static splash that closes itself after 5 units or on a touch after the first half unit.
    /// </summary>
    class GoogleSummerSaleController
    {

        Texture2D SplashLogo;
        LOGO logo;
        float ScreenTimer;
        bool Exiting;

        /// <summary>
        /// Loads the "Google" texture asset through the passed content manager. The LOGO then draws
        /// it centred.
        /// </summary>
        public GoogleSummerSaleController(ref ContentManager SplashMngr)
        {
            SplashLogo = SplashMngr.Load<Texture2D>("Google");
            logo = new LOGO();
        }
        /// <summary>
        /// Reads only element 0 of MultiTouchTapArray, so the array must have at least one entry.
        /// Touches in the first 0.5 units are ignored, so a carried-over tap cannot close the
        /// splash at once. After 5 units it closes with no input, and Exiting makes true come back
        /// only once.
        /// </summary>
        public bool UpdateGoogleSummerSaleSplash(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool returnToWorld = false;

            if (!Exiting)
            {
                ScreenTimer += DeltaTime;
                if (ScreenTimer > 5)
                {
                    Exiting = true;
                    returnToWorld = true;
                }
                else if (ScreenTimer > 0.5f)
                {
                    // Any X of 0 or more counts as a touch here.
                    if (MultiTouchTapArray[0].X >= 0)
                    {
                        Exiting = true;
                        returnToWorld = true;
                    }
                }
            }
            return (returnToWorld);
        }
        public void DrawGoogleSummerSaleSplash(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            logo.DrawLOGO(pointspritebatch, SplashLogo);
            // Both lines are drawn centred on X 512 in the same green, with a size of 5 for the
            // heading and 3 for the line near the bottom at Y 720.
            TextFunctions.DrawJustifiedText("Summer Sale Extended!", 5, new Vector2(512f, 70), new Color(165, 198, 59), 1.0f, GameFont, pointspritebatch, false, true);
            TextFunctions.DrawJustifiedText("July 31 - August 7 2014", 3, new Vector2(512f, 720), new Color(165, 198, 59), 1.0f, GameFont, pointspritebatch, false, true);
        }
    }
    /// <summary>
    /// A full-screen logo sprite sized to the current screen ratio and centred on the reference
    /// resolution.
    /// </summary>
    class LOGO : GameObject
    {
        public LOGO()
        {
            // A multiplier of exactly 1 uses the whole 1024×1024 image. Any other value uses the
            // 1024×576 band from row 155 to row 731.
            if (Game1.ScreenRationReductionMultiplier.Y == 1)
            {
                DrawRect = new Rectangle(0, 0, 1024, 1024);
            }
            else
            {
                DrawRect = new Rectangle(0, 155, 1024, 576);
            }
            // For example, a multiplier of 0.75 gives 0.8 × 0.75 = 0.6, drawing the band at about
            // 614×346.
            scale = 0.8f * Game1.ScreenRationReductionMultiplier.Y;
            vLocation = Game1.ReferenceScreenRes * 0.5f;
            SetDrawOriginToCentre();
        }
        public void DrawLOGO(SpriteBatch pointspritebatch, Texture2D SaleSplash)
        {
            Draw(pointspritebatch, SaleSplash);
        }


    }
}
