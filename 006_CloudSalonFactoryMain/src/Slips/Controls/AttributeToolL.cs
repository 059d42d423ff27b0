/*
 * A 42×265 strip of clickable text-attribute buttons: two whole-selection buttons, double size,
 * bold, italic, underline and three alignment buttons. Mouse handlers map the pointer position to
 * a tool, update the shared focused, clicked and disabled tool lists, and rebuild the whole strip
 * bitmap through CreateImage after each change. A mouse press also raises Click with the chosen
 * tool. GetAttribute turns the clicked list into a ReceiptContentsAttribute, and SetClickedTools,
 * SetDisableTools and AddDisableToos let callers preset the lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;


namespace Cloud.SalonFactory.Main.Slips.Controls
{
	using Cloud.SalonFactory.Common.Util;
	using Cloud.SalonFactory.Client;

	    public class AttributeToolL : AbstractDrawBase
    {
        /// <summary>
        /// Fixed size of the control and of every bitmap built here; the hit-test and button
        /// rectangles below assume these pixels.
        /// </summary>
        private const int WIDTH = 42;
        private const int HEIGHT = 265;

        /// <summary>
        /// Bitmap most recently composed by CreateImage and shown as Image.
        /// </summary>
        private Image defaultImage = null;
        /// <summary>
        /// Tool under the pointer, drawn highlighted; None when the pointer is over no tool or has
        /// left.
        /// </summary>
        private ReceiptToolClickEventArgs.AttributeType focusTool = ReceiptToolClickEventArgs.AttributeType.None;
        /// <summary>
        /// Tools currently shown pressed. Adding a tool does not check for duplicates, and the
        /// alignment tools are kept mutually exclusive by OnMouseDown.
        /// </summary>
        private IList<ReceiptToolClickEventArgs.AttributeType> clickedTools = new List<ReceiptToolClickEventArgs.AttributeType>();
        /// <summary>
        /// Tools drawn greyed and ignored by OnMouseDown.
        /// </summary>
        private IList<ReceiptToolClickEventArgs.AttributeType> disableTools = new List<ReceiptToolClickEventArgs.AttributeType>();

        /// <summary>
        /// Raised from OnMouseDown, not from OnClick, with the tool under the pointer, which may be
        /// None.
        /// </summary>
        public event ReceiptToolClickEventHandler Click;

        public AttributeToolL()
        {
            this.CreateImage();
        }

        /// <summary>
        /// Setting this redraws at once. While false, only the two whole-selection buttons keep a
        /// drawn state.
        /// </summary>
        private bool enabled = true;

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
                this.CreateImage();
            }
        }

        public override void EndInit()
        {
            base.EndInit();
        }

        /// <summary>
        /// Any resize is forced back to the fixed size so the hit areas keep matching the bitmap.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.Width = WIDTH;
            this.Height = HEIGHT;
        }

        /// <summary>
        /// Builds a fresh bitmap on every call. The layers go background, then focus, then clicked,
        /// then disabled, so a later layer covers an earlier one on the same tool: a disabled tool
        /// shows grey even if it is focused.
        /// </summary>
        private void CreateImage()
        {
            Rectangle rect = new Rectangle(0, 0, WIDTH, HEIGHT);
            this.defaultImage = new Bitmap(WIDTH, HEIGHT);

            using (Graphics g = Graphics.FromImage(this.defaultImage))
            {
                // Each layer copies the same rectangle from a full-strip resource image onto the
                // same place, so only that button's look changes.
                g.DrawImage(this.Enabled ? Resources.ToolLongD : Resources.ToolLongG, rect, rect, GraphicsUnit.Pixel);

                if (this.Enabled)
                {
					// GetRect would give an empty rectangle for None, so the focus layer is
					// skipped in that case.
					if (this.focusTool != ReceiptToolClickEventArgs.AttributeType.None)
                    {
                        Rectangle tmpRect = this.GetRect(this.focusTool);
                        g.DrawImage(Resources.ToolLongF, tmpRect, tmpRect, GraphicsUnit.Pixel);
                    }

                    if (this.clickedTools.Count > 0)
                    {
                        foreach (ReceiptToolClickEventArgs.AttributeType tool in this.clickedTools)
                        {
                            rect = this.GetRect(tool);
                            g.DrawImage(Resources.ToolLongC, rect, rect, GraphicsUnit.Pixel);
                        }
                    }

                    if (this.disableTools.Count > 0)
                    {
                        foreach (ReceiptToolClickEventArgs.AttributeType tool in this.disableTools)
                        {
                            rect = this.GetRect(tool);
                            g.DrawImage(Resources.ToolLongG, rect, rect, GraphicsUnit.Pixel);
                        }
                    }

                }
                else
                {
                    // Disabled mode draws the two whole-selection buttons over the grey
                    // background, pressed if they are in clickedTools and normal otherwise.
                    rect = this.GetRect(ReceiptToolClickEventArgs.AttributeType.AllSelect);
                    g.DrawImage(this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AllSelect) ? Resources.ToolLongC : Resources.ToolLongD, rect, rect, GraphicsUnit.Pixel);

                    rect = this.GetRect(ReceiptToolClickEventArgs.AttributeType.AllNoneSelect);
                    g.DrawImage(this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AllNoneSelect) ? Resources.ToolLongC : Resources.ToolLongD, rect, rect, GraphicsUnit.Pixel);
                }
            }
            this.Image = this.defaultImage;
        }


        /// <summary>
        /// Redraws only when the tool under the pointer changes, so moving within one button costs
        /// nothing.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            ReceiptToolClickEventArgs.AttributeType type = this.GetToolType(e.Location);

            if (this.focusTool == type)
            {
                return;
            }

            this.focusTool = type;
            this.CreateImage();
        }

        /// <summary>
        /// Clears the highlight when the pointer leaves, unless nothing was highlighted.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this.focusTool == ReceiptToolClickEventArgs.AttributeType.None)
            {
                return;
            }
            this.focusTool = ReceiptToolClickEventArgs.AttributeType.None;
            this.CreateImage();
        }

        /// <summary>
        /// Toggles the pressed tool, redraws, and then notifies listeners. A press on None still
        /// passes the guard; None is added to clickedTools, where it has no rectangle and
        /// GetAttribute ignores it, and Click is raised with None.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {

            base.OnMouseDown(e);

            ReceiptToolClickEventArgs.AttributeType tool = this.GetToolType(e.Location);

            // When disabled, only AllSelect gets through. A tool in disableTools is blocked in
            // either mode.
            if ((!this.Enabled && tool != ReceiptToolClickEventArgs.AttributeType.AllSelect) || this.disableTools.Contains(tool))
            {
                return;
            }

            // A second press on a pressed tool releases it, so no alignment may end up pressed;
            // GetAttribute then reports Left.
            bool isClicked = this.clickedTools.Contains(tool);
            if (isClicked)
            {
                this.clickedTools.Remove(tool);
            }
            else
            {
                // Pressing one alignment releases the other two, so at most one alignment stays
                // pressed.
                switch (tool)
                {
                    case ReceiptToolClickEventArgs.AttributeType.AlignLeft:
                        if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignCenter))
                        {
                            this.clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignCenter);
                        }
                        if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignRight))
                        {
                            this.clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignRight);
                        }
                        break;
                    case ReceiptToolClickEventArgs.AttributeType.AlignCenter:
                        if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignLeft))
                        {
                            this.clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignLeft);
                        }
                        if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignRight))
                        {
                            this.clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignRight);
                        }
                        break;
                    case ReceiptToolClickEventArgs.AttributeType.AlignRight:
                        if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignLeft))
                        {
                            this.clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignLeft);
                        }
                        if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignCenter))
                        {
                            this.clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignCenter);
                        }
                        break;
                }
                this.clickedTools.Add(tool);

                // Drops the highlight on the tool just pressed so the pressed image stands alone
                // until the pointer moves to another tool.
                if (this.focusTool == tool)
                {
                    this.focusTool = ReceiptToolClickEventArgs.AttributeType.None;
                }
            }
            this.CreateImage();

            // The whole-selection buttons only flash. DoEvents lets the pressed image paint, the
            // thread waits 150 ms, and then the button is released and redrawn before Click is
            // raised. If the button was already pressed, the press released it above and no flash
            // happens.
            if (tool == ReceiptToolClickEventArgs.AttributeType.AllSelect
                || tool == ReceiptToolClickEventArgs.AttributeType.AllNoneSelect)
            {
                if (this.clickedTools.Contains(tool))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(150);
                    this.clickedTools.Remove(tool);
                    this.CreateImage();
                }
            }

            // 次のイベントにとばす。
            if (this.Click != null)
            {
                // ReceiptStyleType carries the tool; listeners read the pressed state back through
                // GetAttribute or their own lists.
                ReceiptToolClickEventArgs args = new ReceiptToolClickEventArgs();
                args.ReceiptStyleType = tool;
                this.Click(this, args);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }


        /// <summary>
        /// Left empty and does not call the base method, so ordinary click processing does nothing
        /// here and all notice goes through OnMouseDown.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
        }

        /// <summary>
        /// Paint rectangle of each button in strip pixels. Any other value, None included, gives
        /// Rectangle.Empty, and drawing with it paints nothing.
        /// </summary>
        private Rectangle GetRect(ReceiptToolClickEventArgs.AttributeType type)
        {
            switch (type)
            {
				case ReceiptToolClickEventArgs.AttributeType.AllNoneSelect:
                    return new Rectangle(2, 5, 38, 27);
                case ReceiptToolClickEventArgs.AttributeType.AllSelect:
                    return new Rectangle(2, 35, 38, 26);
                case ReceiptToolClickEventArgs.AttributeType.DoubleSize:
                    return new Rectangle(12, 71, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.Bold:
                    return new Rectangle(12, 97, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.Italic:
                    return new Rectangle(12, 123, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.UnderLine:
                    return new Rectangle(12, 149, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.AlignLeft:
                    return new Rectangle(12, 182, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.AlignCenter:
                    return new Rectangle(12, 207, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.AlignRight:
                    return new Rectangle(12, 233, 19, 19);
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Hit test by pointer position. The two whole-selection bands are tested on Y alone,
        /// across the whole width. For example, Y=40 at any X gives AllSelect. Every other button
        /// also needs X from 10 to 32. The bands are checked in order, so the first match wins:
        /// Y=96 gives DoubleSize, not Bold. Y=33 or gaps such as Y=118 give None.
        /// </summary>
        private ReceiptToolClickEventArgs.AttributeType GetToolType(Point point)
        {
            // 全選択解除
            if (point.Y >= 5 && point.Y <= 32)
            {
                return ReceiptToolClickEventArgs.AttributeType.AllNoneSelect;
            }

            // 全選択
            else if (point.Y >= 34 && point.Y <= 62)
            {
                return ReceiptToolClickEventArgs.AttributeType.AllSelect;
            }


            // Outside the column holding the small buttons, nothing below the whole-selection
            // bands counts as a hit.
            if (point.X < 10 || point.X > 32)
            {
                return ReceiptToolClickEventArgs.AttributeType.None;
            }

            // 倍角
            if (point.Y > 69 && point.Y < 97)
            {
                return ReceiptToolClickEventArgs.AttributeType.DoubleSize;
            }
            // 太字
            else if (point.Y > 95 && point.Y < 117)
            {
                return ReceiptToolClickEventArgs.AttributeType.Bold;
            }//斜体
            else if (point.Y > 121 && point.Y < 143)
            {
                return ReceiptToolClickEventArgs.AttributeType.Italic;
            }//下線
            else if (point.Y > 147 && point.Y < 169)
            {
                return ReceiptToolClickEventArgs.AttributeType.UnderLine;
            }//左
            else if (point.Y > 180 && point.Y < 202)
            {
                return ReceiptToolClickEventArgs.AttributeType.AlignLeft;
            }//センター
            else if (point.Y > 205 && point.Y < 227)
            {
                return ReceiptToolClickEventArgs.AttributeType.AlignCenter;
            }//右
            else if (point.Y > 231 && point.Y < 253)
            {
                return ReceiptToolClickEventArgs.AttributeType.AlignRight;
            }

            return ReceiptToolClickEventArgs.AttributeType.None;
        }

        /// <summary>
        /// Draws one image region over a copy of the last composed bitmap and shows the copy,
        /// leaving defaultImage unchanged.
        /// </summary>
        private void DrawImage(Image image, Rectangle rect)
        {
            Image clone = this.defaultImage.Clone() as Image;
            
            using (Graphics g = Graphics.FromImage(clone))
            {
                g.DrawImage(image, rect, rect, GraphicsUnit.Pixel);
            }

            this.Image = clone;
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later presses change that list and
        /// the caller's later changes show at the next redraw.
        /// </summary>
        public void SetClickedTools(IList<ReceiptToolClickEventArgs.AttributeType> list)
        {
            this.clickedTools = list;
            this.CreateImage();
        }

        /// <summary>
        /// Replaces the disabled set with a copy of the array. For each entry except AllSelect it
        /// clears the highlight and releases the pressed state. AllSelect stays in disableTools, so
        /// OnMouseDown still ignores it.
        /// </summary>
        public void SetDisableTools(ReceiptToolClickEventArgs.AttributeType[] list)
        {
            this.disableTools = new List<ReceiptToolClickEventArgs.AttributeType>(list);
            foreach (ReceiptToolClickEventArgs.AttributeType tool in this.disableTools)
            {
                if (tool == ReceiptToolClickEventArgs.AttributeType.AllSelect)
                {
                    continue;
                }

                if (this.focusTool == tool)
                {
                    this.focusTool = ReceiptToolClickEventArgs.AttributeType.None;
                }

                if (this.clickedTools.Contains(tool))
                {
                    this.clickedTools.Remove(tool);
                }
            }
            this.CreateImage();
        }

        /// <summary>
        /// Adds one disabled tool and clears its highlight and pressed state. AllSelect and tools
        /// already disabled are ignored, so the list holds no duplicates from this path.
        /// </summary>
        public void AddDisableToos(ReceiptToolClickEventArgs.AttributeType type)
        {

            if (this.disableTools.Contains(type) || type == ReceiptToolClickEventArgs.AttributeType.AllSelect)
            {
                return;
            }

            if (this.focusTool == type)
            {
                this.focusTool = ReceiptToolClickEventArgs.AttributeType.None;
            }

            if (this.clickedTools.Contains(type))
            {
                this.clickedTools.Remove(type);
            }

            this.disableTools.Add(type);

            this.CreateImage();
        }

        /// <summary>
        /// Fills the given attribute, or a new one when null, from clickedTools. Each style flag is
        /// set or cleared from its own tool.
        /// </summary>
        public ReceiptContentsAttribute GetAttribute(ReceiptContentsAttribute attribute)
        {
            if (attribute == null)
            {
                attribute = new ReceiptContentsAttribute();

            }

            attribute.Extend = this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.DoubleSize) ? ReceiptContentsAttribute.ExtendKind.Double : ReceiptContentsAttribute.ExtendKind.None;
            attribute.Bold = this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.Bold) ? ReceiptContentsAttribute.BoldKind.Bold : ReceiptContentsAttribute.BoldKind.None;
            attribute.Italic = this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.Italic) ? ReceiptContentsAttribute.ItalicKind.Italic : ReceiptContentsAttribute.ItalicKind.None;
            attribute.UnderLine = this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.UnderLine) ? ReceiptContentsAttribute.UnderLineKind.UnderLine : ReceiptContentsAttribute.UnderLineKind.None;

            // Center wins over Right if both were somehow pressed. With no alignment pressed, or
            // only AlignLeft, the result is Left.
            if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignCenter))
            {
                attribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Center;
            }
            else if (this.clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignRight))
            {
                attribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Right;
            }
            else
            {
                attribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
            }

            return attribute;
        }

    }
}
