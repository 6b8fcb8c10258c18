/*
 * Splits a GameObject's draw rectangle into a grid of tiles no larger than PieceSize. Each tile is
 * its own GameObject with the source's scale, and its origin is offset so that together the tiles
 * draw where the source did. Explode gives each tile a BounceController with random velocities and
 * a floor adjusted per tile row. Each update adds each bouncer's displacement into Locations,
 * optionally after a delay. Draw adds those displacements to the tile positions. Before Explode,
 * the tiles draw unmoved. The intended order is: construct, optionally set colours or a delay,
 * Explode once, then update and draw each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace SEngine.Particles
{
    public class ExplodingGameObject
    {
        /// <summary>
        /// pieces, bouncers, Locations and TempLocations are parallel: index i refers to the same
        /// tile in each.
        /// </summary>
        public List<GameObject> pieces;
        BounceController[] bouncers;
        /// <summary>
        /// Displacement of each tile since Explode, accumulated from its bouncer; entries start at
        /// zero.
        /// </summary>
        Vector2[] Locations;
        bool IsBlowingUp = false;
        /// <summary>
        /// Time left before the bouncers start moving, counted down by the update.
        /// </summary>
        float Delay = 0;

        /// <summary>
        /// Per-tile Y shift added to the floor level given to Explode.
        /// </summary>
        List<Vector2> TempLocations; 

        bool WillWorldOffsetDraw;

        /// <summary>
        /// X is -1 when the source is flipped; this is applied only in the world-offset draw path.
        /// </summary>
        Vector2 VSCale;
        bool ForceFixWorldOffset;
        public Texture2D DrawWIthThis;
        //PieceSize Will be the maximum size but it will not be a square
        public ExplodingGameObject(GameObject gameobjecttodestroy,int PieceSize,bool _WillWorldOffsetDraw = false, bool IsXFlipped = false, bool _ForceFixWorldOffset = false)
        {
            ForceFixWorldOffset = _ForceFixWorldOffset;
            WillWorldOffsetDraw = _WillWorldOffsetDraw;
            pieces = new List<GameObject>();
            bool IsCompletelyDone = false;
            int ypos = 0;
            int ProcessedHeight = 0;
            TempLocations = new List<Vector2>();
            VSCale = Vector2.One;
            if (IsXFlipped)
            {
                VSCale.X *= -1;
            }
            float HeightPositionMultiplier = 1;

            if (WillWorldOffsetDraw)
            {
                HeightPositionMultiplier = -1;
            }

            while (IsCompletelyDone == false)
            {
                // Columns step by PieceSize, and the last one is trimmed to fit. Example: width 20
                // with PieceSize 8 gives tiles at 0, 8 and 16, and the last has width 8 - 4 = 4.
                for (int xPos = 0; xPos < gameobjecttodestroy.DrawRect.Width; xPos += PieceSize)
                {
                    //this is where the width needs to be less
                    int ProccessedWIdth = 0;
                    if (xPos + PieceSize > gameobjecttodestroy.DrawRect.Width)
                    {
                        ProccessedWIdth = (xPos + PieceSize) - gameobjecttodestroy.DrawRect.Width;
                    }

                    GameObject temp = new GameObject();
                    temp.DrawRect = new Rectangle(gameobjecttodestroy.DrawRect.X + xPos, gameobjecttodestroy.DrawRect.Y + ypos, PieceSize - ProccessedWIdth, PieceSize - ProcessedHeight);
                    temp.scale = gameobjecttodestroy.scale;
                    // Negating the tile's offset within the source and adding the source's own
                    // origin lets every tile be drawn from the same position as the whole object
                    // while it appears at its own place inside it.
                    temp.DrawOrigin = new Vector2(-xPos, -ypos);
                    temp.DrawOrigin += gameobjecttodestroy.DrawOrigin;

                    pieces.Add(temp);
                    
                    if (ForceFixWorldOffset)
                    {
                        TempLocations.Add(Vector2.Zero);
                    }
                    else
                    {
                        // Example: a row at ypos 16 with scale 2 stores -32, or +32 in
                        // world-offset mode where Y is inverted; this shifts each row's floor by
                        // its height within the source.
                        TempLocations.Add(new Vector2(0, -ypos * gameobjecttodestroy.scale * HeightPositionMultiplier));

                    }

                    if (IsXFlipped)
                    {
                        temp.FlipRender = true;
                    }

                    if (ForceFixWorldOffset)
                    {
                        // Which screen ratio is used depends on orientation; it converts the
                        // scaled origin offset into a location shift.
                        float ScaleYMult = Sengine.ScreenRatioUpwardsMultiplier.Y;
                        if(!Orientation.IsLandscape)
                        {
                            ScaleYMult = Sengine.ScreenRationReductionMultiplier.Y;
                        }
                        // The location moves by the tile's origin offset, and then the origin
                        // becomes the tile's bottom edge with a matching move back. Example:
                        // origin Y -8, height 8, scale 1, ratio 1 gives vLocation.Y = 16.
                        temp.vLocation.Y -= (temp.DrawOrigin.Y) * temp.scale * ScaleYMult;

                        temp.DrawOrigin.Y = 0;
                        temp.DrawOrigin.Y += temp.DrawRect.Height;
                        temp.vLocation.Y += temp.DrawRect.Height * temp.scale * ScaleYMult;
                    }
                }

                ypos += PieceSize;

                // Rows continue while ypos is within the height, and the last row is trimmed.
                // Example: height 20 with PieceSize 8 gives rows at 0, 8 and 16 with heights 8, 8
                // and 4.
                if (ypos > gameobjecttodestroy.DrawRect.Height)
                {
                    IsCompletelyDone = true;
                }
                else
                {
                    if (ypos + PieceSize > gameobjecttodestroy.DrawRect.Height)
                    {
                        ProcessedHeight = (ypos + PieceSize) - gameobjecttodestroy.DrawRect.Height;
                    }
                }
            }
        }

        public void SetDelay(float _Delay)
        {
            Delay = _Delay;
        }

        /// <summary>
        /// Forwards the setting to every tile; the tile colours change only while the update is
        /// told to update them.
        /// </summary>
        public void SetColourDelay(float _Delay)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                pieces[i].SetColourDelay(_Delay);
            }
        }

        public void SetAllColours(Vector3 NewColour)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                pieces[i].SetAllColours(NewColour);
            }
        }

        public void SetAlpha(bool AlphaTargetOnly,float blendTime, float CurrentAlpha, float AlphaTarget)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                pieces[i].SetAlpha(AlphaTargetOnly, blendTime, CurrentAlpha, AlphaTarget);
            }
        }

        /// <summary>
        /// Only the first call does anything, because IsBlowingUp stays set and there is no path
        /// that clears it. Horizontal and start vertical velocities are drawn per tile from the
        /// shared Game1.Rnd. The default vertical range of -700 to 150 sends most tiles toward
        /// smaller Y.
        /// </summary>
        public void Explode(Vector2 StartPosition, float _GroundY = 0, float _HorizontalDirectionMin = -300, float HorizontalDirectionMax = 300,
            float _VerticalMultiplierOnBouce = 0.3f, float _HorizontalMultiplierOnBouce = 0.5f, float ForceStartingVelocityMax = 150, float ForceStartingVelocityMin = -700, float _Gravity = 1300, int _MaxBounces = 5,
            bool UseStaticParticlesIfColliderExists = true)
        {
            if (!IsBlowingUp)
            {
                Locations = new Vector2[pieces.Count];
                IsBlowingUp = true;
                bouncers = new BounceController[pieces.Count];
                for (int i = 0; i < bouncers.Length; i++)
                {
                    // The bouncer starts at the real position, so its floor test and any collider
                    // lookup by X use the same coordinates as the floor level. Only its
                    // displacement is used afterwards.
                    Vector2 ExtraOffset = StartPosition;
                    if (ForceFixWorldOffset)
                    {
                        // This moves the tile's location permanently, which is why the single-call
                        // guard matters.
                        pieces[i].vLocation += StartPosition;
                        // The location was already moved by StartPosition, so it already holds
                        // StartPosition plus the tile's fixed offset.
                        ExtraOffset = pieces[i].vLocation;
                    }
                    // Each tile gets its own floor: the given ground plus its row shift from
                    // TempLocations.
                    bouncers[i] = new BounceController(ExtraOffset, MathStuff.getRandomFloat(_HorizontalDirectionMin, HorizontalDirectionMax, Game1.Rnd), _GroundY + TempLocations[i].Y, _VerticalMultiplierOnBouce, _HorizontalMultiplierOnBouce,
                        MathStuff.getRandomFloat(ForceStartingVelocityMin, ForceStartingVelocityMax, Game1.Rnd), _Gravity, _MaxBounces);
                    if(UseStaticParticlesIfColliderExists && BounceController.simpleparticlecollider != null)
                    {
                        bouncers[i].UseStaticParticles_IfolliderNotNull = true;
                    }

                    // Inverted Y makes gravity pull toward smaller Y, to match world-offset
                    // drawing.
                    if(WillWorldOffsetDraw)
                    {
                        bouncers[i].InvertYForWorldOffset(); 
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing before Explode. Movement starts on the update after Delay drops to 0 or
        /// below. Colours use their own delta, and they change only when UpdateColours is true and
        /// the delay has passed.
        /// </summary>
        public void UpdateExplodeingGameObject(float DeltaTime, float ColourUpdateDeltaTime = 0, bool UpdateColours = false)
        {
            if(IsBlowingUp)
            {
                if(Delay > 0)
                {
                    Delay -= DeltaTime;
                }
                else
                {
                    {
                        for (int i = 0; i < bouncers.Length; i++)
                        {
                            Locations[i] += bouncers[i].UpdateBounceController_GetChangeFromLastFrame(DeltaTime);
                            if (UpdateColours)
                            {
                                pieces[i].UpdateColours(ColourUpdateDeltaTime);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The world-offset path passes each tile's location plus Offset and its displacement, with
        /// the flip applied to scale. The plain path passes only Offset plus its displacement.
        /// Before Explode, both paths leave out the displacement because Locations does not exist
        /// yet.
        /// </summary>
        public void DrawExplodeingGameObject(SpriteBatch spritebatch,Texture2D Sprite,Vector2 Offset)
        {
            if(WillWorldOffsetDraw)
            {
                if (IsBlowingUp)
                {
                    for (int i = 0; i < pieces.Count; i++)
                    {
                        pieces[i].WorldOffsetDraw(spritebatch, Sprite, pieces[i].vLocation + Offset + Locations[i],pieces[i].scale * VSCale,pieces[i].Rotation);
                    }
                }
                else
                {
                    for (int i = 0; i < pieces.Count; i++)
                    {
                        pieces[i].WorldOffsetDraw(spritebatch, Sprite, pieces[i].vLocation + Offset, pieces[i].scale * VSCale, pieces[i].Rotation);
                    }
                }
            }
            else
            {
                if (IsBlowingUp)
                {
                    for (int i = 0; i < pieces.Count; i++)
                    {
                        pieces[i].Draw(spritebatch, Sprite, Offset + Locations[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < pieces.Count; i++)
                    {
                        pieces[i].Draw(spritebatch, Sprite, Offset);
                    }
                }
            }
        }
    }
}
