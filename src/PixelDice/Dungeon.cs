/*
 * Builds and runs the layered backdrop of a battle scene: a sky, an optional far backdrop with
 * parallax, a grid of floor and wall tiles, a pool of scenery features and an optional bottom
 * strip. The constructor picks the theme, then takes each scenery type from one source by
 * precedence (daily dungeon, event realm, random combination, zone level table), places the
 * characters, sizes the grid and fills the layers. Static scenes then use UpdateDungeonElements,
 * MoveDungeon and DrawDungeon in world space, while scrolling scenes move and wrap their layers at
 * separate speeds and draw in screen space. Grid size, zoom, sky flag and backdrop gap bounds are
 * static and shared between instances.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
/// <summary>
/// One battle scene. Instance fields hold this scene's pieces and chosen types. The static fields
/// are shared: grid size, left offset, zoom, sky flag, floor scroll speed and the backdrop gap
/// bounds and distance. Constructing another Dungeon therefore changes them for any instance still
/// in use.
/// </summary>
class Dungeon
{
    /// <summary>
    /// Only used if the dungeon does not need to move after being first instantiated
    /// </summary>
    internal static bool SkipResetOfDungeon=false;
    public static bool SetOutdoors;
    /// <summary>
    /// Set by SetDungeonTheme. Random sends the type setters and colour getters to
    /// randomdungeon_combinationmaker. Any other value sends them to the zone level tables, indexed
    /// by the current level.
    /// </summary>
    private DungeonTheme dungeaontheme;

    /// <summary>
    /// When true, the feature pool is drawn before the tiles, so the wall and floor cover it.
    /// getFeatureRectangle writes it only for OriginalPillar and BigTree, once per feature. The
    /// value left by the last feature built therefore decides the draw order for the whole pool.
    /// </summary>
    private bool DrawFeatureLayerAtBack = false;
    bool DrawGrassOnTopOfFloorTiles = false;

     /// <summary>
     /// Scratch origin shared by every feature. getFeatureRectangle and the rectangle getters with
     /// out parameters write it, and each feature copies it into its own DrawOrigin at the end of
     /// getFeatureRectangle.
     /// </summary>
     Vector2 DungeonFeatureOrigin;
    /// <summary>
    /// Chosen by SetDungeonFeatureType. GetLDistancesForDungeon maps it to a spacing range and
    /// shadow flag, getFeatureRectangle maps it to sprites and animation, and
    /// SetUpScrollingDungeonSpeeds maps it to a scroll speed.
    /// </summary>
    DungeonFeatureType dungeonfeaturetype;
    /// <summary>
    /// Chosen by SetDungeonWallType. It picks each wall cell's tile and sets the grid height in
    /// GetLDistancesForDungeon. With None, the grid loop hides every row above the floor.
    /// </summary>
    public DungeonWallType dungeonwalltype;
    /// <summary>
    /// Chosen by SetDungeonFloorType. getFloorTileRectangle turns it into a floor tile rectangle
    /// and a column stride for row 0.
    /// </summary>
    public DungeonFloorType dungeonfloortype;
    /// <summary>
    /// Chosen by SetDungeonFarBackGroundType. None turns the backdrop off. Other values choose the
    /// parallax fraction in SetFarBackGroundDistance and the piece shapes in GetFarBackGroundRect.
    /// </summary>
    public DungeonFarBackgroundType dungeonfarbackgroundtype;
    /// <summary>
    /// Passed to the sky on creation and on every draw. Zone themes set it only when the sky turns
    /// out active, and random themes copy it from the combination maker.
    /// </summary>
    public SkyFeatureType CurrentlyActive_skyfeaturetype;

    /// <summary>
    /// Grid indexed [column, row] and sized by GetLDistancesForDungeon. Every cell holds a piece.
    /// Hidden cells are flagged with NullPiece rather than left null, and the draw and move loops
    /// test that flag.
    /// </summary>
    DungeonPiece[,] DungeonMapPieces;

    /// <summary>
    /// Turns off the upward fade of the wall rows. The constructor sets it to false and no method
    /// here sets it to true, so scenes built here always fade.
    /// </summary>
    bool DisableGradientOnWall=false;
    /// <summary>
    /// Highest row index that keeps full wall colour; rows above it fade toward black. The
    /// constructor sets 2, so rows 0 to 2 keep their colour.
    /// </summary>
    int HeightBeforeGradientBegins;

    /// <summary>
    /// Created in the constructor and used only while SkyActive is true, both for updating and
    /// drawing.
    /// </summary>
    public SkyBackground skybackground;

    /// <summary>
    /// Static, so it can still hold the previous scene's value. SetDungeonSkyType clears it before
    /// a non-black zone sky colour or the random combination can turn it on again.
    /// </summary>
    internal static bool SkyActive=false;


    /// <summary>
    /// Gates the build, the move and the draw of the bottom strip. The strip array exists only when
    /// this flag was true at construction, so every loop over it checks the flag first.
    /// </summary>
    bool DungeonFeatures_BottomActive;
    bool DungeonFeatures_MiddleActive;
    bool DungeonFeatures_TopActive;
    /// <summary>
    /// One bottom-strip piece per grid column, built by SetUpDungoenPeicesBottomLayer and laid edge
    /// to edge.
    /// </summary>
    DungeonPiece[] DungeonMapFeatures_BottomLayer;
    /// <summary>
    /// Fixed pool of scenery features built in the constructor. Pieces that fall past the end of
    /// the scene stay in the array, flagged NullPiece, rather than being removed.
    /// </summary>
    DungeonPiece[] DungeonMapFeaturesMidLayer;
    /// <summary>
    /// Set true by the arch feature types and by the fixed-spacing pillar levels.
    /// getFeatureRectangle clears it at the start of every call and sets it again only in the arch
    /// branches.
    /// </summary>
    bool OverrideFeatureRandomSpawn = false;

    /// <summary>
    /// Random gap range in pixels between neighbouring features, set per feature type in
    /// GetLDistancesForDungeon. Both bounds are cast to int before Rnd.Next, whose upper bound is
    /// exclusive.
    /// </summary>
    float MinFeatureSpawnDistance;
    float MaxFeatureSpawnDistance;
    /// <summary>
    /// Camera zoom for the scene. SetMonsterCount_and_Height fits it to the characters and caps it
    /// at 1, and SetUpFarBackGroundLayer divides by it to find where the backdrop starts.
    /// </summary>
    public static float DefaultDungeonZoom;

    static int MinNumberOfFeatures;
    static int MaxNumberOfFeatures;

    /// <summary>
    /// Number of grid columns. After GetLDistancesForDungeon doubles the base it is 180 for static
    /// scenes and 100 for scrolling ones. Every loop over the grid reads it.
    /// </summary>
    static int DungeonWidth;
    /// <summary>
    /// Number of grid rows, with row 0 as the floor. It is 9 by default, 2 for grass-like walls and
    /// 18 for forest and windowed brick walls.
    /// </summary>
    static int DungeonHeight;
    /// <summary>
    /// Number of columns the grid is shifted left by, so the column with this index sits at x = 0.
    /// GetLDistancesForDungeon ends it at 70.
    /// </summary>
    static int TileOffsetToLeft;

    /// <summary>
    /// Enables the black shadow pass drawn under the features. The constructor clears it and
    /// GetLDistancesForDungeon sets it for the PillarWithArch and OriginalPillar types.
    /// </summary>
    bool DrawFeatureShadow = false;
    /// <summary>
    /// Top sky colour, passed to CreateSky when the sky is built.
    /// </summary>
    Vector3 SkyColour;
    /// <summary>
    /// Bottom sky colour, passed to DrawSky every frame.
    /// </summary>
    Vector3 SkyColour_Base;

    /// <summary>
    /// Smallest tile x found while filling the grid. It starts at 0, so it only moves when some
    /// tile lies left of the origin, which column 0 does whenever the left offset is positive.
    /// </summary>
    float LeftMostDungeonPoint;

   /// <summary>
   /// Selects the scrolling layout: pieces scaled by the controller's scale, a narrower grid,
   /// wrapped features and screen-space drawing. Set from the constructor argument before any
   /// layout code runs.
   /// </summary>
   public bool ScrollingDungeon=false;

    /// <summary>
    /// Base column count for scrolling grids and the unit of both wrap spans. Tiles wrap by 50 × 8
    /// × scale and features by six times that.
    /// </summary>
    public static int ScrollingDungeonNumberOfTilesInArrayWidth=50;

    /// <summary>
    /// Floor-row scroll speed in pixels per second. It is static, so SetScrollSpeedMultiplier on
    /// any instance changes it for all of them.
    /// </summary>
    internal static float FrontSpeed=120;
   /// <summary>
   /// Wall-row scroll speed, the slowest of the three, so the wall appears furthest back when
   /// scrolling.
   /// </summary>
   private float FarSpeed=50;
   /// <summary>
   /// Feature scroll speed, between the wall and floor speeds unless SetUpScrollingDungeonSpeeds
   /// ties it to one of them.
   /// </summary>
   private float FeatureSpeed=85;
    
   /// <summary>
   /// Floor stride in 8-pixel columns. Only columns that are a multiple of it draw a floor tile.
   /// getFloorTileRectangle resets it to 2 and then sets it for the floor type.
   /// </summary>
   private int FloorTileWidthInMultiplesOf8 = 2;
   /// <summary>
   /// Animation flags read by UpdateDungeonElements. The rectangle pickers clear and set them per
   /// piece, so each flag keeps the value from the last piece built in its layer.
   /// </summary>
   public bool FeatureLayerAnimated = false;
   public bool GroundLayerAnimated = false;
   public bool WallLayerAnimated = false;

   /// <summary>
   /// Grid cell size in sheet pixels, before the pixel scale is applied.
   /// </summary>
   private float TileSize = 8;

    /// <summary>
    /// Far backdrop pieces: up to 50, or a single one when the backdrop is centred. Built by
    /// SetUpFarBackGroundLayer.
    /// </summary>
    DungeonPiece[] FarBackGroundPieces;
    /// <summary>
    /// Checked by DrawDungeon and again inside DrawFarBackGround. SetUpFarBackGroundLayer turns it
    /// on only once the pieces exist.
    /// </summary>
    bool FarBackGroundActive = false;
    /// <summary>
    /// Gap bounds between backdrop pieces, in unscaled pixels. They are static because the static
    /// GetFarBackGround_* getters write them for the rectangle they return.
    /// </summary>
    static float MaxFarBackGroundGap;
    static float MinFarBackGroundGap;
    /// <summary>
    /// Parallax fraction for the backdrop, set by SetFarBackGroundDistance. Lower values make it
    /// move and scale less with the camera, so it looks further away.
    /// </summary>
    static float FarBackGroundDistance;

    Vector3 ColourForFarBackGround;

    /// <summary>
    /// True for backdrops drawn as one piece centred at x = 512. Such a piece is drawn even when it
    /// starts past the right edge.
    /// </summary>
    static bool FarBackGroundIsCentered = false;

    /// <summary>
    /// Summed on-screen width of the local side, stored in X. Y is not written here.
    /// </summary>
    public static Vector2 LocalCharacterWidth_Height;
    public static Vector2 OponentCharacterWidth_Height;
    /// <summary>
    /// Character counts. X counts the local side, the hero plus its assigned pets, and Y counts the
    /// opposing side.
    /// </summary>
    public static Vector2 CharacterCount_local_Enemy;


    /// <summary>
    /// Set by CheckLighting when the current zone and level match one of its entries.
    /// </summary>
    public static bool OverrideDefaultLighting = false;
    /// <summary>
    /// Tint that goes with OverrideDefaultLighting. It is white when no entry matches.
    /// </summary>
    public static Vector3 OverrideColour;

    /// <summary>
    /// Builds every layer of the battle scene once. The order matters: the theme must be known
    /// before the floor, feature, wall, sky and backdrop types are chosen, and the wall and feature
    /// types must be known before GetLDistancesForDungeon fixes the grid size and feature spacing
    /// that the loops below rely on.
    /// </summary>
    public Dungeon(Random Rnd, Player localplayer, Monster[] monsters, bool TreasureRoomActiveNow,bool _ScrollingDungeon,int SelectedLocalPlayer)
    {
// Cleared first so a previous scene's setting does not carry over. Only the event and zone paths
// of SetDungeonTheme can turn it on again, and random themes leave it off.
GameFlags.DrawGrassInfront=false;
        
        // These resets make the hero HUD and monster health bars visible and clear the
        // capture-game result at the start of every scene.
        Hero.DrawHudBarForHero = true;
        Monster.DrawHealthBarsForMonsters = true;
        CaptureDiceManager.PlayerLostCaptureGameGame = false;
        // Resets the camera to a fixed origin and a half-size zoom before any placement code runs,
        // so a previous battle's camera cannot leak into this one.
        Game1.WorldOriginandScale = new Vector3(1024 / 2, -96, .5f);

        // Reset before the layout code so the zoom from a previous scene is not reused.
        DefaultDungeonZoom = 1;

        // Gradient defaults for this scene. Both are read for every wall cell in the grid loop.
        HeightBeforeGradientBegins = 2;
        DisableGradientOnWall = false;


        // Must be set before SetDungeonTheme and GetLDistancesForDungeon, because both read it to
        // choose the random theme and the scrolling grid size.
        ScrollingDungeon = _ScrollingDungeon;

        OverrideDefaultLighting = false;

        // Must run before the tiles are coloured, because it sets the static override flag and
        // colour that other code reads for this level.
        CheckLighting();


        // Cleared here so that only the pillar types in GetLDistancesForDungeon can turn the
        // shadow pass on.
        DrawFeatureShadow = false;

        // The theme goes first. For the random theme it also rolls the combination that the type
        // setters below copy from, and for event scenes it decides whether grass is drawn in
        // front.
        SetDungeonTheme();
        // Floor, feature and wall setters each stop at the first source that applies. In the event
        // realm each of them calls the event setup, which fills all five scenery types at once.
        SetDungeonFloorType(Rnd);
        SetDungeonFeatureType(Rnd);
        // The wall type must be known before GetLDistancesForDungeon sets the grid height and
        // before any cell picks its wall tile.
        SetDungeonWallType(Rnd);
        // The sky comes after the theme because random themes take the sky flag from the
        // combination, while zone themes read the sky colours from the level table.
        SetDungeonSkyType();
        // The backdrop type is decided here, but its pieces are laid out only by
        // SetUpFarBackGroundLayer.
        SetDungeonFarBackGroundType();

        // Built with the flag, colour and sky feature chosen just above, so it has to follow
        // SetDungeonSkyType.
        skybackground = new SkyBackground();
        skybackground.CreateSky(Rnd,SkyActive, SkyColour,CurrentlyActive_skyfeaturetype);

        // This call sets DungeonWidth, DungeonHeight and TileOffsetToLeft, so the grid cannot be
        // allocated before it.
        GetLDistancesForDungeon(localplayer, monsters, Rnd, TreasureRoomActiveNow, SelectedLocalPlayer);



        // One cell per 8-pixel tile column and row. Row 0 is the floor and rows 1 and up are the
        // wall.
        DungeonMapPieces = new DungeonPiece[DungeonWidth, DungeonHeight];

        // Outer loop over columns and inner loop over rows, so each column is finished from floor
        // to top before the next.
        for (int w = 0; w < DungeonWidth; w++)
        {

            for (int h = 0; h < DungeonHeight; h++)
            {
                // A fresh piece for every cell; nothing from a previous grid is reused.
                DungeonMapPieces[w, h] = new DungeonPiece();
                
                // Starts white. getWallTileRectangle then tints it with the wall colour, and the
                // floor branch further down tints row 0 with the floor colour.
                DungeonMapPieces[w, h].SetAllColours(1, 1, 1);
                // Every piece starts at the global pixel scale. Scrolling scenes shrink or grow it
                // again by the scrolling controller's scale.
                DungeonMapPieces[w, h].scale = Game1.PixelScale;

              

                // Scrolling pieces are scaled again by the controller's scale. The position below
                // uses this scaled value, so the grid spacing grows with it.
                if (ScrollingDungeon)
                {
                    DungeonMapPieces[w, h].scale = Game1.PixelScale *  ScrollingDungeonController.ScrollingDungeonScale;
                }
                // Columns are shifted left by TileOffsetToLeft so the grid extends off the left
                // edge of the screen. With an offset of 70, a scale of 1 and a tile size of 8,
                // column 70 sits at x = 0 and column 0 at x = -560. Rows go upward, so y is
                // negative and is stretched by the screen's upward ratio.
                DungeonMapPieces[w, h].vLocation = new Vector2((w - TileOffsetToLeft) * DungeonMapPieces[w, h].scale * TileSize, -h * TileSize * DungeonMapPieces[w, h].scale * Game1.ScreenRatioUpwardsMultiplier.Y);
                // Cells draw from their source rectangle in the tile sheet.
                DungeonMapPieces[w, h].DrawtoRectangle = true;
                // Every cell gets a wall tile first, even row 0. The floor rectangle replaces it
                // further down.
                getWallTileRectangle(Rnd, DungeonMapPieces[w, h]);
                // Visible by default. The tile-size stride, the None-wall rule and the floor
                // stride below may hide it again.
                DungeonMapPieces[w, h].NullPiece = false;

                // Tracks the smallest x of any tile. The sky update uses it as the left bound of
                // the scene.
                if (LeftMostDungeonPoint > DungeonMapPieces[w, h].vLocation.X)
                {
                    // This is an instance field whose default is 0, so only tiles left of x = 0
                    // lower it.
                    LeftMostDungeonPoint = DungeonMapPieces[w, h].vLocation.X;
                }

                // Wall tiles can be wider or taller than one 8-pixel cell. Only the cell at the
                // start of each tile span is drawn, and the cells it covers are nulled. For
                // example, a 16×16 tile gives widt = 2 and heigh = 2, so only cells with an even w
                // and an even h stay visible.
                if (h > 0)
                {
                    // Integer division: a 110-pixel-wide tile gives 13. A tile narrower than 8
                    // pixels would give 0, and the modulo below would then throw.
                    int widt = DungeonMapPieces[w, h].DrawRect.Width / 8;
                    // Example: a 40×32 tile gives widt 5 and heigh 4, so only cells whose column
                    // is a multiple of 5 and whose row is a multiple of 4 keep it.
                    int heigh = DungeonMapPieces[w, h].DrawRect.Height / 8;

                    // The enclosing test skips row 0, so the floor row is never hidden by the wall
                    // tile's size.
                    if (w % widt != 0  || h % heigh != 0)
                    {
                        DungeonMapPieces[w, h].NullPiece = true;
                    }

                    // With no wall type, the whole wall is hidden and only the floor row can show.
                    if (dungeonwalltype == DungeonWallType.None)
                    {
                        // Applied after the stride test, so it hides every wall cell whatever its
                        // tile size.
                        DungeonMapPieces[w, h].NullPiece = true;
                    }
                }

                // The two lowest wall rows above the floor keep full colour. Higher rows fade
                // toward black in a straight line. With DungeonHeight 9 and a threshold of 2, row
                // 3 is darkened by 1/7 and row 8 by 6/7.
                if (h > HeightBeforeGradientBegins)
                {
                    // With the 18 rows of a forest wall, row 12 gives (12 - 2) / 16 = 0.625, so
                    // that row keeps 37.5% of its colour.
                    float Dist = (h - HeightBeforeGradientBegins) / (float)(DungeonHeight - HeightBeforeGradientBegins);
                    // Dist cannot actually be negative here because h is already above the
                    // threshold. The clamp only matters if the threshold changes.
                    if (Dist < 0) Dist = 0;


                    // When this flag is on, Dist becomes 0 and the colour step below leaves the
                    // wall colour unchanged.
                    if (DisableGradientOnWall)
                    {
                        Dist = 0;
                    }



                    // Each channel is scaled by (1 - Dist) and floored at 0, so a wall colour of
                    // 0.8 on row 8 of 9 ends near 0.11.
                    DungeonMapPieces[w, h].SetAllColours(Math.Max(DungeonMapPieces[w, h].fRed * (1f - Dist), 0), Math.Max(DungeonMapPieces[w, h].fGreen * (1f - Dist), 0), Math.Max(DungeonMapPieces[w, h].fBlue * (1f - Dist), 0));
                    
                }

                // The floor row uses its own stride. Column 0 always takes a floor tile, and that
                // first call sets FloorTileWidthInMultiplesOf8 for the chosen floor type. Later
                // columns are tested against that stride, so only every n-th column draws a wider
                // floor tile and the rest are nulled.
                if (h == 0)
                {
                    // Column 0 is a multiple of every stride, so it always calls
                    // getFloorTileRectangle first and sets the stride that the following columns
                    // are tested against.
                    if (w % FloorTileWidthInMultiplesOf8 == 0)
                    {
                        // Replaces the wall rectangle chosen above. getFloorTileRectangle also
                        // retints the piece with the floor colour and may set up its animation.
                        DungeonMapPieces[w, h].DrawRect = getFloorTileRectangle(Rnd,DungeonMapPieces[w,h]);
                    }
                    else
                    {
                        // With a stride of 4, columns 1 to 3 are hidden, and the 32-pixel tile
                        // drawn at column 0 covers them.
                        DungeonMapPieces[w, h].NullPiece = true;
                    }
                }
            }
        }

        // The bottom feature layer has its own loop. It is only built when the flag is set.
        if (DungeonFeatures_BottomActive)
        {
            // Runs after the grid, so DungeonWidth and TileOffsetToLeft are final; the strip gets
            // one piece per column.
            SetUpDungoenPeicesBottomLayer(Rnd);
        }



        // A fixed pool of 100 mid-layer features. Entries whose position runs past the end of the
        // scene are nulled, not removed, so draw and update loops must always check NullPiece.
        int NumberOfTileFeatures = 100;
        // Allocated anew for every scene, so its length is 100 whatever the scene width. How many
        // entries are visible depends on the gaps rolled below.
        DungeonMapFeaturesMidLayer = new DungeonPiece[NumberOfTileFeatures];

        // Features start at the same left edge as the tile grid, so they line up with column 0.
        float Dist100 = 0;

        // The start mirrors the grid's left edge. Scrolling scenes include the controller's scale,
        // and static ones only the pixel scale. At offset 70 and scale 1 the start is -560.
        if (ScrollingDungeon)
        {
            Dist100 = 0 - TileOffsetToLeft * Game1.PixelScale * TileSize*ScrollingDungeonController.ScrollingDungeonScale;
        }
        else
        {
            Dist100 = 0 - TileOffsetToLeft * Game1.PixelScale * TileSize;
        }

        

        // The first feature gets a random lead-in gap. Rnd.Next excludes the upper bound and
        // returns the lower bound when the two are equal. Negative bounds, as some feature types
        // use, pull the next feature back over the previous one.
        Dist100 += Rnd.Next((int)MinFeatureSpawnDistance,(int) MaxFeatureSpawnDistance);

        // Each pass builds one feature, places it at the running distance, then advances the
        // distance past it.
        for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
        {
            DungeonMapFeaturesMidLayer[i] = new DungeonPiece();


            // Starts white; getFeatureRectangle tints it with the feature colour right after.
            DungeonMapFeaturesMidLayer[i].SetAllColours(1, 1, 1);
            // Base scale. The scrolling scale is applied on top, as for the tiles.
            DungeonMapFeaturesMidLayer[i].scale = Game1.PixelScale;

            if (ScrollingDungeon)
            {
                DungeonMapFeaturesMidLayer[i].scale *= ScrollingDungeonController.ScrollingDungeonScale;
            }
            DungeonMapFeaturesMidLayer[i].DrawtoRectangle = true;
            // Fills in the sprite rectangle, origin, colour and animation for this entry. It also
            // resets FeatureLayerAnimated and OverrideFeatureRandomSpawn on every call.
            getFeatureRectangle(Rnd, DungeonMapFeaturesMidLayer[i]);
            DungeonMapFeaturesMidLayer[i].NullPiece = false;
            // Features sit on y = 0, the floor line. Their draw origin, set in
            // getFeatureRectangle, decides whether they stand on it or hang from a point above it.
            DungeonMapFeaturesMidLayer[i].vLocation = new Vector2(Dist100, 0);



         // The step to the next feature is a random gap plus this feature's width at the base
         // pixel scale. It does not include the scrolling scale.
         Dist100 += Rnd.Next((int)MinFeatureSpawnDistance, (int)MaxFeatureSpawnDistance) + DungeonMapFeaturesMidLayer[i].DrawRect.Width * Game1.PixelScale;

         // Scrolling scenes keep features within 50 × 8 × scale × 6 (2400 × scale). This is the
         // same span that UpdateScrollingDungeon wraps features across.
         if (ScrollingDungeon && Dist100 > (ScrollingDungeonNumberOfTilesInArrayWidth * 8 * DungeonMapFeaturesMidLayer[i].scale) * 6)
         {
             // Example at scale 2: the limit is 50 × 8 × 2 × 6 = 4800 pixels, so a feature whose
             // next step lands past 4800 is hidden.
             DungeonMapFeaturesMidLayer[i].NullPiece = true;
         }
         else if (!ScrollingDungeon && Dist100 > DungeonWidth * 8 * Game1.PixelScale)
         {
             // Example with 180 columns and pixel scale 1: the limit is 1440. Since the start was
             // -560, features cover about 2000 pixels. The test uses the distance after this
             // feature's step, so a feature is hidden once the point after it passes the limit.
             DungeonMapFeaturesMidLayer[i].NullPiece = true;
         }
        }
    }

    /// <summary>
    /// Decides whether the scene comes from a random combination or from the per-level data table
    /// of the current world zone. It also sets whether grass rows draw in front of the characters.
    /// </summary>
    public void SetDungeonTheme()
    {

        // PvP, scrolling, freedom-room and tower modes always use a random combination instead of
        // the level tables.
        if (Game1.PVP_Active || ScrollingDungeon || Game1.FreedomRoomActive || Game1.RiskyTowerActive)
        {
            // Random makes every later type and colour lookup ignore the zone tables.
            dungeaontheme = DungeonTheme.Random;
            // Rolls the combination that the SetDungeon*Type methods and the colour getters copy
            // from.
            randomdungeon_combinationmaker.SetRandomDungeonElements();

            if (Game1.RiskyTowerActive)
            {
                // Tower types are re-rolled except while in the shop state, so the shop keeps the
                // current tower look.
                if (Game1.gamestate != GameState.Shop)
                {
                    // For tower scenes, this setup also provides the sky colours that
                    // SetDungeonSkyType reads.
                    PixelDice.RiskyTower.RiskyTowerDungeonTypeSetUp.SetRandomTypesForTower();
                }

            }
        }
        else
        {

            if (GameFlags.InNetherRealmLegendOfEvil)
            {
                // The event realm supplies its own theme and grass setting, so the zone tables are
                // not read for it.
                dungeaontheme = PixelDice.EventDungeons.EventDungeinEnvironment.GetDungeonTheme();

                GameFlags.DrawGrassInfront = PixelDice.EventDungeons.EventDungeinEnvironment.DoesGrassDrawInfront();

            }
            else
            {

                // Each zone has its own data table. A zone outside these five leaves dungeaontheme
                // as it was and leaves the grass flag off.
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
                {
                    // The zone tables are indexed by the level number minus the area modifier,
                    // which turns a global level number into an index within the zone's table.
                    dungeaontheme = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeontheme;
                    // Grass rows draw in front only when the level entry asks for normal grass in
                    // front. Any other grass state leaves the flag off.
                    GameFlags.DrawGrassInfront = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].grassstate == GrassState.Draw_NormalGrassInfront;
                }
                else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
                {
                    dungeaontheme = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeontheme;
                    GameFlags.DrawGrassInfront = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].grassstate == GrassState.Draw_NormalGrassInfront;
                }
                else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                {
                    dungeaontheme = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeontheme;
                    GameFlags.DrawGrassInfront = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].grassstate == GrassState.Draw_NormalGrassInfront;
                }
                else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                {
                    dungeaontheme = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeontheme;
                    GameFlags.DrawGrassInfront = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].grassstate == GrassState.Draw_NormalGrassInfront;
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                    {
                        dungeaontheme = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeontheme;
                        GameFlags.DrawGrassInfront = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].grassstate == GrassState.Draw_NormalGrassInfront;
                    }
            }
        }
    }

    /// <summary>
    /// One bottom-layer piece per grid column, laid edge to edge using the width of the rectangle
    /// each piece draws.
    /// </summary>
    public void SetUpDungoenPeicesBottomLayer(Random Rnd)
    {
        // The length follows DungeonWidth, so this must run after GetLDistancesForDungeon.
        DungeonMapFeatures_BottomLayer = new DungeonPiece[DungeonWidth];

        for (int i = 0; i < DungeonMapFeatures_BottomLayer.Length; i++)
        {
            DungeonMapFeatures_BottomLayer[i] = new DungeonPiece();
            DungeonMapFeatures_BottomLayer[i].scale = Game1.PixelScale;

            if (ScrollingDungeon)
            {
                DungeonMapFeatures_BottomLayer[i].scale *= ScrollingDungeonController.ScrollingDungeonScale;
            }

            // Every piece gets the same 16×16 rectangle. With the offset of 70 and a scale of 1,
            // piece 0 sits at x = -1120 and each next one 16 pixels to the right.
            DungeonMapFeatures_BottomLayer[i].DrawRect = (GetBottomLayerHeatures(Rnd));
            // Spacing uses the piece's own rectangle width times its scale, so pieces touch
            // without gaps for any scale.
            DungeonMapFeatures_BottomLayer[i].vLocation = new Vector2((i - TileOffsetToLeft) * DungeonMapFeatures_BottomLayer[i].scale * DungeonMapFeatures_BottomLayer[i].DrawRect.Width, 0);

            DungeonMapFeatures_BottomLayer[i].DrawtoRectangle = true;
            DungeonMapFeatures_BottomLayer[i].NullPiece = false;
            // Plain white, because the bottom strip is not tinted by any zone colour.
            DungeonMapFeatures_BottomLayer[i].SetAllColours(1, 1, 1);
        }
    }

    /// <summary>
    /// Returns the rectangle used for bottom-layer pieces. The random draw does not change the
    /// result, but it still advances the generator.
    /// </summary>
    Rectangle GetBottomLayerHeatures(Random Rnd)
    {
        Rectangle drect = new Rectangle(0, 0, 64, 64);

        int r = Rnd.Next(0, 7);

        drect = new Rectangle(132, 24, 16, 16);

        return drect;
    }

    /// <summary>
    /// The sky stays off unless a colour is found. Zone-based themes read sky colours from the
    /// tables, and random themes take their sky flag and feature from the combination maker.
    /// </summary>
    private void SetDungeonSkyType()
    {
        // Cleared first because the flag is static and may still hold the previous scene's value.
        SkyActive = false;
        if (dungeaontheme != DungeonTheme.Random)
        {

            // The zone path also covers daily and event modes: it reads the zone colours first and
            // then replaces them with the daily or event colours.
            SetUpDungeonSkyTypeFromActiveWorldZone();
        }
         

       

        // Daily dungeons skip the random sky settings here. Their sky comes from the zone path
        // above, which reads the daily colours.
        if (dungeaontheme == DungeonTheme.Random  && !DailyDungeon.DailyDungeonActive)
        {
            // Only tower mode sets the colours here. Other random scenes keep their earlier sky
            // colours, which start at zero in a new instance.
            if (Game1.RiskyTowerActive)
            {

                // Tower mode supplies its own top and bottom sky colours before the random sky
                // flag is applied.
                SkyColour = PixelDice.RiskyTower.RiskyTowerDungeonTypeSetUp.SkyColorTop;
                SkyColour_Base = PixelDice.RiskyTower.RiskyTowerDungeonTypeSetUp.SkyColourBottom;

                
            }

            // The combination decides the sky flag and sky feature for random themes, replacing
            // the flag cleared above.
            SkyActive = randomdungeon_combinationmaker.SkyACtive;
             CurrentlyActive_skyfeaturetype=randomdungeon_combinationmaker.skytype;
        }
    }

    /// <summary>
    /// Places the hero, the assigned pets and the opponents on the floor line, and picks the camera
    /// zoom that fits them. It only runs for real battles: a level above 0, the chance screen,
    /// daily, PvP or event mode.
    /// </summary>
    public void SetMonsterCount_and_Height(Player player, SmartObject[] monsters, Random Rnd, bool TreasureRoomActiveNow, int SelectedPlayerID)
    {
        // Level 0 outside these modes skips the whole layout and leaves positions and zoom
        // untouched.
        if (Game1.ActiveevelNow > 0 || Game1.FromChanceScreen || DailyDungeon.DailyDungeonActive || Game1.PVP_Active || GameFlags.InNetherRealmLegendOfEvil)
        {
            // Both the target and the current camera zoom are reset to one half before the layout
            // is measured.
            Game1.TargetWorldOriginandScale.Z = .5f;
            Game1.WorldOriginandScale.Z = .5f;

            // These statics gather the summed on-screen widths (X) and the counts of the local and
            // opposing sides. They are rebuilt from zero on every call.
            Dungeon.LocalCharacterWidth_Height = new Vector2(0, 0);
            Dungeon.CharacterCount_local_Enemy = new Vector2(0, 0);
            Dungeon.OponentCharacterWidth_Height = new Vector2(0, 0);

            // PrevPos ends as the left reach of the local side and LastPos as the right reach of
            // the opponents. Both feed the zoom fit at the end.
            float PrevPos = 0;
            float LastPos = 0;

            // Only pet slots holding an index of 0 or more are in the party. A value of -1 marks
            // an empty slot.
            for (int i = 0; i < player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    // A pet's width is its scale times the screen's upward ratio times its
                    // template's draw width. With scale 2, ratio 1 and a 30-pixel template this
                    // adds 60.
                    Dungeon.LocalCharacterWidth_Height.X += player.heroes[SelectedPlayerID].PetMonsters[player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * Game1.ScreenRatioUpwardsMultiplier.Y * MonsterData.monstersdataobjects[player.heroes[SelectedPlayerID].PetMonsters[player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.TemplateCharacterArrayIndexID].DrawRectangle.Width;
                    Dungeon.CharacterCount_local_Enemy.X += 1;
                }
            }
            // The hero is always counted, so the local count is at least 1 even with no pets.
            Dungeon.LocalCharacterWidth_Height.X += player.heroes[SelectedPlayerID].scale * player.heroes[SelectedPlayerID].CharacterWidth * Game1.ScreenRatioUpwardsMultiplier.Y;
            // The hero's width comes from its own CharacterWidth and scale rather than a template
            // table.
            Dungeon.CharacterCount_local_Enemy.X += 1;

            // Set again below only if one of the opponents is a boss. A null opponent list
            // therefore never leaves a boss flag active.
            Game1.BossActiveNow = false;


            if (monsters != null)
            {
                for (int i = 0; i < monsters.Length; i++)
                {

                    // Opponents can be monsters or hero-type characters. Each type reads its width
                    // from its own data table.
                    if (monsters[i] is Monster)
                    {
                        // Monsters read their width from MonsterData by their template index.
                        Dungeon.OponentCharacterWidth_Height.X += monsters[i].scale * MonsterData.monstersdataobjects[monsters[i].TemplateCharacterArrayIndexID].DrawRectangle.Width * Game1.ScreenRatioUpwardsMultiplier.Y;
                    }
                    else
                    {
                        // Any opponent that is not a Monster is measured from HeroData, so its
                        // template index must be valid in that table.
                        Dungeon.OponentCharacterWidth_Height.X += monsters[i].scale * HeroData.herodataarray[monsters[i].TemplateCharacterArrayIndexID].DrawRectangle.Width * Game1.ScreenRatioUpwardsMultiplier.Y;
                    }

                    Dungeon.CharacterCount_local_Enemy.Y += 1;

                    // A boss anywhere in the list switches the zoom fit below to the boss's
                    // height.
                    if (monsters[i].Boss)
                    {
                        Game1.BossActiveNow = true;
                    }
                }
            }
            float TargetX = 0;

            // Base spacing between characters. The random gaps below use 75% to 125% of it.
            float Space_on_side = 20;
            // Space kept free on each side of the split between the local and opposing characters.
            float spacein_the_middle = 60;

            // Each side's share is its total width plus 20 pixels per character plus a 60-pixel
            // middle margin.
            float Local_Enemy_Total = Dungeon.LocalCharacterWidth_Height.X + Dungeon.CharacterCount_local_Enemy.X * Space_on_side + spacein_the_middle;
            float Opp_Enemy_Total = Dungeon.OponentCharacterWidth_Height.X + Dungeon.CharacterCount_local_Enemy.Y * Space_on_side + spacein_the_middle;


            // The screen is split in proportion to the two shares. For example, with a local share
            // of 300, an opposing share of 500 and a width of 1024, the split falls at 384.
            TargetX = Game1.ReferenceScreenRes.X * ((Local_Enemy_Total) / (Local_Enemy_Total + Opp_Enemy_Total));
            // The hero is placed left of the split, leaving the middle margin free.
            TargetX -= spacein_the_middle;

            

             // Example: a split of 384 minus the 60 margin gives 324. A 40-wide hero at scale 1
             // gives Wdth 20, so its target x is 304 and the next character starts left of 284.
             float Wdth = player.heroes[SelectedPlayerID].DrawRect.Width*player.heroes[SelectedPlayerID].scale*0.5f;

            
            // The position is moved by half a width before and after placing each character, so
            // each one is centred on its slot and the next one starts at its left edge.
            TargetX -= Wdth;
            // Only the hero's target position is set here, not its current x.
            player.heroes[SelectedPlayerID].SetTargetWorldPosition(new Vector2(TargetX, 0));


            TargetX -= Wdth;

            PrevPos = TargetX;

            // Rnd.Next(15, 25) gives a gap of 15 to 24 pixels between characters, so rows never
            // look evenly spaced.
            TargetX -= Rnd.Next((int)(Space_on_side * 0.75f), (int)(Space_on_side * 1.25f));

            PrevPos = TargetX;

            // Pets line up leftward from the hero, in slot order.
            for (int i = 0; i < player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {

                    // Half the pet's width, taken from its own CharacterWidth and scale.
                    Wdth = 0.5f * (player.heroes[SelectedPlayerID].PetMonsters[player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterWidth * player.heroes[SelectedPlayerID].PetMonsters[player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale);

                    TargetX -= Wdth;


                    // Pets are placed directly at their target, so they appear in position with no
                    // walk-in.
                    player.heroes[SelectedPlayerID].PetMonsters[player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation = new Vector2(TargetX, 0);
                    player.heroes[SelectedPlayerID].PetMonsters[player.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.SetTargetWorldPositionX(TargetX);

                    TargetX -= Wdth;
                    // PrevPos ends as the left edge of the leftmost local character. The zoom code
                    // below uses it.
                    PrevPos = TargetX;
                    TargetX -= Rnd.Next((int)(Space_on_side*0.75f), (int)(Space_on_side*1.25f));
                    PrevPos = TargetX;
                }
            }

            // The hero's y is set onto the floor line after the pets are placed.
            player.heroes[SelectedPlayerID].vLocation.Y = 0;

            TargetX = Game1.ReferenceScreenRes.X * ((Local_Enemy_Total) / (Local_Enemy_Total + Opp_Enemy_Total));
            // The second assignment replaces the first. The two expressions give the same split
            // point, because 1 - b/(a+b) equals a/(a+b).
            TargetX = Game1.ReferenceScreenRes.X * (1f - Opp_Enemy_Total / (Local_Enemy_Total + Opp_Enemy_Total));


            // Opponents start one middle margin to the right of the split and line up rightward.
            TargetX += spacein_the_middle ;

            if (monsters != null)
            {
                for (int i = 0; i < monsters.Length; i++)
                {
                    // Reset to the origin first, so the starting x and y below begin from a known
                    // value. Opponents that are not bosses keep y = 0.
                    monsters[i].vLocation = new Vector2(0, 0);
                    float Wdth2 = 0;
                    if (monsters[i] is Monster)
                    {
                        // Half the opponent's template width at its scale.
                        Wdth2 = 0.5f * (monsters[i].scale * MonsterData.monstersdataobjects[monsters[i].TemplateCharacterArrayIndexID].DrawRectangle.Width);

                    }
                    else
                    {
                        Wdth2 = 0.5f * (monsters[i].scale * HeroData.herodataarray[monsters[i].TemplateCharacterArrayIndexID].DrawRectangle.Width);
                    }

                    // This is the centre of the opponent's slot. The next opponent starts at its
                    // right edge plus a random gap.
                    TargetX += Wdth2;
                    // Only the target x is set. The starting position is chosen separately below.
                    monsters[i].SetTargetWorldPositionX(TargetX);
                    TargetX += Wdth2;
                    TargetX += Rnd.Next((int)(Space_on_side * 0.75f), (int)(Space_on_side * 1.25f));


                    // LastPos ends as the right edge of the last opponent plus a gap, for the zoom
                    // fit.
                    LastPos = TargetX;

                    if (!monsters[i].Boss)
                    {
                        // Regular opponents start off to the right by between the combined share
                        // and that plus 500 pixels, so they walk in to their targets.
                        monsters[i].vLocation.X = monsters[i].GetTargetWorldPosition().X + Rnd.Next((int)(Local_Enemy_Total + Opp_Enemy_Total), (int)(Local_Enemy_Total + Opp_Enemy_Total + 500));
                    }
                    else
                    {
                        // A boss starts at its target x and 1300 pixels above it, so it drops in.
                        // When SkipResetOfDungeon is set, the vertical offset is left as it is.
                        monsters[i].vLocation.X = monsters[i].GetTargetWorldPosition().X;

                        if (!SkipResetOfDungeon)
                        {
                            monsters[i].vLocation.Y = monsters[i].GetTargetWorldPosition().Y - 1300;
                        }

                    }
                }
            }

            // The treasure room ignores the computed layout. It puts the hero at x = -60 and zooms
            // toward 0.8.
            if (TreasureRoomActiveNow == true)
            {
                // The treasure room's fixed target replaces the one computed above.
                player.heroes[SelectedPlayerID].SetTargetWorldPosition(new Vector2(-60, 0));

                // Only the target zoom is raised here; DefaultDungeonZoom keeps its earlier value
                // apart from the cap at 1.
                Game1.TargetWorldOriginandScale.Z = .8f;
            }
            else
                if (Game1.BossActiveNow)
                {

                    // With a boss, the zoom is fitted to the boss's height, including how high it
                    // flies, and not to the row width.
                    float Hght = 1;
                    // BossActiveNow is only set inside the non-null branch, so monsters is not
                    // null here. With several bosses, the last one's height is used.
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].Boss)
                            Hght = monsters[i].scale * (monsters[i].DrawRect.Height + monsters[i].FlightHeight);
                    }

                    // Zoom is the usable screen height (the screen height minus 350) divided by
                    // the boss height. For example, 450 usable pixels and a boss 900 pixels tall
                    // give 0.5.
                    Hght = (Game1.ReferenceScreenRes.Y-350) *  Game1.ScreenRationReductionMultiplier.Y / Hght;

                    // The boss zoom is capped at 0.6 so that even a small boss leaves room around
                    // it.
                    if (Hght > 0.6f)
                    { Hght = 0.6f; }

                    Dungeon.DefaultDungeonZoom = Hght;

                    Game1.TargetWorldOriginandScale.Z = .8f;
                    // The current zoom jumps to 1 while the target is 0.8, so the camera starts
                    // close and eases out toward the boss fit.
                    Game1.WorldOriginandScale.Z = 1f;

                    // The fitted zoom is then scaled by the ultra-wide screen factor.
                    Dungeon.DefaultDungeonZoom *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;

                }
                else
                {

                    // Without a boss, the zoom is fitted to whichever side reaches furthest from
                    // the screen centre. A negative left edge counts its distance past 0 plus half
                    // the screen. A positive one counts its distance from 512.
                    if (PrevPos < 0)
                    {
                        // Example: a left edge at -100 gives 100 + 512 = 612.
                        PrevPos = Math.Abs(PrevPos);
                        PrevPos += Game1.ReferenceScreenRes.X * 0.5f; 

                    }
                    else
                    {
                        // Example: a left edge at 200 gives 512 - 200 = 312.
                        PrevPos = 512 - PrevPos;
                    }

                    // The right reach is measured from x = 512, and the larger of the two reaches
                    // is used. For example, a right edge of 1300 gives 788. If that beats a left
                    // reach of 612, the zoom is 512 / 788, about 0.65, before the screen-ratio
                    // factor.
                    LastPos=Math.Max(LastPos-512,PrevPos);
                    DefaultDungeonZoom = (Game1.ReferenceScreenRes.X * 0.5f) / LastPos;

                    // The screen-ratio reduction is applied after the fit, as the boss branch does
                    // with its own factor.
                    DefaultDungeonZoom *= SEngine.Sengine.ScreenRationReductionMultiplier.Y;

                   
                }

            // The zoom never goes above 1, so a small party is not magnified.
            if (DefaultDungeonZoom > 1)
            {
               DefaultDungeonZoom=1;
            }
        }

        // On level 1 outside the treasure room, the hero is put back onto the floor line.
        if (Game1.ActiveevelNow == 1 && TreasureRoomActiveNow == false)
        {
            player.heroes[SelectedPlayerID].vLocation.Y = 0;
        }
    }

    /// <summary>
    /// Thin wrapper that passes the three channels of a colour vector to the piece.
    /// </summary>
    private void SetColourForPiece(DungeonPiece dungeonpiece, Vector3 TargetClr)
    {
        dungeonpiece.SetAllColours(TargetClr.X, TargetClr.Y, TargetClr.Z);
    }

    /// <summary>
    /// Advances animations only for the layers marked as animated. Wall and floor use separate
    /// flags, because the floor is row 0 and the wall is rows 1 and up.
    /// </summary>
    public void UpdateDungeonElements(float DeltaTime, Random Rnd)
    {
        // The sky is only updated while it is shown.
        if (SkyActive)
        {
            // The sky update receives the leftmost tile x so that sky features can span the whole
            // scene.
            skybackground.UpdateSky(DeltaTime, Rnd, LeftMostDungeonPoint);
        }

        if (FeatureLayerAnimated)
        {
            // Every pool entry is updated, including entries hidden by NullPiece.
            for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
            {
                DungeonMapFeaturesMidLayer[i].UpdateDungeonPiece(DeltaTime);
            }
        }

        if (GroundLayerAnimated)
        {
            for (int w = 0; w < DungeonWidth; w++)
            {
                // Row 0 is the floor, so only the first row of each column is updated here.
                DungeonMapPieces[w, 0].UpdateDungeonPiece(DeltaTime);
            }
        }
        if (WallLayerAnimated)
        {
            for (int w = 0; w < DungeonWidth; w++)
            {
                // Rows start at 1, so the floor is left to the ground flag.
                for (int h = 1; h < DungeonHeight; h++)
                {
                    DungeonMapPieces[w, h].UpdateDungeonPiece(DeltaTime);
                }
            }
        }
    }

    /// <summary>
    /// Draw order from back to front: sky, far backdrop, features if they go behind the wall, wall
    /// and floor tiles, bottom layer, features in front. In grass-in-front mode, the wall rows are
    /// drawn last.
    /// </summary>
    public void DrawDungeon(SpriteBatch pointspritebatch, Texture2D DungeonTiles)
    {
        // The sky is drawn first, so every other layer covers it.
        if (SkyActive)
        {
            skybackground.DrawSky(DungeonTiles, pointspritebatch, SkyColour_Base, CurrentlyActive_skyfeaturetype);
        }

        // The backdrop has to be laid out by SetUpFarBackGroundLayer before it can be drawn.
        if (FarBackGroundActive)
        {
            DrawFarBackGround(pointspritebatch, DungeonTiles);
        }

        if (DrawFeatureLayerAtBack)
        {
            DrawFeatureLayer(pointspritebatch, DungeonTiles);
        }

        // Column by column from the left, and each column from the floor upward.
        for (int w = 0; w < DungeonWidth; w++)
        {
            for (int h = 0; h < DungeonHeight; h++)
            {
                if (!DungeonMapPieces[w, h].NullPiece)
                {
                    // In grass-in-front mode, only the floor row is drawn here. The wall rows are
                    // held back and drawn after the features at the end of this method.
                    if (h == 0 || !GameFlags.DrawGrassInfront)
                    {
                        DungeonMapPieces[w, h].WorldOffsetDraw(pointspritebatch, DungeonTiles);
                    }
                }
            }
        }

        if (DungeonFeatures_BottomActive)
        {
            // Bottom-strip pieces are never hidden when built, so no NullPiece test is made.
            for (int i = 0; i < DungeonMapFeatures_BottomLayer.Length; i++)
            {
                DungeonMapFeatures_BottomLayer[i].WorldOffsetDraw(pointspritebatch, DungeonTiles);
            }
        }


        // In front placement, the features are drawn over the tiles and the bottom strip.
        if (!DrawFeatureLayerAtBack)
        {
            DrawFeatureLayer(pointspritebatch, DungeonTiles);
        }

        // The second pass draws the wall rows that were held back, so the grass ends up on top of
        // the features.
        if (GameFlags.DrawGrassInfront)
        {
            for (int w = 0; w < DungeonWidth; w++)
            {
                for (int h = 0; h < DungeonHeight; h++)
                {
                    if (!DungeonMapPieces[w, h].NullPiece && h != 0)
                    {
                        DungeonMapPieces[w, h].WorldOffsetDraw(pointspritebatch, DungeonTiles);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws the feature pool, with an optional shadow pass first so that shadows sit under every
    /// feature and not just under their own one.
    /// </summary>
    private void DrawFeatureLayer(SpriteBatch pointspritebatch, Texture2D DungeonTiles)
    {
        if (DrawFeatureShadow)
        {
            for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
            {
                if (!DungeonMapFeaturesMidLayer[i].NullPiece)
                {
                    // The shadow is the feature's own sprite, tinted black at half opacity and
                    // offset 56 pixels to the right.
                    DungeonMapFeaturesMidLayer[i].WorldOffsetDraw(pointspritebatch, DungeonTiles, DungeonMapFeaturesMidLayer[i].vLocation + new Vector2(56, 0), DungeonMapFeaturesMidLayer[i].scale, 0, true, DungeonMapFeaturesMidLayer[i].DrawRect, .5f, Color.Black);
                }
            }
        }

        // The sprites come after all the shadows, so a shadow never covers any feature.
        for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
        {
            if (!DungeonMapFeaturesMidLayer[i].NullPiece)
            {
                DungeonMapFeaturesMidLayer[i].WorldOffsetDraw(pointspritebatch, DungeonTiles);
            }
        }
    }

    /// <summary>
    /// Sets the grid size and the feature spacing for the current types. The final width is twice
    /// the base width: 180 columns for static scenes and 100 for scrolling ones. The left offset
    /// ends at 70 in both cases. It must run after the wall and feature types are chosen.
    /// </summary>
    public void GetLDistancesForDungeon(Player localplayer, Monster[] monsters, Random Rnd, bool TreasureRoomActiveNow,int SelectedPlayerID)
    {
        // Characters are placed first. The grid values assigned below do not affect that
        // placement.
        SetMonsterCount_and_Height(localplayer, monsters, Rnd, TreasureRoomActiveNow, SelectedPlayerID);

        // Static-scene defaults. The branches below adjust the width for scrolling mode and the
        // height for the wall type.
        DungeonHeight = 9;
        DungeonWidth = 90;
        TileOffsetToLeft = 40;
        MinNumberOfFeatures = 4;
        MaxNumberOfFeatures = 8;

        DefaultDungeonZoom = 1;

        if (ScrollingDungeon)
        {
            // Scrolling grids start from 50 columns and an offset of 16, before the doubling
            // below.
            DungeonWidth = ScrollingDungeonNumberOfTilesInArrayWidth;
            TileOffsetToLeft = 16;
        }
        // The doubled width is what the grid allocation and every loop over DungeonWidth use.
        DungeonWidth *= 2;

        // This assignment comes last, so the offset is 70 whatever the scrolling branch set.
        TileOffsetToLeft = 70;


        // Each feature type sets the random gap range (in pixels) between neighbouring features.
        // When minimum and maximum are equal, the spacing is fixed. Negative values make features
        // overlap.
        if (dungeonfeaturetype == DungeonFeatureType.PillarWithArch)
        {
            // Arches use a fixed gap of zero, so each one starts where the previous one ends and
            // they form a continuous row.
            OverrideFeatureRandomSpawn = true;
            DrawFeatureShadow = true;

            MinFeatureSpawnDistance = 0;
            MaxFeatureSpawnDistance = 0;
        }
        else
            if (dungeonfeaturetype == DungeonFeatureType.OriginalPillar)
            {
                DrawFeatureShadow = true;
                // For pillars, every level that is a multiple of 4 uses a fixed 400-pixel spacing.
                // Other levels use a random spacing of 100 to 1500.
                int ChosenLevelID = Game1.ActiveevelNow % 4;

                if (ChosenLevelID == 0)
                {
                    OverrideFeatureRandomSpawn = true;
                    MinFeatureSpawnDistance = 400;
                    MaxFeatureSpawnDistance = 400;
                }
                else
                {
                    MinFeatureSpawnDistance = 100;
                    MaxFeatureSpawnDistance = 1500;
                }
            }
            else
                if (dungeonfeaturetype == DungeonFeatureType.SandySharpRocks)
                {
                    DrawFeatureShadow = false;
                    // Same four-level cycle as the pillars, but with a random range in both cases.
                    int ChosenLevelID = Game1.ActiveevelNow % 4;

                    // For sandy rocks, every fourth level spaces them wider than the others.
                    if (ChosenLevelID == 0)
                    {
                        MinFeatureSpawnDistance = 200;
                        MaxFeatureSpawnDistance = 600;
                    }
                    else
                    {
                        MinFeatureSpawnDistance = 0;
                        MaxFeatureSpawnDistance = 200;
                    }
                }
                else
                    if (dungeonfeaturetype == DungeonFeatureType.SewageOutflow)
                    {
                        DrawFeatureShadow = false;
                        int ChosenLevelID = Game1.ActiveevelNow % 4;

                        // Sewage outflows use a gap of 200 to 699 pixels on every level.
                        MinFeatureSpawnDistance = 200;
                        MaxFeatureSpawnDistance = 700;
                    }
                    else
                        if (dungeonfeaturetype == DungeonFeatureType.FlamingTorches)
                        {
                            DrawFeatureShadow = false;
                            int ChosenLevelID = Game1.ActiveevelNow % 4;

                            MinFeatureSpawnDistance = 200;
                            MaxFeatureSpawnDistance = 700;
                        }
                        else
                            if (dungeonfeaturetype == DungeonFeatureType.StandingTorches)
                            {


                                MinFeatureSpawnDistance = 200;
                                MaxFeatureSpawnDistance = 700;

                            }
                            else
                                if (dungeonfeaturetype == DungeonFeatureType.MetalGrating)
                                {


                                    MinFeatureSpawnDistance = 100;
                                    MaxFeatureSpawnDistance = 800;
                                }
                                else
                                    if (dungeonfeaturetype == DungeonFeatureType.BigTree)
                                    {


                                        MinFeatureSpawnDistance = 800;
                                        MaxFeatureSpawnDistance = 1900;
                                    }
                                    else if (dungeonfeaturetype == DungeonFeatureType.BigTree_Shrines_And_StoneTablets)
                                    {


                                        MinFeatureSpawnDistance = 300;
                                        MaxFeatureSpawnDistance = 900;
                                    }
                                    else
                                        if (dungeonfeaturetype == DungeonFeatureType.SmallTree)
                                        {


                                            MinFeatureSpawnDistance = 200;
                                            MaxFeatureSpawnDistance = 700;
                                        }
                                        else
                                            if (dungeonfeaturetype == DungeonFeatureType.SmallTreeRed)
                                            {


                                                MinFeatureSpawnDistance = 100;
                                                MaxFeatureSpawnDistance = 700;
                                            }
                                            else if (dungeonfeaturetype == DungeonFeatureType.Gravestone)
                                            {
                                                MinFeatureSpawnDistance = 200;
                                                MaxFeatureSpawnDistance = 800;

                                            }
                                            else if (dungeonfeaturetype == DungeonFeatureType.BigFaceStatue)
                                            {
                                                MinFeatureSpawnDistance = 500;
                                                MaxFeatureSpawnDistance = 900;

                                            }
                                            else
                                                if (dungeonfeaturetype == DungeonFeatureType.BookShelf)
                                                {
                                                    MinFeatureSpawnDistance = 500;
                                                    MaxFeatureSpawnDistance = 1200;
                                                }
                                                else
                                                    if (dungeonfeaturetype == DungeonFeatureType.BookShelfAndClayPillars)
                                                    {
                                                        MinFeatureSpawnDistance = 100;
                                                        MaxFeatureSpawnDistance = 300;

                                                    }
                                                    else
                                                        if (dungeonfeaturetype == DungeonFeatureType.ClayPillar)
                                                        {
                                                            // Equal bounds make Rnd.Next return the minimum, so
                                                            // clay pillars step exactly 500 pixels plus their
                                                            // own width.
                                                            MinFeatureSpawnDistance = 500;
                                                            MaxFeatureSpawnDistance = 500;

                                                        }
                                                        else
                                                            if (dungeonfeaturetype == DungeonFeatureType.StreetLight)
                                                            {
                                                                // Street lights also use equal bounds, giving a
                                                                // fixed 300-pixel gap.
                                                                MinFeatureSpawnDistance = 300;
                                                                MaxFeatureSpawnDistance = 300;

                                                            }
                                                            else
                                                                if (dungeonfeaturetype == DungeonFeatureType.SewageOutflowAndMetalgrating)
                                                                {
                                                                    MinFeatureSpawnDistance = 200;
                                                                    MaxFeatureSpawnDistance = 700;

                                                                }
                                                                else
                                                                    if (dungeonfeaturetype == DungeonFeatureType.GoldenStatues)
                                                                    {
                                                                        MinFeatureSpawnDistance = 200;
                                                                        MaxFeatureSpawnDistance = 700;

                                                                    }
                                                                    else
                                                                        if (dungeonfeaturetype == DungeonFeatureType.BurningHouses)
                                                                        {
                                                                            // Negative gaps overlap neighbours. At pixel scale
                                                                            // 1, a 79-wide house with a gap of -200 to -101
                                                                            // advances only -121 to -22 pixels, so the next
                                                                            // house starts at or left of this one.
                                                                            MinFeatureSpawnDistance = -200;
                                                                            MaxFeatureSpawnDistance = -100;

                                                                        }
                                                                        else
                                                                            if (dungeonfeaturetype == DungeonFeatureType.Ruins)
                                                                            {
                                                                                MinFeatureSpawnDistance = 500;
                                                                                MaxFeatureSpawnDistance = 700;

                                                                            }
                                                                            else
                                                                                if (dungeonfeaturetype == DungeonFeatureType.GloomyTree)
                                                                                {
                                                                                    MinFeatureSpawnDistance = 800;
                                                                                    MaxFeatureSpawnDistance = 1900;

                                                                                }
                                                                                else
                                                                                    if (dungeonfeaturetype == DungeonFeatureType.Jungle)
                                                                                    {
                                                                                        // Jungle pieces step back by 100 to 500 pixels
                                                                                        // before adding their own width, so they pile onto
                                                                                        // each other.
                                                                                        MinFeatureSpawnDistance = -500;
                                                                                        MaxFeatureSpawnDistance = -100;

                                                                                    }
                                                                                    else
                                                                                        if (dungeonfeaturetype == DungeonFeatureType.CrashSite)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 800;
                                                                                            MaxFeatureSpawnDistance = 1500;

                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Lava)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 100;
                                                                                            MaxFeatureSpawnDistance = 600;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.BubblesAndFishes)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 300;
                                                                                            MaxFeatureSpawnDistance = 700;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Smoke)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 300;
                                                                                            MaxFeatureSpawnDistance = 700;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.TallGrass)
                                                                                        {
                                                                                            // A range that crosses zero mixes overlapping tufts
                                                                                            // with spaced-out ones.
                                                                                            MinFeatureSpawnDistance = -100;
                                                                                            MaxFeatureSpawnDistance = 300;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Mangrove)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -500;
                                                                                            MaxFeatureSpawnDistance = -100;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Skeletons)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 500;
                                                                                            MaxFeatureSpawnDistance = 800;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.CoconutTrees)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 500;
                                                                                            MaxFeatureSpawnDistance = 800;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.SnowFlakes)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 100;
                                                                                            MaxFeatureSpawnDistance = 500;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.TrainStationStuff)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 50;
                                                                                            MaxFeatureSpawnDistance = 500;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Waterfall)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 800;
                                                                                            MaxFeatureSpawnDistance = 1900;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.PillarWithArchNoShadow)
                                                                                        {
                                                                                            OverrideFeatureRandomSpawn = true;

                                                                                            MinFeatureSpawnDistance = 0;
                                                                                            MaxFeatureSpawnDistance = 0;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.GiantScaryTrees)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -200;
                                                                                            MaxFeatureSpawnDistance = 300;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.GraveStonesOnHill)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -200;
                                                                                            MaxFeatureSpawnDistance = -50;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.BrokenWoodPieces)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -10;
                                                                                            MaxFeatureSpawnDistance = 500;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.GiantDarkTreesAndStoneLanterns)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 300;
                                                                                            MaxFeatureSpawnDistance = 600;

                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.BlueLightStatues)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 500;
                                                                                            MaxFeatureSpawnDistance = 500;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.DarkTallPlants)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -5;
                                                                                            MaxFeatureSpawnDistance = 400;

                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.BlackCrookedFence)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 200;
                                                                                            MaxFeatureSpawnDistance = 600;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.PinkTrees)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = 150;
                                                                                            MaxFeatureSpawnDistance = 400;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.GreenCliffRocks)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -200;
                                                                                            MaxFeatureSpawnDistance = -100;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.ClarionForestStuff)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -300;
                                                                                            MaxFeatureSpawnDistance = 300;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Loe_Cliffs)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -300;
                                                                                            MaxFeatureSpawnDistance = 400;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Loe_Swamp)
                                                                                        {
                                                                                            MinFeatureSpawnDistance = -300;
                                                                                            MaxFeatureSpawnDistance = -50;
                                                                                        }
                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.ForgeRocks)
                                                                                        {
                                                                                            // A zero range gives Rnd.Next(0, 0) = 0, so forge
                                                                                            // rocks sit end to end by their own width.
                                                                                            MinFeatureSpawnDistance = 0;
                                                                                            MaxFeatureSpawnDistance = 0;
                                                                                        }


        // Grass-like walls are only two rows tall (floor plus one strip). Forest and windowed
        // brick walls use 18 rows to fit their tall tiles.
        if (dungeonwalltype == DungeonWallType.Grass ||
            dungeonwalltype == DungeonWallType.Moss ||
            dungeonwalltype == DungeonWallType.Snow ||
            dungeonwalltype == DungeonWallType.FloweryGrass ||
            dungeonwalltype == DungeonWallType.BluishGrass ||
            dungeonwalltype == DungeonWallType.YellowGrass ||
            dungeonwalltype == DungeonWallType.GreenishYellowGrass)
        {
            // With 2 rows the wall is a single strip above the floor, and the gradient never
            // applies because no row index exceeds 2.
            DungeonHeight = 2;
        }

        if (dungeonwalltype == DungeonWallType.Forest)
        {
            // Only row 12 passes the stride test for the 96-pixel forest tile, so each visible
            // forest column has one tile, placed at row 12.
            DungeonHeight = 18;
        }

        if (dungeonwalltype == DungeonWallType.BrickWithWindow)
        {
            // The windowed brick tile is also 96 pixels tall, so within 18 rows it too is drawn
            // only at row 12.
            DungeonHeight = 18;
        }
    }

    /// <summary>
    /// Certain zone and level pairs tint the whole scene with a fixed colour. The colour is reset
    /// to white first, so only an exact level match changes it. The override flag itself is only
    /// ever set to true here; the constructor clears it beforehand.
    /// </summary>
    public void CheckLighting()
    {
        // Reset to white so a level without an entry gets no tint.
        OverrideColour = new Vector3(1, 1, 1);
        // Each entry is a zone and level pair, and all the pairs differ, so at most one block
        // matches.
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage && Game1.ActiveevelNow == 7)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.7f, .5f, .5f);
        }

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs  && Game1.ActiveevelNow == 103)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.7f, .6f, .8f);
        }

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire && Game1.ActiveevelNow == 204)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.2f, .0f, .0f);
        }

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake  && Game1.ActiveevelNow == 403)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.2f, .5f,.8f);
        }
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake  && Game1.ActiveevelNow == 404)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.2f, .8f, 1f);
        }
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake  && Game1.ActiveevelNow == 406)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.9f, .8f, .8f);
        }

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire && Game1.ActiveevelNow == 209)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.7f, .1f, .0f);
        }

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire && Game1.ActiveevelNow == 210)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.7f, .5f, .5f);
        }

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake  && Game1.ActiveevelNow == 410)
        {
            OverrideDefaultLighting = true;
            OverrideColour = new Vector3(.8f, .9f, .8f);
        }
    }

    /// <summary>
    /// Precedence for the wall type: daily dungeon, then event realm, then random theme, then the
    /// zone table. Each earlier source returns before the later ones are checked.
    /// </summary>
    private void SetDungeonWallType(Random Rnd)
    {
        // None is the result when no source applies, which hides the whole wall.
        dungeonwalltype = DungeonWallType.None;

        if (DailyDungeon.DailyDungeonActive)
        {
            // Daily dungeons take the wall type parsed for the daily dungeon.
            dungeonwalltype = DailyDungeonStringConverter.dungeonWallType;
            return;
        }

        if (GameFlags.InNetherRealmLegendOfEvil)
        {
            // The event call fills all five scenery types at once through ref parameters, not only
            // the wall.
            PixelDice.EventDungeons.EventDungeinEnvironment.SetUpDungeonGraphics(ref dungeonfeaturetype, ref dungeonwalltype, ref dungeonfloortype,  ref dungeonfarbackgroundtype, ref CurrentlyActive_skyfeaturetype);
         
            return;
        }

        if (dungeaontheme == DungeonTheme.Random)
        {
            
            // Random themes copy the rolled wall type.
            dungeonwalltype = randomdungeon_combinationmaker.WallType;
            return;
        }
        // Zone themes read the wall type from the current level's table entry.
        SetUpDungeonWallTypeFromActiveWorldZone();
       
    }

    /// <summary>
    /// Picks this cell's wall tile and tint. The tint comes from the zone colour before any
    /// rectangle is chosen.
    /// </summary>
    private void getWallTileRectangle(Random Rnd, DungeonPiece dungeonpiece)
    {
        // Cleared on every cell, so the flag reflects only the cell built last.
        WallLayerAnimated = false;

        int AnimationKey = 0;

        Vector2 AnimationXYspeed = Vector2.Zero;

        // Every cell gets the wall colour, including row 0, which the floor branch retints later.
        SetColourForPiece(dungeonpiece, GetColourForWallPieceFromActiveWorldZone());

        // The 64×64 default is kept for any wall type not listed, which also sets a four-cell
        // stride in the grid loop.
        Rectangle dRect = new Rectangle(0, 0, 64, 64);

        bool reduceclrbyalpha = false;

        float ReduceClrBy = 1;
        float AlphaFrom = 1;

        if (dungeonwalltype == DungeonWallType.WallAndBricks)
        {
            // This wall type is a 50/50 mix of brick tiles and grey tiles.
            int r = Rnd.Next(0, 2);

            if (r == 0)
            {
                dRect = GetWallRect_Bricks(Rnd);
            }
            else
            {
                dRect = GetWallRect_GreyWallTiles(Rnd);

            }
        }
        else
            if (dungeonwalltype == DungeonWallType.Grass)
            {
                // Grass and Moss return 8×8 tiles, so every cell of their single wall row is
                // drawn.
                dRect = GetWallRect_Grass(Rnd);
            }
            else
                if (dungeonwalltype == DungeonWallType.Moss)
                {
                    dRect = GetWallRect_Moss(Rnd);
                }
        // This chain is separate from the one above. Its branches only match the later wall types,
        // so the first chain's result stands for WallAndBricks, Grass and Moss.
        if (dungeonwalltype == DungeonWallType.Bricks)
        {
            dRect = GetWallRect_Bricks(Rnd);
        }
        else
        if (dungeonwalltype == DungeonWallType.LightBricks)
        {

            dRect = GetWallRect_LightBricks(Rnd);

        }
        else
        if (dungeonwalltype == DungeonWallType.BookShelfBackground)
        {
            dRect = GetWallRect_BookshelfBackground(Rnd);
        }
        else
        if (dungeonwalltype == DungeonWallType.DullWall)
        {

            dRect = GetWallRect_DullWall(Rnd);
        }
        else
        if (dungeonwalltype == DungeonWallType.MouldyTiles)
        {

            // MouldyTiles reuse the grey wall tile picker.
            dRect = GetWallRect_GreyWallTiles(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.OrangeBricks)
        {
            // OrangeBricks use the detailed brick picker.
            dRect = GetWallRect_DetailedBricks(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.DetailedBricks_WithSomeDullWall)
        {
            // This type uses a dull-wall tile one time in four and a detailed brick tile
            // otherwise.
            int r = Rnd.Next(0, 4);
            if (r == 0)
            {
                dRect = GetWallRect_DullWall(Rnd);
            }
            else
            {
                dRect = GetWallRect_DetailedBricks(Rnd);
            }
        }
        else if (dungeonwalltype == DungeonWallType.VeryMouldyWalls)
        {
            dRect = GetWallRect_VeryMouldyWalls(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.Marble)
        {
            dRect = GetWallRect_Marble(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.MarbleSquareGrey)
        {
            dRect = GetWallRect_MarbleSquareGrey(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.MouldyBrick)
        {
            dRect = GetWallRect_MouldyBrick(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.MouldyStones)
        {
            dRect = GetWallRect_MouldyStones(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.Skulls)
        {
            dRect = GetWallRect_Skulls(Rnd);
        }
        else if (dungeonwalltype == DungeonWallType.Forest)
        {
            // Forest, windowed brick and the grass-strip types take a fixed rectangle and draw no
            // random number.
            dRect = GetWallRect_Forest();
        }
        else if (dungeonwalltype == DungeonWallType.BrickWithWindow)
        {
            dRect = GetWallRect_BrickWithWindow();
        }
        else if (dungeonwalltype == DungeonWallType.Snow)
        {
            dRect = GetWallRect_Snow();
        }
        else if (dungeonwalltype == DungeonWallType.FloweryGrass)
        {
            dRect = GetWallRect_FloweryGrass();
        }
        else if (dungeonwalltype == DungeonWallType.BluishGrass)
        {
            dRect = GetWallRect_BluishGrass();
        }
        else if (dungeonwalltype == DungeonWallType.YellowGrass)
        {
            dRect = GetWallRect_YellowGrass();
        }
        else if (dungeonwalltype == DungeonWallType.GreenishYellowGrass)
        {
            dRect = GetWallRect_GreenishYellowGrass();
        }

        if (WallLayerAnimated)
        {
            dungeonpiece.SetUpAnimation(dRect, AnimationKey, true, AnimationXYspeed.X, AnimationXYspeed.Y, Rnd);
            dungeonpiece.Animated = true;
        }

        // Stored on the piece. The grid loop reads its width and height right after to decide
        // which cells stay visible.
        dungeonpiece.DrawRect = dRect;

        // When enabled, this dims the colour by ReduceClrBy and fixes alpha at AlphaFrom.
        if (reduceclrbyalpha)
        {
            dungeonpiece.SetAllColours(dungeonpiece.fRed * ReduceClrBy, dungeonpiece.fGreen * ReduceClrBy, dungeonpiece.fBlue * ReduceClrBy);
            dungeonpiece.SetAlpha(false, 0, AlphaFrom, AlphaFrom);
        }
    }


    /// <summary>
    /// The static tile pickers choose one cell from a grid in the tile sheet. The random indices
    /// choose the column and row, and the cell size sets how many grid cells the tile covers.
    /// </summary>
    internal static Rectangle GetWallRect_DetailedBricks(Random Rnd)
    {
        // Eight 8×8 tiles side by side from x = 316; r = 3 picks x = 340.
        int r = Rnd.Next(0, 8);
        Rectangle dRect = new Rectangle(316 + 8 * r, 32, 8, 8);
        return dRect;
    }

    internal static Rectangle GetWallRect_VeryMouldyWalls(Random Rnd)
    {
        // Three columns by two rows of 16×16 tiles. Being 16 pixels, these tiles keep only every
        // other column and row visible.
        int r = Rnd.Next(0, 3);
        int r2 = Rnd.Next(0, 2);

        Rectangle dRect = new Rectangle(48 + 16 * r, 34 + r2 * 16, 16, 16);
        return dRect;
    }
    internal static Rectangle GetWallRect_Grass(Random Rnd)
    {
        // Fourteen 8×8 tiles in one row from x = 132.
        int r = Rnd.Next(0, 14);
        Rectangle dRect = new Rectangle(132 + 8 * r, 16, 8, 8);
        return dRect;
    }
    internal static Rectangle GetWallRect_Moss(Random Rnd)
    {
        // Six 8×8 tiles in one row from x = 352.
        int r = Rnd.Next(0, 6);
        Rectangle dRect = new Rectangle(352 + 8 * r, 0, 8, 8);
        return dRect;
    }

    internal static Rectangle GetWallRect_Bricks(Random Rnd)
    {
        // Five columns by three rows of 8×8 tiles: 15 choices from two random draws per call.
        int r = Rnd.Next(0, 5);
        int r2 = Rnd.Next(0, 3);
        Rectangle dRect = new Rectangle(40 + 8 * r, 8 * r2, 8, 8);
        return dRect;
    }

    internal static Rectangle GetWallRect_LightBricks(Random Rnd)
    {
        // Same 5×3 layout as the bricks, starting at (129, 88).
        int r = Rnd.Next(0, 5);
        int r2 = Rnd.Next(0, 3);
        Rectangle dRect = new Rectangle(129 + 8 * r, 88 + 8 * r2, 8, 8);
        return dRect;
    }
    internal static Rectangle GetWallRect_GreyWallTiles(Random Rnd)
    {
        // Same 5×3 layout, starting at the sheet's origin.
        int r = Rnd.Next(0, 5);
        int r2 = Rnd.Next(0, 3);
        Rectangle dRect = new Rectangle(0 + 8 * r, 8 * r2, 8, 8);
        return dRect;
    }
    internal static Rectangle GetWallRect_DullWall(Random Rnd)
    {
        // Same 5×3 layout, starting at x = 80.
        int r = Rnd.Next(0, 5);
        int r2 = Rnd.Next(0, 3);
        Rectangle dRect = new Rectangle(80 + 8 * r, 8 * r2, 8, 8);
        return dRect;
    }
    internal static Rectangle GetWallRect_Marble(Random Rnd)
    {
        // Four 16×8 tiles. The 16-pixel width hides every other column, while every row stays
        // visible.
        int r = Rnd.Next(0, 4);
        Rectangle dRect = new Rectangle(848 + 16 * r, 32, 16, 8);
        return dRect;
    }
    internal static Rectangle GetWallRect_MarbleSquareGrey(Random Rnd)
    {
        // Four by two 16×16 tiles from x = 944.
        int r = Rnd.Next(0, 4);
        int r2 = Rnd.Next(0, 2);
        Rectangle dRect = new Rectangle(944 + 16 * r, 16 * r2, 16, 16);
        return dRect;
    }

    internal static Rectangle GetWallRect_BookshelfBackground(Random Rnd)
    {
        // Two 56×16 tiles stacked; 56 pixels gives a column stride of 7 and 16 a row stride of 2.
        int r = Rnd.Next(0, 2);
        Rectangle dRect = new Rectangle(968, 81 + 16 * r, 56, 16);
        return dRect;
    }
    internal static Rectangle GetWallRect_MouldyBrick(Random Rnd)
    {
        // Five by two 16×16 tiles, with the rows starting at y = 113 and 129.
        int r = Rnd.Next(0, 5);
        int r2 = Rnd.Next(0, 2);
        Rectangle dRect = new Rectangle(128 + 16 * r, 113 + (16) * r2, 16, 16);
        return dRect;
    }

    internal static Rectangle GetWallRect_MouldyStones(Random Rnd)
    {
        // Two 32×32 tiles, so only every fourth column and row is drawn.
        int r = Rnd.Next(0, 2);
        Rectangle dRect = new Rectangle(597 + 32 * r, 41, 32, 32);
        return dRect;
    }
    internal static Rectangle GetWallRect_Skulls(Random Rnd)
    {

        // One fixed 40×32 tile; the random argument is not drawn from.
        Rectangle dRect = new Rectangle(209, 113, 40, 32);
        return dRect;
    }

    internal static Rectangle GetWallRect_Forest()
    {

        // A 120×96 tile gives a column stride of 15 and a row stride of 12.
        Rectangle dRect = new Rectangle(904, 410, 120, 96);
        return dRect;
    }

    internal static Rectangle GetWallRect_BrickWithWindow()
    {

        // A 64×96 tile gives a column stride of 8 and a row stride of 12.
        Rectangle dRect = new Rectangle(395, 112, 64, 96);
        return dRect;
    }

    internal static Rectangle GetWallRect_Snow()
    {

        // A 110×8 strip: 110 / 8 gives a column stride of 13 and a row stride of 1.
        Rectangle dRect = new Rectangle(801, 0, 110, 8);
        return dRect;
    }

    internal static Rectangle GetWallRect_FloweryGrass()
    {

        // Another 110×8 strip, so the same stride of 13.
        Rectangle dRect = new Rectangle(532, 882, 110, 8);
        return dRect;
    }

    internal static Rectangle GetWallRect_BluishGrass()
    {

        // A 64×8 strip gives a column stride of 8.
        Rectangle dRect = new Rectangle(1044, 104, 64, 8);
        return dRect;
    }

    internal static Rectangle GetWallRect_YellowGrass()
    {

        // A 65×9 strip: integer division gives a column stride of 8 and a row stride of 1.
        Rectangle dRect = new Rectangle(903, 318, 65, 9);
        return dRect;
    }

    internal static Rectangle GetWallRect_GreenishYellowGrass()
    {

        // Same 65×9 size and strides as the yellow grass.
        Rectangle dRect = new Rectangle(1026, 618, 65, 9);
        return dRect;
    }

    /// <summary>
    /// Decides the far backdrop type and whether it is drawn. Any type other than None turns it on.
    /// </summary>
    public void SetDungeonFarBackGroundType()
    {
        // Both are reset so nothing from a previous call remains when no source sets a type.
        FarBackGroundActive = false;

        dungeonfarbackgroundtype = DungeonFarBackgroundType.None;

        if (GameFlags.InNetherRealmLegendOfEvil)
        {
            PixelDice.EventDungeons.EventDungeinEnvironment.SetUpDungeonGraphics(ref dungeonfeaturetype, ref dungeonwalltype, ref dungeonfloortype, ref dungeonfarbackgroundtype, ref CurrentlyActive_skyfeaturetype);

            FarBackGroundActive=dungeonfarbackgroundtype!=DungeonFarBackgroundType.None;
        }
        // Daily dungeons keep the type the event branch or the reset left them, because neither
        // the random nor the zone source applies to them.
        if (!DailyDungeon.DailyDungeonActive)
        {
            if (dungeaontheme == DungeonTheme.Random)
            {
                // Random themes copy the rolled backdrop type.
                dungeonfarbackgroundtype = randomdungeon_combinationmaker.FarBackGroundType;
            }
            else
            {
                // Zone themes read the backdrop type from the current level's table entry.
                SetUpDungeonFarBackGroundTypeFromACtiveWorldZone();
            }
        }

        // This test only turns the flag on, so a None type keeps whatever the event branch or the
        // reset left.
        if (dungeonfarbackgroundtype != DungeonFarBackgroundType.None)
        {
            FarBackGroundActive = true;
        }



    }

    /// <summary>
    /// Returns the tint for backdrop pieces from the zone table. The event realm overrides it. Any
    /// other zone gives black.
    /// </summary>
    private Vector3 GetDungeonFarBackGoundColourFromWorldZone()
    {
        // Black unless a zone or the event realm supplies a colour.
        Vector3 clr = Vector3.Zero;

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
        {
            // NearbyVillage is indexed by the raw level number here, while the other zones
            // subtract ActiveLevelAreaModifier.
            clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].FarBackGroundClr);
        }
        else
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
        {
            clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FarBackGroundClr);
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
            {
                 clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FarBackGroundClr);
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                {
                    clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FarBackGroundClr);
                }
                else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                {
                    clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FarBackGroundClr);
                }



        if (GameFlags.InNetherRealmLegendOfEvil)
        {
            // The event colour replaces any zone colour found above.
            clr= PixelDice.EventDungeons.EventDungeinEnvironment.GetFarBackgroundColour();
        }

        return clr;
    }


    /// <summary>
    /// Lays out the backdrop pieces from the left, far enough out that the widest zoomed-out view
    /// still reaches the first piece. It must run after DefaultDungeonZoom is final, because the
    /// start point depends on it.
    /// </summary>
    public void SetUpFarBackGroundLayer()
    {
        // Cleared first, and set again only once pieces exist.
        FarBackGroundActive = false;

        if (dungeonfarbackgroundtype != DungeonFarBackgroundType.None)
        {
            // Sets the parallax distance and the centred flag, which the start point and the pool
            // size below both read.
            SetFarBackGroundDistance();

            // The start point is -(1/zoom/distance - 1) screen widths. For example, a zoom of 0.5
            // and a distance of 0.2 give 1/0.5/0.2 - 1 = 9, so the first piece starts nine screen
            // widths to the left.
            float FarBackGroundMinx = 1f / DefaultDungeonZoom;
            FarBackGroundMinx /= FarBackGroundDistance;
            FarBackGroundMinx--;
            FarBackGroundActive = true;

            // The pool holds at most 50 pieces. A centred backdrop uses a single piece.
            FarBackGroundPieces = new DungeonPiece[50];

            if (FarBackGroundIsCentered)
            {
                FarBackGroundPieces = new DungeonPiece[1];
            }

            float Dist100 = 0;

            // Converts the screen-width count to pixels. At a 1024-wide reference, the nine widths
            // from the example above give -9216.
            Dist100 = -FarBackGroundMinx * Game1.ReferenceScreenRes.X;
            // A random 80 to 149 pixels of extra lead-in breaks up the alignment with the screen
            // edge. Scary trees start another 250 pixels further left.
            Dist100 += Game1.Rnd.Next(-150, -80);


            if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Scarytrees)
            {
                Dist100 -= 250;

            }
            // Sky-like backdrops drop the random lead-in, so they start exactly at the computed
            // edge.
            if (dungeonfarbackgroundtype == DungeonFarBackgroundType.StarsAndMoon ||
                dungeonfarbackgroundtype == DungeonFarBackgroundType.Sun ||
                dungeonfarbackgroundtype == DungeonFarBackgroundType.Sea)
            {
                Dist100 = -FarBackGroundMinx * Game1.ReferenceScreenRes.X;
            }

            // Each live piece advances the distance by its own gap, so how many pieces are live
            // depends on the start point and the rolled gaps.
            for (int i = 0; i < FarBackGroundPieces.Length; i++)
            {

                // Pieces beyond two screen widths are created as null pieces, so the array has no
                // null entries and the draw loop can test NullPiece.
                if (Dist100 > Game1.ReferenceScreenRes.X + 1f * Game1.ReferenceScreenRes.X)
                {
                    
                    // Past 2048 pixels at a 1024-wide reference, the remaining slots become hidden
                    // placeholders.
                    FarBackGroundPieces[i] = new DungeonPiece();

                    FarBackGroundPieces[i].NullPiece = true;
                }
                else
                {
                    // The rectangle getter must run before the gap roll, because it sets the
                    // static gap bounds for the chosen piece.
                    Vector3 clr = GetDungeonFarBackGoundColourFromWorldZone();

                    FarBackGroundPieces[i] = new DungeonPiece();
                    // Every piece gets the same zone or event colour and is fully opaque.
                    FarBackGroundPieces[i].SetAllColours(clr.X, clr.Y, clr.Z);
                    FarBackGroundPieces[i].SetAlpha(false, 0, 1, 1);
                    // Backdrop pieces are drawn at 0.7 times the pixel scale, smaller than the
                    // front layers.
                    FarBackGroundPieces[i].scale = .7f * Game1.PixelScale;

                    if (ScrollingDungeon)
                    {
                        FarBackGroundPieces[i].scale *= ScrollingDungeonController.ScrollingDungeonScale;
                    }
                    // Also sets MinFarBackGroundGap and MaxFarBackGroundGap for this rectangle,
                    // which the gap roll below reads.
                    FarBackGroundPieces[i].DrawRect = GetFarBackGroundRect();
                    // Placed at the running distance on the horizon line.
                    FarBackGroundPieces[i].vLocation = new Vector2(Dist100, 0);

                    FarBackGroundPieces[i].DrawtoRectangle = true;
                    FarBackGroundPieces[i].NullPiece = false;

                    // The gap is scaled by the piece scale, so spacing stays in proportion to the
                    // drawn piece size.
                    Dist100 += Game1.Rnd.Next((int)MinFarBackGroundGap, (int)MaxFarBackGroundGap) * FarBackGroundPieces[i].scale;

                    FarBackGroundPieces[i].DrawOrigin.Y = 0;
                    // The origin sits at the bottom edge, so pieces stand on the horizon line at y
                    // = 0.
                    FarBackGroundPieces[i].DrawOrigin.Y = FarBackGroundPieces[i].DrawRect.Height;
                }
                // Stars and moon, and floating islands, replace the bottom origin, so these pieces
                // hang above the horizon. Islands get a random height of 40 to 59.
                if (dungeonfarbackgroundtype == DungeonFarBackgroundType.StarsAndMoon)
                {
                    // An origin 80 rows down the 42-pixel sprite lifts it 38 sprite pixels above
                    // the horizon.
                    FarBackGroundPieces[i].DrawOrigin.Y = 80;
                }

                if (dungeonfarbackgroundtype == DungeonFarBackgroundType.FloatingIslands)
                {
                    FarBackGroundPieces[i].DrawOrigin.Y =30+ Game1.Rnd.Next(10, 30);
                }

                // The x origin is the left edge, so pieces are placed by their left side. Centred
                // backdrops change this below.
                FarBackGroundPieces[i].DrawOrigin.X = 0;


            }

            // A centred backdrop has a single piece, anchored by its middle at x = 512.
            if (FarBackGroundIsCentered)
            {
                // Half the width, so x = 512 marks the piece's centre.
                FarBackGroundPieces[0].DrawOrigin.X = FarBackGroundPieces[0].DrawRect.Width / 2;
                FarBackGroundPieces[0].vLocation.X = 1024 / 2;
            }

        }
        else
        {
            FarBackGroundActive = false;
        }
    }

    /// <summary>
    /// Parallax drawing. Position and scale move only by the fraction FarBackGroundDistance of the
    /// camera's effect. A value near 0 looks far away, and 1 would move with the scene.
    /// </summary>
    public void DrawFarBackGround(SpriteBatch pointspritebatch, Texture2D DungeonTiles)
    {
        if (FarBackGroundActive)
        {

            float Mult2 = FarBackGroundDistance;
            float BackScale = Game1.WorldOriginandScale.Z;

            // Scale is interpolated from 1 toward the camera zoom. For example, a zoom of 0.5 at a
            // distance of 0.2 gives 1 + (0.5 - 1) × 0.2 = 0.9.
            BackScale = 1f + (BackScale - 1f) * Mult2;


            for (int i = 0; i < FarBackGroundPieces.Length; i++)
            {
                if (!FarBackGroundPieces[i].NullPiece)
                {
                    // This is the full camera transform of the position, and only its x is then
                    // pulled back toward the stored x. With a distance of 0.2, a piece stored at
                    // 1000 and transformed to 700 ends at 1000 + (700 - 1000) × 0.2 = 940.
                    Vector2 vloc = (Game1.TranslateLocationToWorldOffsetandScale(FarBackGroundPieces[i].vLocation));

                    // Only x is blended. The y value stays the fully transformed camera position.
                    vloc.X = FarBackGroundPieces[i].vLocation.X + (vloc.X - FarBackGroundPieces[i].vLocation.X) * Mult2;

                    // Pieces that start past the right screen edge are skipped. A centred backdrop
                    // is always drawn.
                    if (FarBackGroundIsCentered || vloc.X < Game1.ReferenceScreenRes.X)
                        FarBackGroundPieces[i].Draw(pointspritebatch, DungeonTiles, vloc, FarBackGroundPieces[i].scale * BackScale, 0, true);
                }
            }
        }
    }

    /// <summary>
    /// Sets the parallax fraction per backdrop type. The default is 0.2. Sun, sea, stars and moon,
    /// and Atlantis are also marked as centred single pieces.
    /// </summary>
    private void SetFarBackGroundDistance()
    {
        // Both are reset on each call so a previous type's values do not linger.
        FarBackGroundIsCentered = false;

        // Types with no entry below, such as Hills, Mountains or Thurston, keep 0.2.
        FarBackGroundDistance = .2f;

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.StainedGlass)
        {
            // Values near 1 make the backdrop follow the camera almost as closely as the front
            // layers.
            FarBackGroundDistance = .8f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.HousesOnHills)
        {
            FarBackGroundDistance = .8f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Street)
        {
            FarBackGroundDistance = .8f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Scarytrees)
        {
            FarBackGroundDistance = .9f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.StarsAndMoon)
        {
            // The smallest fraction, 0.1, makes this backdrop move least with the camera, so it
            // looks furthest away.
            FarBackGroundDistance = .1f;
            FarBackGroundIsCentered = true;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Cave)
        {
            FarBackGroundDistance = .5f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.DenseForest)
        {
            FarBackGroundDistance = .5f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.GloomyForest)
        {
            FarBackGroundDistance = .3f;
        }


        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.FloatingIslands)
        {
            FarBackGroundDistance = .3f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.CrashSite)
        {
            FarBackGroundDistance = .2f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Sun)
        {
            FarBackGroundDistance = .1f;
            FarBackGroundIsCentered = true;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.LavaMountains)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.RockyMountains)
        {
            FarBackGroundDistance = .3f;
        }

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Sea)
        {
            FarBackGroundDistance = .2f;
            FarBackGroundIsCentered = true;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.HiraganaPixelPartyTrees)
        {
            FarBackGroundDistance = .2f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.GiantMushrooms)
        {
            FarBackGroundDistance = .1f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Hell)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ScaryTreesAndFog)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.AncientRuins)
        {
            FarBackGroundDistance = .7f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Atlantis)
        {
            FarBackGroundDistance = .1f;
            FarBackGroundIsCentered = true;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.SnowMountains)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.VikingWater)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.TrainStation)
        {
            FarBackGroundDistance = .8f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ForgeCaveTop)
        {
            FarBackGroundDistance = .8f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.NewMarshForest)
        {
            FarBackGroundDistance = .8f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.GrayTombRuins)
        {
            FarBackGroundDistance = .4f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.BareGhostlyTrees)
        {
            FarBackGroundDistance = .7f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.FarBareGhostlyTrees)
        {
            FarBackGroundDistance = .5f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ScaryMountains)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.DarkMountainsWithLake)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.DarkMountainWithFarAwayTrees)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.EmeraldCave)
        {
            FarBackGroundDistance = .5f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.FarPinkTrees)
        {
            FarBackGroundDistance = .5f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.LowFarMountains)
        {
            FarBackGroundDistance = .3f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ClarionForestBackTrees)
        {
            FarBackGroundDistance = .5f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Loe_FarCliffs)
        {
            FarBackGroundDistance = .4f;
        }
        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Loe_FarSwamp)
        {
            FarBackGroundDistance = .4f;
        }
    }

    /// <summary>
    /// BlockTowers is called first as the default. Any matching type then replaces both the
    /// rectangle and the static gap bounds, so the gaps always match the returned rectangle.
    /// </summary>
    public Rectangle GetFarBackGroundRect()
    {
        // BlockTowers always runs first, so each call uses one Game1.Rnd draw before the matched
        // getter draws its own. When no type matches, BlockTowers' rectangle and gap bounds stand.
        Rectangle rect = GetFarBackGround_BlockTowers();

        if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Hills)
        {
            rect = GetFarBackGround_Hills();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.StainedGlass)
        {
            rect = GetFarBackGround_StainedGlass();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.HousesOnHills)
        {
            rect = GetFarBackGround_HousesOnHills();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Street)
        {
            rect = GetFarBackGround_Street();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Scarytrees)
        {
            rect = GetFarBackGround_Scarytrees();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.StarsAndMoon)
        {
            rect = GetFarBackGround_StarsAndMoon();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Cave)
        {
            rect = GetFarBackGround_Cave();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Mountains)
        {
            rect = GetFarBackGround_Mountains();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.DenseForest)
        {
            rect = GetFarBackGround_DenseForest();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.GloomyForest)
        {
            rect = GetFarBackGround_GloomyForest();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Ruins)
        {
            rect = GetFarBackGround_Ruins();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.FloatingIslands)
        {
            rect = GetFarBackGround_FloatingIslands();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.CrashSite)
        {
            rect = GetFarBackGround_CrashSite();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Thurston)
        {
            rect = GetFarBackGround_Thurston();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Sun)
        {
            rect = GetFarBackGround_Sun();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.LavaMountains)
        {
            rect = GetFarBackGround_LavaMountains();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.RockyMountains)
        {
            rect = GetFarBackGround_RockyMountains();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Sea)
        {
            rect = GetFarBackGround_Sea();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.HiraganaPixelPartyTrees)
        {
            rect = GetFarBackGround_HiraganaPixelPartyTrees();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.GiantMushrooms)
        {
            rect = GetFarBackGround_GiantMushrooms();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Hell)
        {
            rect = GetFarBackGround_Hell();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ScaryTreesAndFog)
        {
            rect = GetFarBackGround_ScaryTreesAndFog();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.AncientRuins)
        {
            rect = GetFarBackGround_AncientRuins();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Atlantis)
        {
            rect = GetFarBackGround_Atlantis();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.SnowMountains)
        {
            rect = GetFarBackGround_SnowMountains();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.VikingWater)
        {
            rect = GetFarBackGround_VikingWater();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.TrainStation)
        {
            rect = GetFarBackGround_TrainStation();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ForgeCaveTop)
        {
            rect = GetFarBackGround_ForgeCaveTop();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.NewMarshForest)
        {
            rect = GetFarBackGround_NewMarshForest();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.GrayTombRuins)
        {
            rect = GetFarBackGround_GrayTombRuins();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.BareGhostlyTrees)
        {
            rect = GetFarBackGround_BareGhostlyTrees();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.FarBareGhostlyTrees)
        {
            rect = GetFarBackGround_FarBareGhostlyTrees();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ScaryMountains)
        {
            rect = GetFarBackGround_ScaryMountains();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.DarkMountainsWithLake)
        {
            rect = GetFarBackGround_DarkMountainsWithLake();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.DarkMountainWithFarAwayTrees)
        {
            rect = GetFarBackGround_DarkMountainWithFarAwayTrees();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.EmeraldCave)
        {
            rect = GetFarBackGround_EmeraldCave();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.FarPinkTrees)
        {
            rect = GetFarBackGround_FarPinkTrees();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.LowFarMountains)
        {
            rect = GetFarBackGround_LowFarMountains();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.ClarionForestBackTrees)
        {
            rect = GetFarBackGround_ClarionForestBackTrees();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Loe_FarCliffs)
        {
            rect = GetFarBackGround_Loe_FarCliffs();
        }
        else if (dungeonfarbackgroundtype == DungeonFarBackgroundType.Loe_FarSwamp)
        {
            rect = GetFarBackGround_Loe_FarSwamp();
        }


        return rect;
    }

    /// <summary>
    /// These getters set MinFarBackGroundGap and MaxFarBackGroundGap as a side effect, in unscaled
    /// pixels. The caller reads them right after.
    /// </summary>
    internal static Rectangle GetFarBackGround_BlockTowers()
    {
        // Five tower shapes, one for each value of r.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle rect = new Rectangle(280, 129, 26, 55);

        if (r == 1)
        {
            rect = new Rectangle(307, 132, 21, 52);
        }
        else if (r == 2)
        {
            rect = new Rectangle(329, 142, 18, 42);
        }
        else if (r == 3)
        {
            rect = new Rectangle(348, 161, 18, 23);

        }
        else if (r == 4)
        {
            rect = new Rectangle(368, 146, 26, 38);

        }

        // The gap is a fraction of the piece width. For a 26-wide tower, it is 8 to 31.2, and the
        // integer casts used by the caller give 8 to 30.
        MinFarBackGroundGap = rect.Width / 3;
        MaxFarBackGroundGap = rect.Width * 1.2f;

        return rect;
    }

    internal static Rectangle GetFarBackGround_Hills()
    {
        // Five hill shapes. For the 78-wide hill the gap is 78 / 3 = 26 to 93.6, so the caller's
        // integer casts give a draw of 26 to 92.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle rect = new Rectangle(105, 271, 78, 34);

        if (r == 1)
        {
            rect = new Rectangle(184, 280, 95, 25);
        }
        else if (r == 2)
        {
            rect = new Rectangle(280, 278, 73, 27);
        }
        else if (r == 3)
        {
            rect = new Rectangle(354, 276, 71, 29);

        }
        else if (r == 4)
        {
            rect = new Rectangle(426, 281, 109, 24);

        }

        MinFarBackGroundGap = rect.Width / 3;
        MaxFarBackGroundGap = rect.Width * 1.2f;

        return rect;
    }

    internal static Rectangle GetFarBackGround_StainedGlass()
    {
        int r = Game1.Rnd.Next(0, 3);
        Rectangle rect = new Rectangle(691, 115, 88, 115);

        if (r == 1)
        {
            rect = new Rectangle(779, 115, 88, 115);
        }
        else if (r == 2)
        {
            rect = new Rectangle(867, 115, 88, 115);
        }

        // Equal bounds mean each piece is spaced exactly its own width apart, times the piece
        // scale.
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;

        return rect;
    }

    internal static Rectangle GetFarBackGround_HousesOnHills()
    {
        int r = Game1.Rnd.Next(0, 2);
        Rectangle rect = new Rectangle(222, 230, 86, 39);
        if (r == 1)
        {
            rect = new Rectangle(309, 231, 51, 38);
        }

        // Example: the 86-wide house gets a gap of 76 to 85.
        MinFarBackGroundGap = rect.Width - 10;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_Street()
    {
        int r = Game1.Rnd.Next(0, 5);
        Rectangle rect = new Rectangle(684, 240, 76, 65);
        if (r == 1)
        {
            rect = new Rectangle(761, 231, 69, 74);
        }
        else if (r == 2)
        {
            rect = new Rectangle(831, 231, 70, 102);
        }
        else if (r == 3)
        {
            rect = new Rectangle(609, 74, 53, 39);
        }
        else if (r == 4)
        {
            // r = 4 repeats the first shape, so that shape comes up 2 times in 5.
            rect = new Rectangle(684, 240, 76, 65);
        }

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;

        return rect;
    }

    internal static Rectangle GetFarBackGround_Scarytrees()
    {
        // Game1.Rnd.Next(0, 1) returns 0, so the 94×57 shape is used each time, spaced by its own
        // width.
        int r = Game1.Rnd.Next(0, 1);
        Rectangle rect = new Rectangle(362, 212, 94, 57);
        if (r == 1)
        {
            rect = new Rectangle(362, 212, 94, 57);
        }

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_StarsAndMoon()
    {
        // The 203×42 shape is used each time. Its gap is 203 × 1.1 = 223.3, which the caller casts
        // to 223.
        int r = Game1.Rnd.Next(0, 1);
        Rectangle rect = new Rectangle(216, 446, 203, 42);
        if (r == 1)
        {
            rect = new Rectangle(216, 446, 203, 42);
        }

        MinFarBackGroundGap = rect.Width * 1.1f;
        MaxFarBackGroundGap = rect.Width * 1.1f;

        return rect;
    }
    internal static Rectangle GetFarBackGround_Cave()
    {
        // A single 238×80 shape spaced by its own width.
        int r = Game1.Rnd.Next(0, 1);
        Rectangle rect = new Rectangle(217, 364, 238, 80);
        if (r == 1)
        {
            rect = new Rectangle(217, 364, 238, 80);
        }

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_Mountains()
    {
        // r of 0 or 1 both give the 26×55 shape, so it comes up 2 times in 5.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle rect = new Rectangle(280, 129, 26, 55);
        if (r == 1)
        {
            rect = new Rectangle(280, 129, 26, 55);
        }
        if (r == 2)
        {
            rect = new Rectangle(307, 132, 18, 52);
        }
        if (r == 3)
        {
            rect = new Rectangle(326, 142, 21, 42);
        }
        if (r == 4)
        {
            rect = new Rectangle(348, 161, 18, 23);
        }
        if (r == 5)
        {
            rect = new Rectangle(368, 146, 25, 38);
        }

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_DenseForest()
    {
        // A single 51×93 shape spaced by its own width.
        int r = Game1.Rnd.Next(0, 1);
        Rectangle rect = new Rectangle(852, 410, 51, 93);
        if (r == 1)
        {
            rect = new Rectangle(852, 410, 51, 93);
        }
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;

        return rect;
    }

    internal static Rectangle GetFarBackGround_GloomyForest()
    {
        // Next(0, 2) gives 0 or 1, and both select the 70×76 shape. Its gap is 49 to 84, so the
        // draw is 49 to 83.
        int r = Game1.Rnd.Next(0, 2);
        Rectangle rect = new Rectangle(462, 194, 70, 76);

        if (r == 1)
        {
            rect = new Rectangle(462, 194, 70, 76);
        }

        if (r == 2)
        {
            rect = new Rectangle(533, 199, 62, 68);
        }

        MinFarBackGroundGap = rect.Width * 0.7f;
        MaxFarBackGroundGap = rect.Width * 1.2f;
        return rect;
    }

    internal static Rectangle GetFarBackGround_Ruins()
    {
        // r of 0, 3 or 4 gives the 95-wide shape, 3 times in 5. Its gap is 66.5 to 142.5, which
        // the caller casts to 66 and 142.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle rect = new Rectangle(388, 307, 95, 34);
        if (r == 1)
        {
            rect = new Rectangle(330, 307, 29, 34);
        }

        if (r == 2)
        {
            rect = new Rectangle(360, 306, 27, 35);
        }
        if (r > 3)
        {
            rect = new Rectangle(388, 307, 95, 34);
        }

        MinFarBackGroundGap = rect.Width * 0.7f;
        MaxFarBackGroundGap = rect.Width * 1.5f;

        return rect;
    }

    internal static Rectangle GetFarBackGround_FloatingIslands()
    {
        // r of 0 or 5 gives the 9×21 island, 2 times in 6. Its gap is 13.5 to 27, cast to 13 and
        // 27.
        int r = Game1.Rnd.Next(0, 6);
        Rectangle rect = new Rectangle(604, 277, 9, 21);
        if (r == 1)
        {
            rect = new Rectangle(537, 271, 31, 35);
        }
        if (r == 2)
        {
            rect = new Rectangle(569, 272, 18, 15);
        }
        if (r == 3)
        {
            rect = new Rectangle(570, 287, 18, 19);
        }
        if (r == 4)
        {
            rect = new Rectangle(589, 271, 14, 27);
        }
        if (r == 5)
        {
            rect = new Rectangle(604, 277, 9, 21);
        }


        MinFarBackGroundGap = rect.Width * 1.5f;
        MaxFarBackGroundGap = rect.Width * 3;
        return rect;
    }

    internal static Rectangle GetFarBackGround_CrashSite()
    {
        // Gaps of three to six widths keep these pieces sparse: the 29-wide piece gets 87 to 174.
        int r = Game1.Rnd.Next(0, 3);
        Rectangle rect = new Rectangle(483, 307, 29, 31);

        if (r == 1)
        {
            rect = new Rectangle(483, 306, 29, 31);
        }
        if (r == 2)
        {
            rect = new Rectangle(513, 306, 16, 15);
        }

        MinFarBackGroundGap = rect.Width * 3;
        MaxFarBackGroundGap = rect.Width * 6;
        return rect;
    }

    internal static Rectangle GetFarBackGround_Thurston()
    {
        // Only r = 1, 1 time in 50, gives the 64×54 shape. All other values give 123×42.
        int r = Game1.Rnd.Next(0, 50);
        Rectangle rect = new Rectangle(458, 397, 123, 42);
        if (r == 1)
        {
            rect = new Rectangle(458, 342, 64, 54);
        }
        if (r > 2)
        {
            rect = new Rectangle(458, 397, 123, 42);
        }

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_Sun()
    {
        // A single 203×42 shape. The 1.3 factor gives 263.9, cast to 263.
        Rectangle rect = new Rectangle(420, 446, 203, 42);
        MinFarBackGroundGap = rect.Width * 1.3f;
        MaxFarBackGroundGap = rect.Width * 1.3f;
        return rect;
    }

    internal static Rectangle GetFarBackGround_LavaMountains()
    {
        // Only r = 1 gives the 27×64 shape, 1 time in 5. The 49-wide shape gets a gap of 98 to
        // 245.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle rect = new Rectangle(524, 356, 49, 40);

        if (r == 1)
        {
            rect = new Rectangle(574, 332, 27, 64);
        }

        if (r > 2)
        {
            rect = new Rectangle(524, 356, 49, 40);
        }
        MinFarBackGroundGap = rect.Width * 2;
        MaxFarBackGroundGap = rect.Width * 5;

        return rect;
    }

    internal static Rectangle GetFarBackGround_RockyMountains()
    {
        int r = Game1.Rnd.Next(0, 2);
        // Both values of r select the same 123×42 shape.
        Rectangle rect = new Rectangle(458, 397, 123, 42);
        if (r == 1)
        {
            rect = new Rectangle(458, 397, 123, 42);
        }
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_Sea()
    {
        // A single 201×50 shape, placed edge to edge.
        Rectangle rect = new Rectangle(421, 446, 201, 50);
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_HiraganaPixelPartyTrees()
    {
        // r of 0 or 3 gives the 75-wide shape, 2 times in 4. r = 1 gives 59 wide and r = 2 gives
        // 34 wide.
        int r = Game1.Rnd.Next(0, 4);
        Rectangle rect = new Rectangle(845, 510, 75, 85);
        if (r == 1)
        {
            rect = new Rectangle(928, 507, 59, 88);
        }
        if (r == 2)
        {
            rect = new Rectangle(989, 513, 34, 83);
        }
        if (r == 3)
        {
            rect = new Rectangle(845, 510, 75, 85);
        }

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_GiantMushrooms()
    {
        Rectangle rect = new Rectangle(249, 188, 109, 41);
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_Hell()
    {
        // r of 0, 1 or 2 gives the 107×25 shape, and only r = 3 gives 50×23. The 107-wide shape
        // gets 53.5 to 107, cast to 53 and 107.
        int r = Game1.Rnd.Next(0, 4);
        Rectangle rect = new Rectangle(266, 103, 107, 25);
        if (r == 1)
        {
            rect = new Rectangle(266, 103, 107, 25);
        }

        if (r > 2)
        {
            rect = new Rectangle(170, 247, 50, 23);
        }

        MinFarBackGroundGap = rect.Width * 0.5f;
        MaxFarBackGroundGap = rect.Width;

        return rect;
    }



    internal static Rectangle GetFarBackGround_ScaryTreesAndFog()
    {
        Rectangle rect = new Rectangle(83, 216, 84, 54);
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_AncientRuins()
    {
        // r of 0 or 1 gives the 84×75 shape, and r = 2 gives 118×87.
        int r = Game1.Rnd.Next(0, 3);
        Rectangle rect = new Rectangle(624, 393, 84, 75);
        if (r == 1)
        {
            rect = new Rectangle(624, 393, 84, 75);
        }
        if (r == 2)
        {
            rect = new Rectangle(609, 497, 118, 87);
        }
        MinFarBackGroundGap = rect.Width * .9f;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_Atlantis()
    {
        Rectangle rect = new Rectangle(1, 499, 203, 52);
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_SnowMountains()
    {
        // r of 0 or 1 gives the 53×37 shape. r = 2 gives 52×21 and r = 3 gives 105×30.
        int r = Game1.Rnd.Next(0, 4);
        Rectangle rect = new Rectangle(286, 497, 53, 37);
        if (r == 1)
        {
            rect = new Rectangle(286, 497, 53, 37);
        }
        if (r == 2)
        {
            rect = new Rectangle(340, 513, 52, 21);
        }
        if (r == 3)
        {
            rect = new Rectangle(393, 504, 105, 30);
        }
        MinFarBackGroundGap = rect.Width * .7f;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_VikingWater()
    {
        // A single 307-wide piece with a gap of 214.9 to 307, cast to 214 and 307.
        Rectangle rect = new Rectangle(5, 966, 307, 57);
        MinFarBackGroundGap = rect.Width * .7f;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_TrainStation()
    {
        Rectangle rect = new Rectangle(5, 883, 258, 82);
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_ForgeCaveTop()
    {
        Rectangle rect = new Rectangle(315, 927, 272, 80);
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_NewMarshForest()
    {
        Rectangle rect = new Rectangle(190, 761, 292, 121);
        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }


    internal static Rectangle GetFarBackGround_GrayTombRuins()
    {
        // r = 1 gives the 125-wide shape and r = 0 the 136-wide one, an even split.
        int r = Game1.Rnd.Next(0, 2);
        Rectangle rect = new Rectangle(0, 598, 125, 81);

        if (r == 1)
        {
            rect = new Rectangle(0, 598, 125, 81);
        }
        else
        {
            rect = new Rectangle(126, 605, 136, 74);
        }

        MinFarBackGroundGap = rect.Width * 0.6f;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }


    internal static Rectangle GetFarBackGround_BareGhostlyTrees()
    {
        // An even split between the 234-wide and the 199-wide shapes, with gaps of 60% to 80% of
        // the width.
        int r = Game1.Rnd.Next(0, 2);
        Rectangle rect = new Rectangle(1190, 0, 234, 73);


        if (r == 1)
        {
            rect = new Rectangle(1190, 0, 234, 73);
        }
        else
        {
            rect = new Rectangle(263, 597, 199, 79);
        }

        MinFarBackGroundGap = rect.Width * 0.6f;
        MaxFarBackGroundGap = rect.Width * 0.8f;
        return rect;
    }
    internal static Rectangle GetFarBackGround_FarBareGhostlyTrees()
    {

        Rectangle rect = new Rectangle(425, 721, 98, 39);

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_ScaryMountains()
    {

        Rectangle rect = new Rectangle(775, 972, 163, 60);

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_DarkMountainsWithLake()
    {

        Rectangle rect = new Rectangle(266, 883, 146, 40);

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_DarkMountainWithFarAwayTrees()
    {

        // Example: 301 wide gives a gap of 210.7 to 270.9, cast to 210 and 270.
        Rectangle rect = new Rectangle(1426, 0, 301, 67);

        MinFarBackGroundGap = rect.Width * .7f;
        MaxFarBackGroundGap = rect.Width * .9f;
        return rect;
    }
    internal static Rectangle GetFarBackGround_EmeraldCave()
    {

        Rectangle rect = new Rectangle(1112, 103, 205, 87);

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_FarPinkTrees()
    {
        // Only r = 1 of six gives the 63×66 shape; the rest give 69×57.
        int r = Game1.Rnd.Next(0, 6);
        Rectangle rect = new Rectangle(206, 497, 69, 57);
        if (r == 1)
        {
            rect = new Rectangle(1025, 551, 63, 66);
        }
        else
        {
            rect = new Rectangle(206, 497, 69, 57);
        }

        MinFarBackGroundGap = rect.Width * 0.5f;
        MaxFarBackGroundGap = rect.Width * 2;
        return rect;
    }

    internal static Rectangle GetFarBackGround_LowFarMountains()
    {

        Rectangle rect = new Rectangle(1126, 306, 161, 33);

        MinFarBackGroundGap = rect.Width * 0.6f;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }

    internal static Rectangle GetFarBackGround_ClarionForestBackTrees()
    {

        Rectangle rect = new Rectangle(1128, 340, 110, 51);

        MinFarBackGroundGap = rect.Width * 0.5f;
        MaxFarBackGroundGap = rect.Width * 1.2f;
        return rect;
    }
    internal static Rectangle GetFarBackGround_Loe_FarCliffs()
    {
        // An even split between the 187×70 and 92×37 shapes.
        int r = Game1.Rnd.Next(0, 2);
        Rectangle rect = new Rectangle(1861, 95, 187, 70);
        if (r == 1)
        {
            rect = new Rectangle(1861, 95, 187, 70);
        }
        else
        {
            rect = new Rectangle(414, 883, 92, 37);
        }

        MinFarBackGroundGap = rect.Width * 0.8f;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }
    internal static Rectangle GetFarBackGround_Loe_FarSwamp()
    {
        // An even split between the 128×77 and 108×76 shapes.
        int r = Game1.Rnd.Next(0, 2);
        Rectangle rect = new Rectangle(1141, 459, 128, 77);
        if (r == 1)
        {
            rect = new Rectangle(1141, 459, 128, 77);
        }
        else
        {
            rect = new Rectangle(1090, 537, 108, 76);
        }

        MinFarBackGroundGap = rect.Width;
        MaxFarBackGroundGap = rect.Width;
        return rect;
    }


    /// <summary>
    /// Precedence for the feature type: daily, then event realm, then random theme, then the zone
    /// table. It matches the wall and floor selection.
    /// </summary>
    private void SetDungeonFeatureType(Random Rnd)
    {
        // None remains when no source sets a type.
        dungeonfeaturetype = DungeonFeatureType.None;

        if (DailyDungeon.DailyDungeonActive)
        {
            // Daily dungeons use the parsed daily feature type.
            dungeonfeaturetype = DailyDungeonStringConverter.dungeonFeatureType;
            return;
        }

        if (GameFlags.InNetherRealmLegendOfEvil)
        {
            PixelDice.EventDungeons.EventDungeinEnvironment.SetUpDungeonGraphics(ref dungeonfeaturetype, ref dungeonwalltype, ref dungeonfloortype,ref dungeonfarbackgroundtype, ref CurrentlyActive_skyfeaturetype);
            return;
        }

        if (dungeaontheme == DungeonTheme.Random)
        {
            // Random themes copy the rolled feature type.
            dungeonfeaturetype = randomdungeon_combinationmaker.FeatureType;
        }
        else
        {
            SetUpDungeonFeatureTypeForActiveWorldZone();
        }
    }

    /// <summary>
    /// Picks one feature's sprite, origin and animation. It runs once per pool entry, so random
    /// branches give each feature its own look.
    /// </summary>
    private void getFeatureRectangle(Random Rnd, DungeonPiece dungeonpiece)
    {
        // Cleared on each call and set only by the animated branches, so it ends up describing the
        // last feature built.
        FeatureLayerAnimated = false;

        // Applied before the type branches, none of which change the colour.
        SetColourForPiece(dungeonpiece, GetColourForFeatureFromActiveWorldZone());

        // Animation inputs default to none. Animated branches set a key and an x and y speed pair,
        // which are passed to SetUpAnimation after the branches.
        int AnimationKey = 0;

        Vector2 AnimationXYspeed = Vector2.Zero;

        float yOrig = 0;

        // Takes the zone's default anchoring, which most branches below then override. When it is
        // true, the origin is set to the sprite's bottom-left, so the feature stands on the floor
        // line.
        bool DoesDrawOriginExistAtBottom = GetDrawOriginSetToBottomForACtiveWorldZone();
        // Cleared on each call. Only the arch branches set it again.
        OverrideFeatureRandomSpawn = false;

        // The 1×1 default is kept only for unlisted types, which are also nulled in the final
        // else.
        Rectangle Drect = new Rectangle(0, 0, 1, 1);

        if (dungeonfeaturetype == DungeonFeatureType.OriginalPillar)
        {
            // Pillars draw in front of the wall.
            DrawFeatureLayerAtBack = false;
            Drect = GetFeatureRectanglePillar();
            DoesDrawOriginExistAtBottom = true;
        }
        else
            if (dungeonfeaturetype == DungeonFeatureType.BigTree)
            {
                // The out origin (0, 83) equals the sprite height, so even with the bottom anchor
                // off the tree stands on the floor line.
                Drect = GetFeatureRectangleBigTree(out DungeonFeatureOrigin);
                DoesDrawOriginExistAtBottom = false;

                // In zone themes, big trees draw behind the wall.
                DrawFeatureLayerAtBack = true;

                // In random themes, big trees draw in front of the wall instead of behind it.
                if (dungeaontheme == DungeonTheme.Random)
                {
                    DrawFeatureLayerAtBack = false;
                    Drect = GetFeatureRectangleBigTree(out DungeonFeatureOrigin);
                }
            }
            else
                if (dungeonfeaturetype == DungeonFeatureType.BigTree_Shrines_And_StoneTablets)
                {

                    // Every choice in this mix is bottom-anchored, so the out origins from the
                    // tablet and tree getters are replaced.
                    DoesDrawOriginExistAtBottom = true;
                    // The mix is 1 in 5 shrines, 2 in 5 stone tablets and 2 in 5 big trees.
                    int r = Game1.Rnd.Next(0, 5);
                    if (r == 0)
                    {
                        Drect = GetFeatureRectangleShrine();
                    }
                    else
                        if (r < 3)
                        {
                            Drect = GetFeatureRectangleStoneTablets(out DungeonFeatureOrigin);
                        }
                        else
                        {
                            Drect = GetFeatureRectangleBigTree(out DungeonFeatureOrigin);
                        }
                }
                else
                    if (dungeonfeaturetype == DungeonFeatureType.SmallTree)
                    {
                        // Two small-tree shapes, chosen evenly.
                        Drect = GetFeatureSmallTree(Rnd);
                        DoesDrawOriginExistAtBottom = true;
                    }
                    else
                        if (dungeonfeaturetype == DungeonFeatureType.SmallTreeRed)
                        {
                            Drect = GetFeatureSmallTreeRed(Rnd);
                            DoesDrawOriginExistAtBottom = true;
                        }

                        else
                            if (dungeonfeaturetype == DungeonFeatureType.MetalGrating)
                            {
                                // The origin (0, 32) on a 16-pixel-tall sprite lifts it 16 sprite
                                // pixels above the floor line, unless the zone default turned the
                                // bottom anchor on.
                                Drect = GetFeatureMetalGrating(out DungeonFeatureOrigin);
                                // yOrig receives a random value here, but no later line in this
                                // method reads it.
                                yOrig = Rnd.Next(4, 10);
                            }
                            else
                                if (dungeonfeaturetype == DungeonFeatureType.PillarWithArch)
                                {
                                    Drect = GetFeaturePillarWithArch();
                                    OverrideFeatureRandomSpawn = true;
                                    DoesDrawOriginExistAtBottom = true;

                                }
                                else if (dungeonfeaturetype == DungeonFeatureType.SandySharpRocks)
                                {
                                    Drect = GetSandySharpRocksRectangle(Rnd);
                                    DoesDrawOriginExistAtBottom = true;
                                }
                                else if (dungeonfeaturetype == DungeonFeatureType.Gravestone)
                                {
                                    Drect = GetTombRectangle(Rnd);
                                    DoesDrawOriginExistAtBottom = true;

                                }
                                else if (dungeonfeaturetype == DungeonFeatureType.BigFaceStatue)
                                {
                                    Drect = GetFeatureRectangleBigFaceStatue();
                                    DoesDrawOriginExistAtBottom = true;

                                }
                                else
                                    if (dungeonfeaturetype == DungeonFeatureType.BookShelf)
                                    {
                                        Drect = GetFeatureRectangleBookShelf();
                                        DoesDrawOriginExistAtBottom = true;
                                    }
                                    else
                                        if (dungeonfeaturetype == DungeonFeatureType.SewageOutflow)
                                        {
                                            // Animation key 4 with x speed 0.15 and y speed 0.25
                                            // is passed to SetUpAnimation after the branches.
                                            DoesDrawOriginExistAtBottom = true;
                                            FeatureLayerAnimated = true;
                                            Drect = GetFeatureRectangleSewageOutFlow();
                                            AnimationKey = 4;
                                            AnimationXYspeed.X = 0.15f;
                                            AnimationXYspeed.Y = 0.25f;
                                        }
                                        else
                                            if (dungeonfeaturetype == DungeonFeatureType.FlamingTorches)
                                            {
                                                FeatureLayerAnimated = true;
                                                // Like the grating, the torch hangs from origin y
                                                // 32. Its 18-pixel sprite sits 14 sprite pixels
                                                // above the floor unless the zone default anchors it
                                                // at the bottom.
                                                Drect = GetFeatureRectangleFlamingTorches(out DungeonFeatureOrigin);
                                                AnimationKey = 3;
                                                AnimationXYspeed.X = 0.15f;
                                                AnimationXYspeed.Y = 0.25f;
                                            }
                                            else
                                                if (dungeonfeaturetype == DungeonFeatureType.StandingTorches)
                                                {
                                                    FeatureLayerAnimated = true;
                                                    Drect = GetFeatureRectangleStandingTorches();
                                                    DoesDrawOriginExistAtBottom = true;
                                                    AnimationKey = 3;
                                                    AnimationXYspeed.X = 0.15f;
                                                    AnimationXYspeed.Y = 0.25f;
                                                }
                                                else
                                                    if (dungeonfeaturetype == DungeonFeatureType.BookShelfAndClayPillars)
                                                    {
                                                        // r = 0 gives a clay pillar 1 time in 3; otherwise a
                                                        // bookshelf.
                                                        int r = Rnd.Next(0, 3);
                                                        if (r == 0)
                                                        {
                                                            Drect = GetFeatureRectangleClayPillar();
                                                            DoesDrawOriginExistAtBottom = true;
                                                        }
                                                        else
                                                        {
                                                            Drect = GetFeatureRectangleBookShelf();
                                                            DoesDrawOriginExistAtBottom = true;
                                                        }
                                                    }
                                                    else
                                                        if (dungeonfeaturetype == DungeonFeatureType.ClayPillar)
                                                        {
                                                            Drect = GetFeatureRectangleClayPillar();
                                                            DoesDrawOriginExistAtBottom = true;

                                                        }
                                                        else
                                                            if (dungeonfeaturetype == DungeonFeatureType.ChurchArch)
                                                            {
                                                                Drect = GetFeatureRectangleChurchArch();
                                                                DoesDrawOriginExistAtBottom = true;

                                                            }
                                                            else
                                                                if (dungeonfeaturetype == DungeonFeatureType.Shrine)
                                                                {
                                                                    Drect = GetFeatureRectangleShrine();
                                                                    DoesDrawOriginExistAtBottom = true;

                                                                }
                                                                else
                                                                    if (dungeonfeaturetype == DungeonFeatureType.StreetLight)
                                                                    {
                                                                        Drect = GetFeatureRectangleStreetLight();
                                                                        DoesDrawOriginExistAtBottom = true;

                                                                    }
                                                                    else
                                                                        if (dungeonfeaturetype == DungeonFeatureType.SewageOutflowAndMetalgrating)
                                                                        {
                                                                            // Rnd.Next(0, 3) only gives 0, 1 or 2, so the final
                                                                            // else branch is never reached.
                                                                            int r = Game1.Rnd.Next(0, 3);
                                                                            // The flag is set for all three choices, so
                                                                            // SetUpAnimation also runs for the grating and the
                                                                            // sewer hole, with key 0 and zero speeds.
                                                                            FeatureLayerAnimated = true;
                                                                            if (r == 0)
                                                                            {
                                                                                Drect = GetFeatureRectangleMetalRoundGrating();
                                                                                DoesDrawOriginExistAtBottom = true;
                                                                            }
                                                                            else
                                                                                if (r == 1)
                                                                                {
                                                                                    DoesDrawOriginExistAtBottom = true;
                                                                                    Drect = GetFeatureRectangleSewageOutFlow();
                                                                                    AnimationKey = 4;
                                                                                    // This mixed type uses slower speeds than plain
                                                                                    // sewage outflow: 0.05 and 0.15.
                                                                                    AnimationXYspeed.X = 0.05f;
                                                                                    AnimationXYspeed.Y = 0.15f;
                                                                                }
                                                                                else
                                                                                    if (r == 2)
                                                                                    {
                                                                                        DoesDrawOriginExistAtBottom = true;
                                                                                        Drect = GetFeatureRectangleSewerHole();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        DoesDrawOriginExistAtBottom = true;
                                                                                        FeatureLayerAnimated = true;
                                                                                        Drect = GetFeatureRectangleSewageOutFlow();
                                                                                        AnimationKey = 4;
                                                                                        AnimationXYspeed.X = 0.15f;
                                                                                        AnimationXYspeed.Y = 0.25f;
                                                                                    }
                                                                        }
                                                                        else
                                                                            if (dungeonfeaturetype == DungeonFeatureType.StoneTablets)
                                                                            {
                                                                                Drect = GetFeatureRectangleStoneTablets(out DungeonFeatureOrigin);
                                                                                DoesDrawOriginExistAtBottom = true;
                                                                            }
                                                                            else
                                                                                if (dungeonfeaturetype == DungeonFeatureType.GoldenStatues)
                                                                                {
                                                                                    Drect = GetFeatureRectangleGoldenStatues(Rnd);
                                                                                    DoesDrawOriginExistAtBottom = true;
                                                                                }
                                                                                else
                                                                                    if (dungeonfeaturetype == DungeonFeatureType.BurningHouses)
                                                                                    {
                                                                                        FeatureLayerAnimated = true;
                                                                                        Drect = GetFeatureRectangleBurningHouses(Rnd);
                                                                                        AnimationKey = 3;
                                                                                        AnimationXYspeed.X = 0.08f;
                                                                                        AnimationXYspeed.Y = 0.1f;
                                                                                        // Animated is set here and again after
                                                                                        // SetUpAnimation runs.
                                                                                        dungeonpiece.Animated = true;
                                                                                        DoesDrawOriginExistAtBottom = true;
                                                                                    }
                                                                                    else
                                                                                        if (dungeonfeaturetype == DungeonFeatureType.Plants)
                                                                                        {
                                                                                            Drect = GetFeatureRectanglePlants();
                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                        }
                                                                                        else
                                                                                            if (dungeonfeaturetype == DungeonFeatureType.Ruins)
                                                                                            {
                                                                                                Drect = GetFeatureRectangleRuins(Rnd);
                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                            }
                                                                                            else
                                                                                                if (dungeonfeaturetype == DungeonFeatureType.GloomyTree)
                                                                                                {
                                                                                                    Drect = GetFeatureRectangleGloomyTree();
                                                                                                    DoesDrawOriginExistAtBottom = true;
                                                                                                }
                                                                                                else
                                                                                                    if (dungeonfeaturetype == DungeonFeatureType.Jungle)
                                                                                                    {
                                                                                                        Drect = GetFeatureRectangleJungle(Rnd);
                                                                                                        DoesDrawOriginExistAtBottom = true;
                                                                                                    }
                                                                                                    else
                                                                                                        if (dungeonfeaturetype == DungeonFeatureType.CrashSite)
                                                                                                        {
                                                                                                            Drect = GetFeatureRectangleCrashSite();
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Lava)
                                                                                                        {
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                            FeatureLayerAnimated = true;
                                                                                                            Drect = GetFeatureRectangleLava();
                                                                                                            AnimationKey = 7;
                                                                                                            AnimationXYspeed.X = 0.1f;
                                                                                                            AnimationXYspeed.Y = 0.2f;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.BubblesAndFishes)
                                                                                                        {

                                                                                                            // Bubbles and snowflakes hang from a random height
                                                                                                            // instead of the floor, so these pieces float at
                                                                                                            // different levels.
                                                                                                            DungeonFeatureOrigin.Y = 10 + Game1.Rnd.Next(0, 70);
                                                                                                            FeatureLayerAnimated = true;
                                                                                                            Drect = GetFeatureRectangleBubblesAndFishes(Rnd);
                                                                                                            AnimationKey = 8;
                                                                                                            AnimationXYspeed.X = 0.2f;
                                                                                                            AnimationXYspeed.Y = 0.4f;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Smoke)
                                                                                                        {
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                            FeatureLayerAnimated = true;
                                                                                                            Drect = GetFeatureRectangleSmoke();
                                                                                                            AnimationKey = 8;
                                                                                                            AnimationXYspeed.X = 0.15f;
                                                                                                            AnimationXYspeed.Y = 0.25f;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.TallGrass)
                                                                                                        {
                                                                                                            Drect = GetFeatureRectangleTallGrass(Rnd);
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Mangrove)
                                                                                                        {
                                                                                                            Drect = GetFeatureRectangleMangrove(Rnd);
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.Skeletons)
                                                                                                        {
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                            FeatureLayerAnimated = true;
                                                                                                            Drect = GetFeatureRectangleSkeletons();
                                                                                                            AnimationKey = 3;
                                                                                                            AnimationXYspeed.X = 0.25f;
                                                                                                            AnimationXYspeed.Y = 0.35f;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.CoconutTrees)
                                                                                                        {
                                                                                                            Drect = GetFeatureRectangleCoconutTrees(Rnd);
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.SnowFlakes)
                                                                                                        {
                                                                                                            // With a 35-pixel sprite, an origin y of 30 to 99
                                                                                                            // puts its bottom between 5 sprite pixels below and
                                                                                                            // 64 above the floor line, unless the zone default
                                                                                                            // anchors it.
                                                                                                            DungeonFeatureOrigin.Y = 30 + Game1.Rnd.Next(0, 70);
                                                                                                            FeatureLayerAnimated = true;
                                                                                                            Drect = GetFeatureRectangleSnowFlakes();
                                                                                                            AnimationKey = 5;
                                                                                                            AnimationXYspeed.X = 0.2f;
                                                                                                            AnimationXYspeed.Y = 0.4f;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.CastleWallAndTrees)
                                                                                                        {

                                                                                                            Drect = GetFeatureRectangleCastleWallAndTrees(Rnd);
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.CastleArchAndVines)
                                                                                                        {

                                                                                                            Drect = GetFeatureRectangleCastleArchAndVines(Rnd);
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.CastleWallAndWindows)
                                                                                                        {

                                                                                                            Drect =  GetFeatureRectangleCastleWallAndWindows();                                                                                                            
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.CastleBalcony)
                                                                                                        {

                                                                                                            Drect =  GetFeatureRectangleCastleBalcony();                                                                                                            
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                        }
                                                                                                       
                                                                                                        else if (dungeonfeaturetype == DungeonFeatureType.BrownTallGrass)
                                                                                                        {                                                                                                            
                                                                                                            DoesDrawOriginExistAtBottom = true;
                                                                                                            Drect = GetFeatureBrownTallGrass();
                                                                                                        }
                                                                                                        else
                                                                                                            if (dungeonfeaturetype == DungeonFeatureType.TrainStationStuff)
                                                                                                            {

                                                                                                                Drect = GetTrainStationStuffRectangle(Rnd);                                                                                                                
                                                                                                                    DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.Waterfall)
                                                                                                            {

                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                                FeatureLayerAnimated = true;
                                                                                                                Drect = GetFeatureRectangleWaterfall();
                                                                                                                AnimationKey = 3;
                                                                                                                AnimationXYspeed.X = 0.15f;
                                                                                                                AnimationXYspeed.Y = 0.25f;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.PillarWithArchNoShadow)
                                                                                                            {
                                                                                                                Drect = GetFeaturePillarWithArch();
                                                                                                                OverrideFeatureRandomSpawn = true;
                                                                                                                DoesDrawOriginExistAtBottom = true;

                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.GiantScaryTrees)
                                                                                                            {
                                                                                                                Drect = GetGiantScaryTreesRectangle(Rnd);

                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.GraveStonesOnHill)
                                                                                                            {
                                                                                                                Drect = GetGraveStonesOnHillRectangle();                                                                                                               

                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.BrokenWoodPieces)
                                                                                                            {
                                                                                                                Drect = GetBrokenWoodPiecesRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.GiantDarkTreesAndStoneLanterns)
                                                                                                            {
                                                                                                                Drect = GetGiantDarkTreesAndStoneLanternsRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.BlueLightStatues)
                                                                                                            {
                                                                                                                Drect = GetBlueLightStatuesRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.DarkTallPlants)
                                                                                                            {
                                                                                                                Drect = GetDarkTallPlantsRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.BlackCrookedFence)
                                                                                                            {
                                                                                                                Drect = GetBlackCrookedFenceRectangle();                                                                                                               
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.PinkTrees)
                                                                                                            {
                                                                                                                Drect = GetPinkTreesRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.GreenCliffRocks)
                                                                                                            {
                                                                                                                Drect = GetGreenCliffRocksRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.ClarionForestStuff)
                                                                                                            {
                                                                                                                Drect = GetClarionForestStuffRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.Loe_Cliffs)
                                                                                                            {
                                                                                                                Drect = GetLoe_CliffsRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.Loe_Swamp)
                                                                                                            {
                                                                                                                Drect = GetLoe_SwampRectangle(Rnd);
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                            else if (dungeonfeaturetype == DungeonFeatureType.ForgeRocks)
                                                                                                            {
                                                                                                                Drect = GetForgeRocksRectangle();
                                                                                                                DoesDrawOriginExistAtBottom = true;
                                                                                                            }
                                                                                                        
                                                                                                        else
                                                                                                        {
                                                                                                            dungeonpiece.NullPiece = true;
                                                                                                        }

        // The bottom anchor overrides any origin the rectangle getter gave through its out
        // parameter.
        if (DoesDrawOriginExistAtBottom)
        {
            // Example: a 64-pixel-tall pillar gets the origin (0, 64), so its bottom-left corner
            // sits on the feature's position.
            DungeonFeatureOrigin = new Vector2(0, Drect.Height);
        }

        dungeonpiece.DrawRect = Drect;
        // Every piece is given the shared DungeonFeatureOrigin field, so a branch that sets
        // neither this field nor the bottom anchor keeps the previous feature's origin.
        dungeonpiece.DrawOrigin = DungeonFeatureOrigin;

        // Only branches that set FeatureLayerAnimated reach this, so the animation uses the key
        // and speeds set in that branch.
        if (FeatureLayerAnimated)
        {

            dungeonpiece.SetUpAnimation(Drect, AnimationKey, true, AnimationXYspeed.X, AnimationXYspeed.Y, Rnd);
            dungeonpiece.Animated = true;
        }
    }
    internal static Rectangle GetFeatureRectangleClayPillar()
    {
        // An even split: r = 0 gives the shape at x = 909 and r = 1 the one at x = 928.
        int r = Game1.Rnd.Next(0, 2);

        Rectangle rect = new Rectangle(928, 42, 17, 70);

        if (r == 0)
        {
            rect = new Rectangle(909, 42, 17, 70);
        }

        return rect;

    }


    internal static Rectangle GetFeatureRectanglePillar()
    {
        // One fixed 24×64 shape.
        Rectangle rect = new Rectangle(0, 32, 24, 64);

        return rect;

    }

    internal static Rectangle GetFeatureRectangleBigTree(out Vector2 DungeonFeatureOrigin)
    {
        Rectangle rect = new Rectangle(0, 209, 81, 83);
        DungeonFeatureOrigin = new Vector2(0, 83);
        return rect;
    }

    static internal Rectangle GetFeatureSmallTree(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Next(0, 2) picks one of the two shapes evenly.
        switch (Rnd.Next(0, 2))
        {
            case 0:
                rect = new Rectangle(69, 332, 33, 35);
                break;
            case 1:
                rect = new Rectangle(106, 337, 34, 30);
                break;
        }
        return rect;
    }

    static internal Rectangle GetFeatureSmallTreeRed(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 2))
        {
            case 0:
                rect = new Rectangle(33, 333, 34, 31);
                break;
            case 1:
                rect = new Rectangle(33, 297, 35, 35);

                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureMetalGrating(out Vector2 DungeonFeatureOrigin)
    {
        Rectangle rect = new Rectangle(25, 48, 19, 16);
        DungeonFeatureOrigin = new Vector2(0, 32);
        return rect;
    }

    internal static Rectangle GetFeaturePillarWithArch()
    {
        Rectangle rect = new Rectangle(0, 96, 128, 112);
        return rect;
    }
    internal static Rectangle GetFeatureRectangleBookShelf()
    {
        // Three 15×25 shapes 16 pixels apart; r = 2 gives x = 1009.
        int r = Game1.Rnd.Next(0, 3);
        Rectangle rect = new Rectangle(977 + 16 * r, 39, 15, 25);

        return rect;
    }


    internal static Rectangle GetSandySharpRocksRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Cases 1 and 2 give the same shape, so it comes up 2 times in 9, and r = 8 falls to the
        // default.
        switch (Rnd.Next(0, 9))
        {
            case 0:
                rect = new Rectangle(164, 43, 25, 25);
                break;
            case 1:
                rect = new Rectangle(190, 39, 30, 29);
                break;
            case 2:
                rect = new Rectangle(190, 39, 30, 29);
                break;
            case 3:
                rect = new Rectangle(221, 55, 26, 13);
                break;
            case 4:
                rect = new Rectangle(248, 53, 23, 15);
                break;
            case 5:
                rect = new Rectangle(272, 56, 23, 12);
                break;
            case 6:
                rect = new Rectangle(296, 53, 25, 15);
                break;
            case 7:
                rect = new Rectangle(322, 63, 14, 5);
                break;
            default:
                rect = new Rectangle(337, 57, 27, 11);
                break;
        }
        return rect;
    }

    internal static Rectangle GetTombRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 2))
        {
            case 0:
                rect = new Rectangle(199, 187, 15, 21);
                break;
            case 1:
                rect = new Rectangle(215, 187, 18, 15);
                break;


            default:
                rect = new Rectangle(199, 187, 15, 21);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleBigFaceStatue()
    {

        Rectangle rect = new Rectangle(97, 39, 21, 27);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleSewageOutFlow()
    {

        Rectangle rect = new Rectangle(26, 70, 20, 25);

        return rect;
    }

    internal static Rectangle GetFeatureRectangleShrine()
    {

        Rectangle rect = new Rectangle(613, 231, 70, 66);

        return rect;
    }

    internal static Rectangle GetFeatureRectangleStoneTablets(out Vector2 DungeonFeatureOrigin)
    {
        // Three 24×40 shapes 25 pixels apart. The out origin (0, 40) equals the height, so they
        // stand on the floor line.
        int r = Game1.Rnd.Next(0, 3);
        Rectangle rect = new Rectangle(199 + r * 25, 146, 24, 40);
        DungeonFeatureOrigin = new Vector2(0, 40);
        return rect;
    }
    internal static Rectangle GetFeatureRectangleFlamingTorches(out Vector2 DungeonFeatureOrigin)
    {

        Rectangle rect = new Rectangle(425, 41, 5, 18);
        DungeonFeatureOrigin = new Vector2(0, 32);
        return rect;
    }
    internal static Rectangle GetFeatureRectangleStandingTorches()
    {

        Rectangle rect = new Rectangle(250, 114, 5, 31);

        return rect;
    }

    internal static Rectangle GetFeatureRectangleChurchArch()
    {
        Rectangle rect = new Rectangle(601, 118, 87, 112);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleStreetLight()
    {
        Rectangle rect = new Rectangle(130, 146, 47, 64);

        return rect;
    }

    internal static Rectangle GetFeatureRectangleMetalRoundGrating()
    {
        Rectangle rect = new Rectangle(365, 43, 18, 15);
        return rect;
    }
    internal static Rectangle GetFeatureRectangleSewerHole()
    {
        Rectangle rect = new Rectangle(746, 41, 35, 35);
        return rect;
    }
    internal static Rectangle GetFeatureRectangleGoldenStatues(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(552, 65, 15, 28);//great warrior big sword
                break;
            case 1:
                rect = new Rectangle(568, 72, 13, 21);
                break;
            case 2:
                rect = new Rectangle(582, 66, 13, 27);//stone big sword
                break;


            default:
                rect = new Rectangle(582, 66, 13, 27);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleBurningHouses(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 2))
        {
            case 0:
                rect = new Rectangle(791, 334, 79, 75);
                break;
            case 1:
                rect = new Rectangle(623, 306, 55, 86);
                break;



            default:
                rect = new Rectangle(791, 334, 79, 75);
                break;
        }
        return rect;
    }
    internal static Rectangle GetFeatureRectanglePlants()
    {

        Rectangle rect = new Rectangle(492, 41, 58, 30);

        return rect;
    }

    internal static Rectangle GetFeatureRectangleRuins(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Three shapes, chosen evenly: 31×91, 40×28 or 41×23.
        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(2, 298, 31, 91);
                break;
            case 1:
                rect = new Rectangle(1, 390, 40, 28);
                break;
            case 2:
                rect = new Rectangle(1, 419, 41, 23);

                break;
        }
        return rect;
    }
    internal static Rectangle GetFeatureRectangleGloomyTree()
    {
        Rectangle rect = new Rectangle(908, 231, 115, 86);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleJungle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Four shapes, chosen evenly.
        switch (Rnd.Next(0, 4))
        {
            case 0:
                rect = new Rectangle(501, 96, 98, 86);
                break;
            case 1:
                rect = new Rectangle(782, 41, 56, 34);
                break;
            case 2:
                rect = new Rectangle(124, 370, 91, 75);
                break;
            case 3:
                rect = new Rectangle(43, 370, 80, 86);
                break;

            default:
                rect = new Rectangle(501, 96, 100, 86);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleCrashSite()
    {

        Rectangle rect = new Rectangle(839, 41, 39, 39);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleLava()
    {

        Rectangle rect = new Rectangle(350, 18, 5, 9);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleBubblesAndFishes(Random Rnd)
    {
        Rectangle rect = new Rectangle(170, 91, 12, 21);

        // Next(0, 4): r = 1 gives the 12×7 shape, while 0, 2 and 3 give 12×21, so that one comes
        // up 3 times in 4.
        switch (Rnd.Next(0, 4))
        {
            case 0:
                rect = new Rectangle(170, 91, 12, 21);
                break;
            case 1:
                rect = new Rectangle(138, 31, 12, 7);
                break;

            default:
                rect = new Rectangle(170, 91, 12, 21);
                break;
        }
        return rect;
    }
    internal static Rectangle GetFeatureRectangleSmoke()
    {

        Rectangle rect = new Rectangle(106, 69, 15, 18);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleBubblesAndSeaWeed(Random Rnd)
    {
        Rectangle rect = new Rectangle(170, 91, 12, 21);

        switch (Rnd.Next(0, 4))
        {
            case 0:
                rect = new Rectangle(170, 91, 12, 21);
                break;
            case 1:
                rect = new Rectangle(770, 81, 17, 32);
                break;


            default:
                rect = new Rectangle(170, 91, 12, 21);
                break;
        }
        return rect;
    }
    internal static Rectangle GetFeatureRectangleTallGrass(Random Rnd)
    {
        Rectangle rect = new Rectangle(215, 203, 24, 20);

        // r = 0 gives the 24×20 shape 1 time in 3; the other values give the 7-pixel-tall one.
        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(215, 203, 24, 20);
                break;
            case 1:
                rect = new Rectangle(190, 216, 24, 7);
                break;


            default:
                rect = new Rectangle(190, 216, 24, 7);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleMangrove(Random Rnd)
    {
        Rectangle rect = new Rectangle(709, 410, 130, 106);

        // Only r = 1 gives the 116×124 shape; r of 0 or 2 gives 130×106.
        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(709, 410, 130, 106);
                break;
            case 1:
                rect = new Rectangle(728, 517, 116, 124);
                break;

            default:
                rect = new Rectangle(709, 410, 130, 106);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleSkeletons()
    {

        Rectangle rect = new Rectangle(324, 69, 49, 32);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleCoconutTrees(Random Rnd)
    {
        Rectangle rect = new Rectangle(548, 497, 60, 68);

        // Only r = 1 gives the 49×53 shape; the other values give 60×68.
        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(548, 497, 60, 68);
                break;
            case 1:
                rect = new Rectangle(498, 497, 49, 53);
                break;


            default:
                rect = new Rectangle(548, 497, 60, 68);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleSnowFlakes()
    {

        Rectangle rect = new Rectangle(728, 79, 11, 35);

        return rect;
    }

  
    internal static Rectangle GetFeatureRectangleCastleWallAndTrees(Random Rnd)
    {
        Rectangle rect = new Rectangle(846, 617, 87, 112);

        // Six outcomes: 0 and 2 give nearly the same shape (x 846 and 845), 1 and 3 the same one
        // at x 936, and 4 and 5 the one at y 730.
        switch (Rnd.Next(0, 6))
        {
            case 0:
                rect = new Rectangle(846, 617, 87, 112);
                break;
            case 1:
                rect = new Rectangle(936, 617, 87, 112);
                break;
            case 2:
                rect = new Rectangle(845, 617, 87, 112);
                break;

            case 3:
                rect = new Rectangle(936, 617, 87, 112);
                break;


            default:
                rect = new Rectangle(936, 730, 87, 112);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleCastleArchAndVines(Random Rnd)
    {
        Rectangle rect = new Rectangle(549, 730, 126, 120);

        // Next(0, 4): 1 and 2 have their own cases, while 0 and 3 fall to the default at x = 807.
        switch (Rnd.Next(0, 4))
        {
            case 1:
                rect = new Rectangle(549, 730, 126, 120);
                break;
            case 2:
                rect = new Rectangle(678, 730, 126, 120);
                break;

            default:
                rect = new Rectangle(807, 730, 126, 120);
                break;
        }
        return rect;
    }

    internal static Rectangle GetFeatureRectangleCastleWallAndWindows()
    {        
      return  new Rectangle(935, 843, 88, 96);
       
    }

    internal static Rectangle GetFeatureRectangleCastleBalcony()
    {              
    return    new Rectangle(647, 851, 285, 120);
     
    }

    internal static Rectangle GetFeatureBrownTallGrass()
    {        
    return    new Rectangle(532, 868, 112, 13);
       
    }

    internal static Rectangle GetTrainStationStuffRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Four shapes, chosen evenly, ranging from 55×11 to 96×121.
        switch (Rnd.Next(0, 4))
        {
            case 0:
                rect = new Rectangle(646, 977, 127, 47);
                break;
            case 1:
                rect = new Rectangle(934, 940, 55, 11);
                break;

            case 2:
                rect = new Rectangle(101, 807, 87, 75);
                break;
            case 3:
                rect = new Rectangle(4, 761, 96, 121);
                break;


            default:
                rect = new Rectangle(934, 940, 55, 11);
                break;
        }
        return rect;
    }

    internal static Rectangle GetGiantScaryTreesRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 2))
        {
            case 0:
                rect = new Rectangle(957, 114, 142, 103);
                break;
            case 1:
                rect = new Rectangle(1043, 0, 146, 100);
                break;
            default:
                rect = new Rectangle(957, 114, 142, 107);
                break;
        }
        return rect;
    }

    internal static Rectangle GetGraveStonesOnHillRectangle()
    {

        Rectangle rect = new Rectangle(1190, 77, 141, 22);

        return rect;
    }
    internal static Rectangle GetFeatureRectangleWaterfall()
    {
        Rectangle rect = new Rectangle(0, 680, 141, 80);

        return rect;
    }

    internal static Rectangle GetBrokenWoodPiecesRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Four shapes, chosen evenly.
        switch (Rnd.Next(0, 4))
        {
            case 0:
                rect = new Rectangle(555, 626, 50, 17);
                break;
            case 1:
                rect = new Rectangle(525, 740, 21, 20);
                break;
            case 2:
                rect = new Rectangle(484, 761, 61, 24);
                break;

            case 3:
                rect = new Rectangle(484, 786, 63, 25);
                break;

            default:
                rect = new Rectangle(555, 626, 50, 17);
                break;
        }
        return rect;
    }

    internal static Rectangle GetGiantDarkTreesAndStoneLanternsRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // r = 0 gives the 137×96 shape 1 time in 3; r of 1 or 2 give the small 21×29 and 19×29
        // shapes.
        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(1024, 222, 137, 96);
                break;
            case 1:
                rect = new Rectangle(282, 69, 21, 29);
                break;
            case 2:
                rect = new Rectangle(304, 69, 19, 29);
                break;
            default:
                rect = new Rectangle(1024, 222, 137, 96);
                break;
        }
        return rect;
    }

    internal static Rectangle GetBlueLightStatuesRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(133, 761, 17, 40);
                break;
            case 1:
                rect = new Rectangle(151, 761, 17, 39);
                break;
            case 2:
                rect = new Rectangle(169, 761, 18, 37);
                break;
            default:
                rect = new Rectangle(133, 761, 17, 40);
                break;
        }
        return rect;
    }
    internal static Rectangle GetDarkTallPlantsRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(266, 69, 7, 12);
                break;
            case 1:
                rect = new Rectangle(274, 69, 7, 18);
                break;
            case 2:
                rect = new Rectangle(274, 88, 7, 14);
                break;
            default:
                rect = new Rectangle(266, 69, 7, 12);
                break;
        }
        return rect;
    }

    internal static Rectangle GetBlackCrookedFenceRectangle()
    {
        Rectangle rect = new Rectangle(567, 896, 78, 28);
        return rect;
    }

    internal static Rectangle GetPinkTreesRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 2))
        {
            case 0:
                rect = new Rectangle(1024, 319, 103, 84);
                break;
            case 1:
                rect = new Rectangle(1017, 404, 122, 84);
                break;

            default:
                rect = new Rectangle(1017, 404, 122, 84);
                break;
        }
        return rect;
    }
    internal static Rectangle GetGreenCliffRocksRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(1162, 191, 137, 53);
                break;
            case 1:
                rect = new Rectangle(1162, 245, 116, 38);
                break;
            case 2:
                rect = new Rectangle(1162, 284, 117, 21);
                break;

            default:
                rect = new Rectangle(1162, 191, 137, 53);
                break;
        }
        return rect;
    }
    internal static Rectangle GetClarionForestStuffRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Cases 0 to 2 each come up 1 time in 6, while 3, 4 and 5 all fall to the 103×68 default,
        // half the time.
        switch (Rnd.Next(0, 6))
        {
            case 0:
                rect = new Rectangle(1729, 0, 111, 66);
                break;
            case 1:
                rect = new Rectangle(484, 812, 62, 39);
                break;
            case 2:
                rect = new Rectangle(424, 687, 45, 33);
                break;
            default:
                rect = new Rectangle(940, 969, 103, 68);
                break;
        }
        return rect;
    }

    internal static Rectangle GetLoe_CliffsRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        switch (Rnd.Next(0, 3))
        {
            case 0:
                rect = new Rectangle(265, 535, 118, 57);
                break;
            case 1:
                rect = new Rectangle(1140, 392, 132, 66);
                break;
            case 2:
                rect = new Rectangle(1852, 0, 196, 93);
                break;
            default:
                rect = new Rectangle(265, 535, 118, 57);
                break;
        }
        return rect;
    }
    internal static Rectangle GetLoe_SwampRectangle(Random Rnd)
    {
        Rectangle rect = new Rectangle(0, 0, 1, 1);

        // Six equal cases: three large shapes about 155 wide and three small ones under 40 wide.
        switch (Rnd.Next(0, 6))
        {
            case 0:
                rect = new Rectangle(1884, 166, 164, 114);
                break;
            case 1:
                rect = new Rectangle(1894, 281, 154, 120);
                break;
            case 2:
                rect = new Rectangle(1892, 402, 156, 118);
                break;
            case 3:
                rect = new Rectangle(232, 69, 33, 12);
                break;
            case 4:
                rect = new Rectangle(249, 82, 24, 8);
                break;
            case 5:
                rect = new Rectangle(194, 69, 37, 15);
                break;
            default:
                rect = new Rectangle(232, 69, 33, 12);
                break;
        }
        return rect;
    }

    internal static Rectangle GetForgeRocksRectangle()
    {
        Rectangle rect = new Rectangle(316, 1025, 270, 33);
        return rect;
    }


    /// <summary>
    /// Precedence for the floor type: daily, then event realm, then random theme, then the zone
    /// table.
    /// </summary>
    private void SetDungeonFloorType(Random Rnd)
    {
        // With None, getFloorTileRectangle keeps its default floor strip.
        dungeonfloortype = DungeonFloorType.None;

        if (DailyDungeon.DailyDungeonActive)
        {
            dungeonfloortype = DailyDungeonStringConverter.dungeonFloorType;
            return;
        }

        if (GameFlags.InNetherRealmLegendOfEvil)
        {
            PixelDice.EventDungeons.EventDungeinEnvironment.SetUpDungeonGraphics(ref dungeonfeaturetype, ref dungeonwalltype, ref dungeonfloortype, ref dungeonfarbackgroundtype, ref CurrentlyActive_skyfeaturetype);
            return;
        }

        if (dungeaontheme == DungeonTheme.Random)
        {
            dungeonfloortype = randomdungeon_combinationmaker.FloorType;
        }
        else
        {
            SetUpDungeonFloorTypeFromActiveWorldZone();
        }
    }


    /// <summary>
    /// Returns this floor column's tile and sets the column stride for the whole floor row. The
    /// stride counts 8-pixel cells, so a value of 4 spaces 32-pixel tiles four cells apart.
    /// </summary>
    private Rectangle getFloorTileRectangle(Random Rnd,DungeonPiece dungeonpiece)
    {
        // Reset before the type check, so a type without its own stride gets 2, which matches a
        // 16-pixel tile.
        FloorTileWidthInMultiplesOf8 = 2;
        GroundLayerAnimated = false;

        int AnimationKey = 0;

        Vector2 AnimationXYspeed = Vector2.Zero;

        // Replaces the wall colour given to this cell earlier in the grid loop.
        SetColourForPiece(dungeonpiece, GetColourForFloorPieceFromActiveWorldZone());        



        // The default is a random 16×8 tile from the base floor strip, used when no floor type
        // matches.
        int r = Rnd.Next(0, 8);

        // The random draw for this default happens for every floor tile, so Rnd advances once more
        // per tile whatever the type.
        Rectangle drect = new Rectangle(16 * r, 3 * 8, 16, 8);

        if (dungeonfloortype == DungeonFloorType.Dirt)
        {
            drect = GetFloorRect_Dirt();
        }
        else
        if (dungeonfloortype == DungeonFloorType.LargeTiles)
        {
            drect = GetFloorRect_Largetiles();
        }
        else

        if (dungeonfloortype == DungeonFloorType.WoodenSlats)
        {
            drect = GetFloorRect_WoodenSlats();
        }
        else if (dungeonfloortype == DungeonFloorType.ArchwayBases)
        {
            // Wider tiles need a matching stride. For example, 32-pixel archway bases use a stride
            // of 4, and 64-pixel lava uses 8, so each tile fills the nulled cells after it.
            FloorTileWidthInMultiplesOf8 = 2 * 2;
            drect = GetFloorRect_ArchwayBases();
        }
        else if (dungeonfloortype == DungeonFloorType.SoilAndBoulders)
        {
            FloorTileWidthInMultiplesOf8 = 2 * 2;
            drect = GetFloorRect_SoildAndBoulders();
        }
        else if (dungeonfloortype == DungeonFloorType.Sand)
        {
            // A stride of 1 draws a 16-pixel sand tile in every 8-pixel column, so each overlaps
            // half of the next.
            FloorTileWidthInMultiplesOf8 = 1;
            drect = GetFloorRect_Sand();
        }
        else if (dungeonfloortype == DungeonFloorType.UndergroundPipes)
        {
            // The only floor type here with animation: key 4 at speed 0.2 on both axes.
            GroundLayerAnimated = true;
            drect = GetFloorRect_UndergroundPipes(); 
            AnimationKey = 4;
            dungeonpiece.Animated = true;
            AnimationXYspeed.X = 0.2f;
            AnimationXYspeed.Y = 0.2f;
        }
        else if (dungeonfloortype == DungeonFloorType.JungleFloor)
        {
            drect = GetFloorRect_JungleFloor();
        }
        else if (dungeonfloortype == DungeonFloorType.WaterBelow)
        {
            FloorTileWidthInMultiplesOf8 = 2 * 2;
            drect = GetFloorRect_WaterBelow();
        }
        else
        if (dungeonfloortype == DungeonFloorType.Lava)
        {
            // 64-pixel tiles every 8 columns, which is 64 pixels, so they sit edge to edge.
            FloorTileWidthInMultiplesOf8 = 4 * 2;
            drect = GetFloorRect_Lava();
        }
        else
        if (dungeonfloortype == DungeonFloorType.Riverside)
        {
            // 48-pixel tiles every 6 columns, so they sit 48 pixels apart.
            FloorTileWidthInMultiplesOf8 = 6;
            drect = GetFloorRect_Riverside();
        }
        else
        if (dungeonfloortype == DungeonFloorType.FrozenLake)
        {
            drect = GetFloorRect_FrozenLake();
        }
        else
        if (dungeonfloortype == DungeonFloorType.GreySand)
        {
            drect = GetFloorRect_GreySand();
        }
        else
        if (dungeonfloortype == DungeonFloorType.TrainTracks)
        {
            // 96-pixel tiles every 12 columns.
            FloorTileWidthInMultiplesOf8 = 12;
            drect = GetFloorRect_TrainTracks();
        }

        else
        if (dungeonfloortype == DungeonFloorType.WaterfallGround)
        {

            // 80-pixel tiles every 10 columns.
            FloorTileWidthInMultiplesOf8 = 10;
            
            drect = GetFloorRect_WaterfallGround();
        }
        else if (dungeonfloortype == DungeonFloorType.YellowishGreenDirt)
        {

            drect = GetFloorRect_YellowishGreenDirt();

        }
        else if (dungeonfloortype == DungeonFloorType.DarkBlueDirt)
        {
            
            drect = GetFloorRect_DarkBlueDirt();

        }
        




        if (GroundLayerAnimated)
        {
            dungeonpiece.SetUpAnimation(drect, AnimationKey, true, AnimationXYspeed.X, AnimationXYspeed.Y, Rnd);
            dungeonpiece.Animated = true;
        }
        return drect;
    }

    internal static Rectangle GetFloorRect_Dirt()
    {
        // Four 16×16 tiles from x = 248.
        int r = Game1.Rnd.Next(0, 4);
        Rectangle drect = new Rectangle(248 + 16 * r, 24, 16, 16);
        return drect;
    }
    internal static Rectangle GetFloorRect_Largetiles()
    {
        // The same eight 16×8 rectangles as the default strip in getFloorTileRectangle.
        int r = Game1.Rnd.Next(0, 8);
        Rectangle drect = new Rectangle(0 + 16 * r, 24, 16, 8);
        return drect;
    }

    internal static Rectangle GetFloorRect_WoodenSlats()
    {
        // Five 16×8 tiles from x = 848.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle drect = new Rectangle(848 + 16 * r, 16, 16, 8);
        return drect;
    }

    internal static Rectangle GetFloorRect_ArchwayBases()
    {
        // Five 32×16 tiles from x = 456.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle drect = new Rectangle(456 + 32 * r, 24, 32, 16);
        return drect;
    }

    internal static Rectangle GetFloorRect_SoildAndBoulders()
    {
        // Three 32×16 tiles from x = 620.
        int r = Game1.Rnd.Next(0, 3);
        Rectangle drect = new Rectangle(620 + 32 * r, 24, 32, 16);
        return drect;
    }

    internal static Rectangle GetFloorRect_Sand()
    {
        // Five 16×20 tiles from x = 268.
        int r = Game1.Rnd.Next(0, 5);
        Rectangle drect = new Rectangle(268 + 16 * r, 0, 16, 20);
        return drect;
    }

    internal static Rectangle GetFloorRect_BlueMarble()
    {
        int r = Game1.Rnd.Next(0, 6);
        Rectangle drect = new Rectangle(912 + 16 * r, 597, 16, 20);
        return drect;
    }

    internal static Rectangle GetFloorRect_UndergroundPipes()
    {
        // Four 16×16 tiles stacked vertically at x = 663.
        int r = Game1.Rnd.Next(0, 4);
        Rectangle drect = new Rectangle(663, 41 + 16 * r, 16, 16);
        return drect;
    }

    internal static Rectangle GetFloorRect_JungleFloor()
    {
        int r = Game1.Rnd.Next(0, 4);
        Rectangle drect = new Rectangle(601 + 16 * r, 3, 16, 16);
        return drect;
    }
    internal static Rectangle GetFloorRect_WaterBelow()
    {

        int r = Game1.Rnd.Next(0, 2);
        // Two 32×16 tiles side by side.
        Rectangle drect = new Rectangle(668 + 32 * r, 3, 32, 16);

        return drect;
    }
    internal static Rectangle GetFloorRect_Lava()
    {

        Rectangle drect = new Rectangle(734, 1, 64, 16);

        return drect;
    }

    internal static Rectangle GetFloorRect_Riverside()
    {
        int r = Game1.Rnd.Next(0, 2);
        // Two 48×20 tiles side by side.
        Rectangle drect = new Rectangle(455 + 48 * r, 3, 48, 20);
        return drect;
    }

    internal static Rectangle GetFloorRect_FrozenLake()
    {
        int r = Game1.Rnd.Next(0, 7);
        // Seven 16×16 tiles from x = 717.
        Rectangle drect = new Rectangle(717 + 16 * r, 20, 16, 16);
        return drect;
    }

    internal static Rectangle GetFloorRect_GreySand()
    {

        // One fixed 96×16 strip at y = 851.
        Rectangle drect = new Rectangle(550, 837+14, 96, 16);

        return drect;
    }

    internal static Rectangle GetFloorRect_TrainTracks()
    {
        int r = Game1.Rnd.Next(0, 3);
        // Three 96×16 tiles side by side.
        Rectangle drect = new Rectangle(315 + 96 * r, 1008, 96, 16);
        return drect;
    }

    internal static Rectangle GetFloorRect_WaterfallGround()
    {  
        Rectangle drect = new Rectangle(936, 952, 80, 16);
        return drect;
    }    

    internal  static Rectangle GetFloorRect_YellowishGreenDirt()
    {
        int r = Game1.Rnd.Next(0, 4);
        // Four 16×16 tiles from x = 603.
        Rectangle drect = new Rectangle(603 + 16 * r, 585, 16, 16);
        return drect;
    }

    internal static Rectangle GetFloorRect_DarkBlueDirt()
    {
        int r = Game1.Rnd.Next(0, 4);
        // Four 16×16 tiles from x = 543.
        Rectangle drect = new Rectangle(543 + 16 * r, 566, 16, 16);
        return drect;
    }


    /// <summary>
    /// Resets the three scroll speeds, then moves wall-bound features to the wall speed and shrines
    /// to the floor speed, so they appear attached to that layer.
    /// </summary>
    public void SetUpScrollingDungeonSpeeds()
    {
         // Resets the speeds to 50, 85 and 120, so a previous override does not stay.
         SetScrollSpeedMultiplier(1);

        if (dungeonfeaturetype == DungeonFeatureType.MetalGrating || 
            dungeonfeaturetype == DungeonFeatureType.SewageOutflow ||
            dungeonfeaturetype == DungeonFeatureType.FlamingTorches ||
             dungeonfeaturetype == DungeonFeatureType.SewageOutflowAndMetalgrating ||
              dungeonfeaturetype == DungeonFeatureType.Waterfall)
        {
            // These features move with the wall rows at 50 pixels per second.
            FeatureSpeed = FarSpeed;
        }

        if (dungeonfeaturetype == DungeonFeatureType.Shrine)
        {
            // Shrines move with the floor at 120 pixels per second.
            FeatureSpeed = FrontSpeed;
        }
    }

    /// <summary>
    /// The base speeds are 50 (wall), 85 (features) and 120 (floor), in pixels per second, times
    /// the multiplier. The floor speed is static and shared between instances.
    /// </summary>
    public void SetScrollSpeedMultiplier(float Mult)
    {
        // Example: a multiplier of 2 gives 100, 170 and 240.
        FarSpeed = 50 * Mult;
        FeatureSpeed = 85 * Mult;
        FrontSpeed = 120 * Mult;
    }

    /// <summary>
    /// Moves each layer left at its own speed for parallax. Anything fully past the left edge jumps
    /// right by one span, so the strip loops without allocating anything.
    /// </summary>
    public void UpdateScrollingDungeon(float DeltaTime)
    {
        // Every cell moves, including hidden ones, so hidden cells keep their place in the
        // pattern.
        for (int w = 0; w < DungeonWidth; w++)
        {
            for (int h = 0; h < DungeonHeight; h++)
            {
                if (h == 0)
                {
                    // The floor row moves at the front speed and the wall rows at the slower far
                    // speed.
                    DungeonMapPieces[w, h].vLocation.X -= FrontSpeed * DeltaTime;
                }
                else
                {
                    DungeonMapPieces[w, h].vLocation.X -= FarSpeed * DeltaTime;
                }

                DungeonMapPieces[w, h].UpdateColours(DeltaTime);

                // A tile wraps once its right edge passes x = 0. It jumps by 50 × 8 × scale, which
                // is 400 pixels at a scale of 1.
                if (DungeonMapPieces[w, h].vLocation.X + (DungeonMapPieces[w, h].DrawRect.Width * DungeonMapPieces[w, h].scale) < 0)
                {
                    DungeonMapPieces[w, h].vLocation.X += ScrollingDungeonNumberOfTilesInArrayWidth * 8 * DungeonMapPieces[w, h].scale;
                }
            }
        }

        for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
        {
            if (!DungeonMapFeaturesMidLayer[i].NullPiece)
            {
                // Hidden features do not move, unlike hidden tiles.
                DungeonMapFeaturesMidLayer[i].vLocation.X -= FeatureSpeed * DeltaTime;

                // Example: a 20-wide feature at scale 2 and x = -41 has its right edge at -1, so
                // it wraps to -41 + 4800 = 4759.
                if (DungeonMapFeaturesMidLayer[i].vLocation.X + (DungeonMapFeaturesMidLayer[i].DrawRect.Width * DungeonMapFeaturesMidLayer[i].scale) < 0)
                {
                    // Features wrap over a span six times wider (2400 × scale), the same span the
                    // constructor used to cut off the pool.
                    DungeonMapFeaturesMidLayer[i].vLocation.X += ScrollingDungeonNumberOfTilesInArrayWidth * 8 * DungeonMapFeaturesMidLayer[i].scale * 6;
                }

                if (DungeonMapFeaturesMidLayer[i].Animated)
                {
                    // Only features marked Animated are updated here. UpdateDungeonElements
                    // instead updates the whole pool when the layer flag is set.
                    DungeonMapFeaturesMidLayer[i].UpdateDungeonPiece(DeltaTime);
                }
            }
        }
    }

    /// <summary>
    /// Shifts the tiles, the bottom layer and every feature by the same offset. Null grid cells are
    /// skipped. Null features are still moved, so their positions stay consistent if they are ever
    /// shown.
    /// </summary>
    public void MoveDungeon(Vector2 Offset)
    {
        // The sky and the far backdrop are not moved here; only the tiles, the bottom strip and
        // the features are.
        for (int w = 0; w < DungeonWidth; w++)
        {
            for (int h = 0; h < DungeonHeight; h++)
            {
                if (!DungeonMapPieces[w, h].NullPiece)
                {
                    DungeonMapPieces[w, h].vLocation += Offset;

                }
            }
        }

        if (DungeonFeatures_BottomActive)
        {
            for (int i = 0; i < DungeonMapFeatures_BottomLayer.Length; i++)
            {
                // The bottom strip has no hidden pieces, so every piece is moved.
                DungeonMapFeatures_BottomLayer[i].vLocation += Offset;

            }
        }

        for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
        {
            DungeonMapFeaturesMidLayer[i].vLocation += Offset;

        }
    }

    /// <summary>
    /// Scrolling scenes draw in screen space with Draw instead of WorldOffsetDraw. There is no far
    /// backdrop and no grass-in-front pass.
    /// </summary>
    public void DrawScrollingDungeon(SpriteBatch pointspritebatch, Texture2D DungeonTiles)
    {
        // Same order as DrawDungeon: sky, back features, tiles, bottom strip, front features.
        if (SkyActive)
        {
            skybackground.DrawSky(DungeonTiles, pointspritebatch, SkyColour_Base, CurrentlyActive_skyfeaturetype);
        }

        if (DrawFeatureLayerAtBack)
        {
            DrawScrollingDungeonFeatureLayer(pointspritebatch, DungeonTiles);
        }

        for (int w = 0; w < DungeonWidth; w++)
        {
            for (int h = 0; h < DungeonHeight; h++)
            {
                if (!DungeonMapPieces[w, h].NullPiece)
                {
                    // Draw uses the stored position, which UpdateScrollingDungeon moves directly.
                    DungeonMapPieces[w, h].Draw(pointspritebatch, DungeonTiles);
                }
            }
        }

        if (DungeonFeatures_BottomActive)
        {
            for (int i = 0; i < DungeonMapFeatures_BottomLayer.Length; i++)
            {
                DungeonMapFeatures_BottomLayer[i].Draw(pointspritebatch, DungeonTiles);
            }
        }


        if (!DrawFeatureLayerAtBack)
        {
            DrawScrollingDungeonFeatureLayer(pointspritebatch, DungeonTiles);
        }
    }

    private void DrawScrollingDungeonFeatureLayer(SpriteBatch pointspritebatch, Texture2D DungeonTiles)
    {
        if (DrawFeatureShadow)
        {
            for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
            {
                // Features starting beyond the right screen edge are skipped, because most of the
                // 2400-pixel span is off screen at any time.
                if (!DungeonMapFeaturesMidLayer[i].NullPiece && DungeonMapFeaturesMidLayer[i].vLocation.X < Game1.ReferenceScreenRes.X)
                {
                    DungeonMapFeaturesMidLayer[i].Draw(pointspritebatch, DungeonTiles, DungeonMapFeaturesMidLayer[i].vLocation + new Vector2(56, 0), DungeonMapFeaturesMidLayer[i].scale, 0, true, DungeonMapFeaturesMidLayer[i].DrawRect, .5f, Color.Black);
                }
            }
        }

        for (int i = 0; i < DungeonMapFeaturesMidLayer.Length; i++)
        {
            if (!DungeonMapFeaturesMidLayer[i].NullPiece && DungeonMapFeaturesMidLayer[i].vLocation.X < Game1.ReferenceScreenRes.X)
            {
                DungeonMapFeaturesMidLayer[i].Draw(pointspritebatch, DungeonTiles);
            }
        }
    }

    /// <summary>
    /// Copies the floor type from the current zone's level table. A zone outside the five leaves
    /// the None the caller set.
    /// </summary>
    private void SetUpDungeonFloorTypeFromActiveWorldZone()
    {
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
        {
            dungeonfloortype = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].dungeonfloortype;
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
            {
                dungeonfloortype = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfloortype;
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                {
                    dungeonfloortype = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfloortype;
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                    {
                        dungeonfloortype = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfloortype;
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                        {
                            dungeonfloortype = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfloortype;
                        }
    }

    /// <summary>
    /// Same lookup for the backdrop type. NearbyVillage is indexed by the raw level number, and the
    /// other zones by level minus the area modifier.
    /// </summary>
    private void SetUpDungeonFarBackGroundTypeFromACtiveWorldZone()
    {
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
        {
            dungeonfarbackgroundtype = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].farbackgroundtype;
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
            {
                dungeonfarbackgroundtype = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].farbackgroundtype;
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                {
                    dungeonfarbackgroundtype = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].farbackgroundtype;
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                    {
                        dungeonfarbackgroundtype = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].farbackgroundtype;
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                        {
                            dungeonfarbackgroundtype = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].farbackgroundtype;
                        }
    }

    /// <summary>
    /// Same lookup for the wall type; an unlisted zone leaves the caller's None.
    /// </summary>
    private void SetUpDungeonWallTypeFromActiveWorldZone()
    {
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
        {
            dungeonwalltype = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].dungeonwalltype;
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
            {
                dungeonwalltype = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonwalltype;
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                {
                    dungeonwalltype = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonwalltype;
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                    {
                        dungeonwalltype = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonwalltype;
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                        {
                            dungeonwalltype = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonwalltype;
                        }
    }

    /// <summary>
    /// Same lookup for the feature type; an unlisted zone leaves the caller's None.
    /// </summary>
    private void SetUpDungeonFeatureTypeForActiveWorldZone()
    {
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
        {
            dungeonfeaturetype = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].dungeonfeaturetype;
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
            {
                dungeonfeaturetype = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfeaturetype;
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                {
                    dungeonfeaturetype = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfeaturetype;
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                    {
                        dungeonfeaturetype = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfeaturetype;
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                        {
                            dungeonfeaturetype = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].dungeonfeaturetype;
                        }
    }

    /// <summary>
    /// Reads the top and bottom sky colours for the zone. Daily and event modes then overwrite
    /// them. The sky turns on only when the top colour is not black, so a black top colour means no
    /// sky.
    /// </summary>
    private void SetUpDungeonSkyTypeFromActiveWorldZone()
    {
        // Both colours start black, so an unlisted zone leaves the sky off unless daily or event
        // mode supplies a colour.
        Vector3 clr = Vector3.Zero;
        Vector3 clrBottom = Vector3.Zero;

        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
        {
            clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].SkyClr);
            clrBottom = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].SkyClrBottom);
        }
        else
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
        {            
            clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClr);
            clrBottom = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClrBottom);
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
            {
                clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClr);
                clrBottom = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClrBottom);
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                {
                    clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClr);
                    clrBottom = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClrBottom);
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                    {
                        clr =BasicFunctions.ConvertXNAColourToVector3( Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClr);
                        clrBottom = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].SkyClrBottom);
                    }

        if (DailyDungeon.DailyDungeonActive)
        {
            // Daily colours are stored as colour indices and converted here.
            ColourConverter.GetColourToVector3FromIndex(DailyDungeonStringConverter.SkyColour, out clr);
            ColourConverter.GetColourToVector3FromIndex(DailyDungeonStringConverter.SkyColourBase, out clrBottom);
        }
        else if (GameFlags.InNetherRealmLegendOfEvil)
        {
            // The event returns the top colour and fills the bottom colour through the out
            // parameter.
            clr = PixelDice.EventDungeons.EventDungeinEnvironment.GetSkyColour(out clrBottom);

           
        }
        if (clr != Vector3.Zero)
        {
            SkyActive = true;
            SkyColour = clr;
            SkyColour_Base = clrBottom;
            // The sky feature is looked up only when the sky is active.
            SetSkyFeatureType();
        }
    }

    /// <summary>
    /// Reads the sky feature for the zone level. It does not check daily or event mode, and an
    /// unlisted zone leaves the previous value.
    /// </summary>
    public void SetSkyFeatureType()
    {
        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
        {
            CurrentlyActive_skyfeaturetype = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].skyfeaturetype;
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
            {
                CurrentlyActive_skyfeaturetype = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].skyfeaturetype;
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                {
                    CurrentlyActive_skyfeaturetype = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].skyfeaturetype;
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                    {
                        CurrentlyActive_skyfeaturetype = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].skyfeaturetype;
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                        {
                            CurrentlyActive_skyfeaturetype = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].skyfeaturetype;
                        }
    }

    /// <summary>
    /// Colour precedence: daily colour index, then event colour, then the random combination's
    /// colour index, then the zone table. Any other zone gives black.
    /// </summary>
    private Vector3 GetColourForWallPieceFromActiveWorldZone()
    {
        Vector3 clr = Vector3.Zero;

        if (DailyDungeon.DailyDungeonActive)
        {
            ColourConverter.GetColourToVector3FromIndex(DailyDungeonStringConverter.DungeonColour, out clr);
        }
        else if (GameFlags.InNetherRealmLegendOfEvil)
        {
            clr = PixelDice.EventDungeons.EventDungeinEnvironment.GetWallColour();
        }
        else
        if (dungeaontheme == DungeonTheme.Random)
        {
            // The random combination stores a colour index, which is converted here.
            ColourConverter.GetColourToVector3FromIndex((int)(randomdungeon_combinationmaker.WallClr), out clr);

        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].WallClr);
            }
            else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
            {
                clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].WallClr);
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                {
                    clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].WallClr);
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                    {
                        clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].WallClr);
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                        {
                            clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].WallClr);
                        }
        return clr;
    }

    /// <summary>
    /// Same precedence as the wall colour, reading the floor colour from each source.
    /// </summary>
    private Vector3 GetColourForFloorPieceFromActiveWorldZone()
    {
        Vector3 clr = Vector3.Zero;

        if (DailyDungeon.DailyDungeonActive)
        {
            ColourConverter.GetColourToVector3FromIndex(DailyDungeonStringConverter.DungeonColour, out clr);
        }
        else if (GameFlags.InNetherRealmLegendOfEvil)
        {
            clr = PixelDice.EventDungeons.EventDungeinEnvironment.GetFloorColour();
        }
        else
        if (dungeaontheme == DungeonTheme.Random)
        {
            ColourConverter.GetColourToVector3FromIndex((int)(randomdungeon_combinationmaker.FloorClr), out clr);
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].FloorClr);
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
                {
                    clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FloorClr);
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                    {
                        clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FloorClr);
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                        {
                            clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FloorClr);
                        }
                        else
                            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                            {
                                clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FloorClr);
                            }
        return clr;
    }

    /// <summary>
    /// Same precedence again, reading the feature colour from each source.
    /// </summary>
    private Vector3 GetColourForFeatureFromActiveWorldZone()
    {
        Vector3 clr = Vector3.Zero;

        if (DailyDungeon.DailyDungeonActive)
        {
            ColourConverter.GetColourToVector3FromIndex(DailyDungeonStringConverter.DungeonColour, out clr);
        }
        else if (GameFlags.InNetherRealmLegendOfEvil)
        {
            clr = PixelDice.EventDungeons.EventDungeinEnvironment.GetFeatureColour();
        }
        else
        if (dungeaontheme == DungeonTheme.Random)
        {
            ColourConverter.GetColourToVector3FromIndex((int)(randomdungeon_combinationmaker.FeatureClr), out clr);
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].FeatureClr);
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
                {
                    clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureClr);
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                    {
                        clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureClr);
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                        {
                            clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureClr);
                        }
                        else
                            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                            {
                                clr = BasicFunctions.ConvertXNAColourToVector3(Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureClr);
                            }
        return clr;
    }

    /// <summary>
    /// Daily and random themes always return false. Zone levels use the table's
    /// FeatureDrawsBehindWall value.
    /// </summary>
    private bool GetDrawOriginSetToBottomForACtiveWorldZone()
    {
        // Defaults to false, so an unlisted zone also leaves the bottom anchor off.
        bool DoesDrawOriginExistAtBottom = false;

        if (DailyDungeon.DailyDungeonActive)
        {
            DoesDrawOriginExistAtBottom = false;
        }
        else  if (dungeaontheme == DungeonTheme.Random)
        {
            DoesDrawOriginExistAtBottom = false;
        }
        else
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                // The table's FeatureDrawsBehindWall value becomes the default bottom anchor that
                // getFeatureRectangle starts from.
                DoesDrawOriginExistAtBottom = Game1.DungeonDataArray_NearbyVillage[Game1.ActiveevelNow].FeatureDrawsBehindWall;
            }
            else
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
                {
                    DoesDrawOriginExistAtBottom = Game1.DungeonDataArray_ValleyOfTombs[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureDrawsBehindWall;
                }
                else
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire)
                    {
                        DoesDrawOriginExistAtBottom = Game1.DungeonDataArray_CavesofHotFire[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureDrawsBehindWall;
                    }
                    else
                        if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees)
                        {
                            DoesDrawOriginExistAtBottom = Game1.DungeonDataArray_ForestOfTrees[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureDrawsBehindWall;
                        }
                        else
                            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake)
                            {
                                DoesDrawOriginExistAtBottom = Game1.DungeonDataArray_Lake[Game1.ActiveevelNow - Game1.ActiveLevelAreaModifier].FeatureDrawsBehindWall;
                            }
        return DoesDrawOriginExistAtBottom;
    }
}
}
