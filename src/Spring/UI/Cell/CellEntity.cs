/*
 * Builds and draws one table cell that holds text, an image whose frame can be switched, or a
 * checkbox, chosen once from the CellInfo passed to the constructor. The constructor records the
 * cell's row and column, sets one of the HasText, HasImage or HasCheckBox flags, and colours the
 * background through SetColourData. SetPositionsOnRotate must run before UpdateCell or DrawCell,
 * because it supplies vLocation and vScale, which both of them use as the cell's centre and size.
 * DrawCell draws the background first, then the image, checkbox or text over it, all shifted by
 * the table offset passed in. CellInfo is the plain record that describes a cell before it is
 * built.
 */
using System;
using System.Collections.Generic;
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Colour;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SEngine.Main;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.UI;
using Spring.UI.Themes;
using Spring.UI.Components;
using Spring.UI.Localization;
namespace Spring.UI.Cell
{
    public class CellEntity : SEngine.GameObject
    {
        /// <summary>
        /// Never drawn itself; it holds the scale, offset from the cell centre, colour and alpha
        /// that DrawCell uses for the cell text.
        /// </summary>
        private SEngine.GameObject Text;
        /// <summary>
        /// Cell size, zero until SetPositionsOnRotate sets it; used both as the background draw
        /// scale and as the tap hit box.
        /// </summary>
        Vector2 vScale;
        string CellText;
        bool TextWillAlphaPulse = false;

        int Row;
        int Column;

        bool IsHeading;
        TextJustification Text_Justification;

        CellType celltype;

        bool HasText = false;

        Spring.UI.Components.ImageComponent impagecomponent;
        bool HasImage = false;

        bool HasCheckBox = false;
        Spring.UI.Components.CheckBox checkbox;

        public CellEntity(CellInfo cellInfo, bool _IsHeading, int _Row, int _Column, Spring.UI.Colour.TableColourData tablecolourdata, Microsoft.Xna.Framework.Rectangle WhitePixelRect)
        {
            IsHeading = _IsHeading;
            Column = _Column;
            Row = _Row;
            Text = new SEngine.GameObject();
            // The background is the white pixel region stretched to vScale and tinted, with its
            // origin at the centre so vLocation is the cell's middle.
            DrawRect = WhitePixelRect;
            SetDrawOriginToCentre();


            celltype = cellInfo.celltype;

            // Only CheckBox, Image and ToggleStateImage get a component; every other cell type is
            // treated as text, so exactly one of the three Has flags ends up true.
            if (celltype == CellType.CheckBox)
            {
                HasCheckBox = true;
                checkbox = new Spring.UI.Components.CheckBox(WhitePixelRect);
                checkbox.SetTicked(cellInfo.IsChecked);
                
            }
            else if (celltype == CellType.Image)
            {
                HasImage = true;
                impagecomponent = new ImageComponent(cellInfo.rectangles, cellInfo.Texture, cellInfo.ImageBaseScale);
            }
            else if(celltype == CellType.ToggleStateImage)
            {
                HasImage = true;
                impagecomponent = new ImageComponent(cellInfo.rectangles, cellInfo.Texture, cellInfo.ImageBaseScale);
            }
            else
            {
                HasText = true;
                CellText = cellInfo.TextToDraw;
                // Text is upper-cased once here, so GetCurrentDisplayString returns the cased
                // form.
                if (CurrentTheme.RenderTextInCaps)
                {
                    CellText = CellText.ToUpper();
                }
                TextWillAlphaPulse = cellInfo.WillAlphaCycle;
            }
            
            // Runs after the Has flags are set, because the text colouring inside depends on
            // HasText.
            SetColourData(tablecolourdata);

            Text_Justification = cellInfo.textPosition;
        }

        /// <summary>
        /// Frame indexes the rectangle list given in CellInfo; cells without an image ignore the
        /// call.
        /// </summary>
        public void ToggleImage(int Frame)
        {
            if(HasImage)
            {
                impagecomponent.ToggleImage(Frame);
            }
        }

        public void SetCheckBox(bool IsChecked)
        {
            if (HasCheckBox)
            {
                checkbox.SetTicked(IsChecked);
            }
        }

        /// <summary>
        /// Cells without a checkbox report false rather than failing.
        /// </summary>
        public bool GetCheckBoxState()
        {
            if (HasCheckBox)
            {
                return checkbox.IsTicked;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Cells without text return a single space, not null or an empty string.
        /// </summary>
        public string GetCurrentDisplayString()
        {
            if (HasText)
            {
                return CellText;
            }
            else
            {
                return " ";
            }
        }

        /// <summary>
        /// Alpha alternates by column and row. With the defaults (AlphaMain 0.6, AlphaDiff 0.3,
        /// both ping-pong flags on), even columns get 0.6 on every row, while odd columns get 0.5
        /// on odd rows and 0.2 on even rows. Turning vertical ping-pong off sends every column
        /// through the first branch, where even rows are dimmed by AlphaDiff only if horizontal
        /// ping-pong is also off.
        /// </summary>
        public void SetColourData(Spring.UI.Colour.TableColourData tablecolourdata)
        {

            SetAllColours(tablecolourdata.RowCellColour);

            if (Column % 2 == 0 || !tablecolourdata.WillPingPongAlphaVertical)
            {
                SetAlpha(tablecolourdata.AlphaMain);
                if (Row % 2 == 0 && !tablecolourdata.WillPingPongAlphaHorizontal)
                {
                    SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff);
                }
            }
            else
            {
                SetAlpha(tablecolourdata.AlphaMain -0.1f);
                if (Row % 2 == 0)
                {
                    SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff - 0.1f);
                }
            }

            // The heading colour replaces the row colour applied at the top of this method.
            if (IsHeading)
            {
                SetAllColours(tablecolourdata.HeadingCellColour);
            }


            if (HasText)
            {
                if (IsHeading)
                {
                    Text.SetAllColours(tablecolourdata.HeadingTextColour);
                }
                else
                {
                    Text.SetAllColours(tablecolourdata.TextColour);
                }
            }
        }

        /// <summary>
        /// Returns true when the first released tap lies inside the cell's box, centred at Offset
        /// plus vLocation with size vScale. A tap X of zero or less is taken as no release this
        /// frame.
        /// </summary>
        public bool UpdateCell(Player player, Vector2 Offset)
        {
            bool HasReceivedUpdate = false;
            if (player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, Offset + vLocation, 1, vScale.X, vScale.Y, player.touchinput.ReleaseTapArray[0]))
            {
                HasReceivedUpdate = true;
                return HasReceivedUpdate;
                
            }
            else
            {
                return false;
            }

        }

        public void DrawCell(Vector2 Offset, Texture2D SpriteSheet, SpringFont pixelfont, SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, SpriteSheet, Offset, vScale);
            if (HasImage)
            {
                impagecomponent.DrawImageComponent(Offset + vLocation, pointspritebatch);
            }
            if(HasCheckBox)
            {
                checkbox.DrawCheckBox(pointspritebatch, Offset + vLocation, SpriteSheet);
            }
            if (HasText)
            {
                // Text alpha is multiplied by this; pulsing text uses 0.4 plus 0.4 times the
                // shared slow flashing value, for example 0.6 when that value is 0.5.
                float Alpha = 1;
                if (TextWillAlphaPulse)
                {
                    Alpha = 0.4f + (SEngine.Objects.FlashingAlpha.Slow.fAlpha * 0.4f);
                }

                // Text.vLocation was already placed by SetPositionsOnRotate for the justification,
                // so each branch only picks the draw routine; any other justification draws no
                // text.
                if (Text_Justification == TextJustification.Centre)
                {
                    TextFunctions.DrawJustifiedText(CellText, Text.scale, vLocation + Text.vLocation + Offset, Text.GetColour(), Text.fAlpha * Alpha, pixelfont, pointspritebatch, false, false);
                }
                else if (Text_Justification == TextJustification.Left)
                {
                    TextFunctions.DrawTextWithDropShadow(CellText, Text.scale, vLocation + Text.vLocation + Offset, Text.GetColour(), Text.fAlpha * Alpha, pixelfont, pointspritebatch, CurrentTheme.RenderTextInCaps);
                }
                else if (Text_Justification == TextJustification.Right)
                {
                    TextFunctions.DrawTextWithDropShadow(CellText, Text.scale, vLocation + Text.vLocation + Offset, Text.GetColour(), Text.fAlpha * Alpha, pixelfont, pointspritebatch, false, true, CurrentTheme.RenderTextInCaps, 1, 0);
                }
            }
        }

        /// <summary>
        /// Only text cells report a size, their vScale; image and checkbox cells return
        /// Vector2.Zero.
        /// </summary>
        public Vector2 GetCellDimension()
        {
            Vector2 RetVal = Vector2.Zero;
            if(HasImage)
            {
                ;
            }
            else if(HasCheckBox)
            {
                ;
            }
            else if(HasText)
            {
                RetVal = this.vScale;
            }

            return RetVal;
        }
        public float GetCellWidth()
        {
            return this.vScale.X;
        }
        /// <summary>
        /// Called on layout or rotation with the cell's size and centre from ColumnData; it
        /// rescales the text and places it relative to that centre.
        /// </summary>
        public void SetPositionsOnRotate(Vector2 _vScale, Vector2 Location)
        {
            vLocation = Location;
            vScale = _vScale;


            Text.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3);

            // Text drops to a tenth of the cell height below centre in both orientations.
            if(SEngine.Orientation.IsLandscape)
            {
                Text.vLocation.Y = _vScale.Y * 0.1f;
            }
            else
            {
                Text.vLocation.Y = _vScale.Y * 0.1f;
            }

            // Left text starts half a width left of centre plus a margin of twice the text scale,
            // and is raised by 0.35 of the height. For a 200 by 40 cell with text scale 3, X is
            // -100 + 6 = -94 and Y is 4 - 14 = -10.
            if (Text_Justification == TextJustification.Left)
            {
                Text.vLocation.X = _vScale.X * -0.5f;
                Text.vLocation.X += Text.scale * 2;
                Text.vLocation.Y -= vScale.Y * 0.35f;
            }
            else if (Text_Justification == TextJustification.Right)
            {
                // Right-aligned text ends at the cell's right edge, less the same margin, and is
                // raised as left-aligned text is.
                Text.vLocation.X = _vScale.X * 0.5f;
                Text.vLocation.X -= Text.scale * 2;
                Text.vLocation.Y -= vScale.Y * 0.35f;
            }

            // The components only rescale here; their position comes from the offset DrawCell
            // passes them.
            if (HasImage)
            {
                impagecomponent.SetPositionsOnRotate();
            }

            if(HasCheckBox)
            {
                checkbox.SetPosutionsOnRotate();
            }
        }
    }

    /// <summary>
    /// Describes one cell before a CellEntity is built; each constructor fills only the fields its
    /// cell type needs.
    /// </summary>
    public class CellInfo
    {
        public string TextToDraw;
        public TextJustification textPosition;

        public CellType celltype;

        public System.Collections.Generic.List<Microsoft.Xna.Framework.Rectangle> rectangles;
        public Microsoft.Xna.Framework.Graphics.Texture2D Texture;
        public float ImageBaseScale;

        public bool IsChecked;

        /// <summary>
        /// Read only for text cells; no constructor sets it, so it stays false unless assigned
        /// directly.
        /// </summary>
        public bool WillAlphaCycle;

        //for text type
        public CellInfo(string _Text, TextJustification _textjustification)
        {
            textPosition = _textjustification;
            TextToDraw = _Text;
            celltype = CellType.Text;

        }

        /// <summary>
        /// Defaults to a checkbox cell; textPosition keeps its default value.
        /// </summary>
        public CellInfo(bool _IsChecked, CellType _celltype = CellType.CheckBox)
        {
            this.IsChecked = _IsChecked;
            this.celltype = _celltype;
        }

        /// <summary>
        /// Defaults to ToggleStateImage, and CellEntity treats Image the same way. The list must
        /// hold at least one rectangle, as ImageComponent shows rectangles[0] first.
        /// </summary>
        public CellInfo(List<Rectangle> _rectangles, Texture2D _Texture, TextJustification _textjustification, float _ImageBaseScale, CellType _celltype = CellType.ToggleStateImage)
        {
            this.textPosition = _textjustification;
            this.rectangles = _rectangles;
            this.Texture = _Texture;
            this.celltype = _celltype;
            this.ImageBaseScale = _ImageBaseScale;

        }


    }
}
