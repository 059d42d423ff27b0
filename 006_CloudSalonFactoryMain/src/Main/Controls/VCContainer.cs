/*
 * Composes a set of virtual child controls into one bitmap and routes mouse input to them.
 * OnMouseMove runs a hit test that picks the visible child under the pointer as activeControl.
 * OnMouseDown then starts a resize if the left button is pressed within 5 pixels of that child's
 * edge, or a move if it can be moved; otherwise it forwards the press to the child. OnMouseMove
 * applies the drag step by step, and OnMouseUp or deactivation ends it. The active child, the drag
 * flags and the x/y anchor are shared across these handlers, so a press only acts after a move has
 * chosen a child.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    /// <summary>
    /// The four isSizeing flags record which edges of activeControl are being dragged, and
    /// isCMoveing records a move in progress. x and y hold the pointer position from the previous
    /// drag step and are re-anchored after each step, so every update applies only the delta since
    /// the last event.
    /// </summary>
    class VCContainer : AbstractVirtualControlBase
    {
        /// <summary>
        /// 子控件集合
        /// </summary>
        protected IList<IVirtualControl> controls;

        /// <summary>
        /// 当前活动子空间
        /// </summary>
        protected IVirtualControl activeControl;

        /**
       * 是否可以改变左边大小
       */
        private bool isSizeingWL = false;

        /**
         * 是否可以改变右边大小
         */
        private bool isSizeingWR = false;

        /**
         * 是否可以改变上边大小
         */
        private bool isSizeingHT = false;

        /**
         * 是否可以改变下边大小
         */
        private bool isSizeingHB = false;

        /**
         * 是否正在移动
         */
        private bool isCMoveing = false;

        /**
         * 开始移动点座标
         */
        private int x;

        /**
         * 开始移动点座标
         */
        private int y;

        public VCContainer(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            // Children keep insertion order, which is both the painting order and the order of the
            // hit test.
            this.controls = new List<IVirtualControl>();
            this.activeControl = null;
        }

        /**
         * 得到容器图片
         */
        public override Image GetImage()
        {
            // A new canvas comes from GetBitmap on every call, so an override of GetBitmap can
            // change the canvas size without touching this method.
            image = this.GetBitmap();
            using (Graphics gp = MainResourceManager.GetGraphics(image))
            {
                int size = controls.Count;
                IVirtualControl vc;
                for (int i = 0; i < size; i++)
                {
                    vc = controls[i];
                    if (vc.Visible)
                    {
                        // GetImage is called on every visible child first. The active child is
                        // then drawn from a second GetImage call, while the other children are
                        // drawn from ImageCache.
                        vc.GetImage();
                        if (vc == activeControl)
                        {
                            // While the active child is being dragged it is drawn with
                            // GraphicsUtil.TransparentAttributes; children later in the list still
                            // paint over it.
                            if (vc.IsMoveing)
                            {
                                gp.DrawImage(vc.GetImage(), vc.Rectangle, 0, 0, vc.Width, vc.Height, GraphicsUnit.Pixel, GraphicsUtil.TransparentAttributes);
                            }
                            else
                            {
                                gp.DrawImage(vc.GetImage(), vc.Rectangle, 0, 0, vc.Width, vc.Height, GraphicsUnit.Pixel);
                            }
                        }
                        else
                        {
                            gp.DrawImage(vc.ImageCache, vc.Rectangle, 0, 0, vc.Width, vc.Height, GraphicsUnit.Pixel);
                        }
                    }
                }

            }
            return image;
        }

        /**
         * 得到图片
         */
        protected virtual Bitmap GetBitmap()
        {
            return new Bitmap(rectangle.Width, rectangle.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            //更新子控件大小
            int size = controls.Count;
            IVirtualControl vc;
            for (int i = 0; i < size; i++)
            {
                vc = controls[i];
                // Negative relative values anchor a child to the right or bottom edge. For
                // example, RelativeX -30 in a 200-wide container gives X 170, and RelativeWidth
                // -20 gives width 180. Non-negative values leave the child as it is.
                if (vc.RelativeX < 0)
                {
                    vc.X = rectangle.Width + vc.RelativeX;
                }
                if (vc.RelativeY < 0)
                {
                    vc.Y = rectangle.Height + vc.RelativeY;
                }
                if (vc.RelativeWidth < 0)
                {
                    vc.Width = rectangle.Width + vc.RelativeWidth;
                }
                if (vc.RelativeHeight < 0)
                {
                    vc.Height = rectangle.Height + vc.RelativeHeight;
                }
            }
        }

        /**
         * 是否被激活
         */
        public override bool Actived
        {
            get
            {
                return base.Actived;
            }
            set
            {
                base.Actived = value;
                // Losing activation cancels any drag in progress, passing false to SizeEnd and
                // MoveEnd to show it was not a mouse release. It also deactivates the active
                // child, so the next hover starts a fresh hit test.
                if (!value) //如果设置为不被激活
                {
                    if (isSizeingWL || isSizeingWR || isSizeingHT || isSizeingHB)
                    {
                        SizeEnd(false);
                    }
                    if (isCMoveing)
                    {
                        MoveEnd(false);
                    }
                    if (activeControl != null)
                    {
                        activeControl.Actived = false;
                        activeControl = null;
                    }
                }
                // The composed image is rebuilt on both activation and deactivation.
                image = GetImage();
            }
        }

        /**
         * 鼠标键下时执行
         * 
         * @param event
         */
        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // activeControl is set only by the hit test in OnMouseMove, so a press that comes with
            // no hovered child does nothing here.
            if (activeControl == null)
            {
                return;
            }
            if (activeControl.IsSize && e.Button == MouseButtons.Left)
            {
                if (activeControl.IsSizeW)
                {
                    // A left press within 5 pixels of the left or right edge arms horizontal
                    // resizing and records the start X. If the child is 10 pixels wide or less,
                    // both tests can pass and both flags get set.
                    if (mousePoint.X <= activeControl.Rectangle.Left + 5)
                    {
                        x = mousePoint.X;
                        isSizeingWL = true;
                    }
                    if (mousePoint.X >= activeControl.Rectangle.Right - 5)
                    {
                        x = mousePoint.X;
                        isSizeingWR = true;
                    }
                }
                if (activeControl.IsSizeH)
                {
                    if (mousePoint.Y <= activeControl.Rectangle.Top + 5)
                    {
                        y = mousePoint.Y;
                        isSizeingHT = true;
                    }
                    if (mousePoint.Y >= activeControl.Rectangle.Bottom - 5)
                    {
                        y = mousePoint.Y;
                        isSizeingHB = true;
                    }
                }
            }
            // If no edge was hit, a left press on a movable child starts a move, recording the
            // anchor only on the axes it may move along. Any other press, such as a right click or
            // a press on a fixed child, is forwarded to the child.
            if (!isSizeingWL && !isSizeingWR && !isSizeingHT && !isSizeingHB)
            { //没有改变大小
                if (activeControl.IsMove && e.Button == MouseButtons.Left)
                { //可以移动
                    if (activeControl.IsMoveX)
                    {
                        x = mousePoint.X;
                    }
                    if (activeControl.IsMoveY)
                    {
                        y = mousePoint.Y;
                    }
                    activeControl.IsMoveing = true;
                    isCMoveing = true;
                }
                else
                {
                    activeControl.OnMouseDown(e);
                }
            }
        }
           
        /**
         * 鼠标移动时执行
         * 
         * @param event
         */
        public override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (activeControl != null)
            {
                //改变大小
                if (isSizeingWL || isSizeingWR || isSizeingHT || isSizeingHB)
                {
                    if (activeControl.IsSizeW)
                    {
                        if (isSizeingWL)
                        { //改变左边大小
                            TopForm.Instance.NextCursor = Cursors.SizeWE;
                            // Dragging the left edge uses the delta x minus pointer. With width
                            // 100, x 50 and pointer 40, the delta is 10, so the width becomes 110
                            // and X drops by 10, keeping the right edge in place. A result below
                            // 15 leaves position and width unchanged, but x is still re-anchored.
                            int tempWidth = activeControl.Width + (x - mousePoint.X);
                            if (tempWidth >= 15)
                            {
                                activeControl.X = activeControl.X - (x - mousePoint.X);

                                activeControl.Width = tempWidth;
                            }
                            x = mousePoint.X;

                        }
                        if (isSizeingWR)
                        { //改变右边大小
                            TopForm.Instance.NextCursor = Cursors.SizeWE;
                            // With width 100, x 200 and pointer 180, the new width is 80. Unlike
                            // the left edge, a width below 15 is clamped to 15 rather than
                            // skipped.
                            int tempWidth = activeControl.Width + (mousePoint.X - x);
                            if (tempWidth < 15)
                            {
                                tempWidth = 15;
                            }
                            activeControl.Width = tempWidth;
                            x = mousePoint.X;
                        }
                    }
                    if (activeControl.IsSizeH)
                    {
                        if (isSizeingHB)
                        { //改变下边大小
                            // If a horizontal cursor was already set in this same event, a bottom
                            // drag turns it into the diagonal cursor.
                            if (TopForm.Instance.NextCursor == Cursors.SizeWE)
                            {
                                TopForm.Instance.NextCursor = Cursors.SizeNWSE;
                            }
                            else
                            {
                                TopForm.Instance.NextCursor = Cursors.SizeNS;
                            }
                            int tempHeight = activeControl.Height + (mousePoint.Y - y);
                            if (tempHeight < 15)
                            {
                                tempHeight = 15;
                            }
                            activeControl.Height = tempHeight;
                            y = mousePoint.Y;
                        }
                    }
                    // The container repaints after every sizing step so the child's new bounds
                    // show at once.
                    Invalidate();
                }
                else if (isCMoveing)
                {
                    if (activeControl.IsMoveX)
                    {
                        // Each allowed axis adds the pointer delta since the last event. For
                        // example, X 30, x 100 and pointer 112 give X 42 with the anchor moved to
                        // 112.
                        activeControl.X = activeControl.X + mousePoint.X - x;
                        x = mousePoint.X;
                    }
                    if (activeControl.IsMoveY)
                    {
                        activeControl.Y = activeControl.Y + mousePoint.Y - y;
                        y = mousePoint.Y;
                    }
                    Invalidate();
                }
                else if (activeControl.IsSize)
                {
                    // With no drag in progress, hovering near a resizable edge only sets
                    // NextCursor; the top edge is not tested here.
                    if (activeControl.IsSizeW)
                    {
                        if (mousePoint.X <= activeControl.Rectangle.Left + 5 || mousePoint.X >= activeControl.Rectangle.Right - 5)
                        {
                            TopForm.Instance.NextCursor = Cursors.SizeWE;
                        }
                    }
                    if (activeControl.IsSizeH)
                    {
                        if (mousePoint.Y >= activeControl.Rectangle.Bottom - 5)
                        {
                            if (TopForm.Instance.NextCursor == Cursors.SizeWE)
                            {
                                TopForm.Instance.NextCursor = Cursors.SizeNWSE;
                            }
                            else
                            {
                                TopForm.Instance.NextCursor = Cursors.SizeNS;
                            }
                        }
                    }
                }
            }
            // The hit test runs only when no drag is in progress, so a dragged child stays active
            // even when the pointer leaves its bounds.
            if (!isSizeingWL && !isSizeingWR && !isSizeingHT && !isSizeingHB && !isCMoveing)
            { //查找控件
                activeControl = null;
                Rectangle rect;
                int size = controls.Count;
                IVirtualControl vc;
                for (int i = 0; i < size; i++)
                {
                    vc = controls[i];
                    if (vc.Visible)
                    {
                        rect = vc.Rectangle;
                        // The strict comparisons leave out the border pixels. When children
                        // overlap, the last matching child in list order ends up as activeControl.
                        if (rect.Left < mousePoint.X && rect.Right > mousePoint.X && rect.Top < mousePoint.Y && rect.Bottom > mousePoint.Y)
                        { //激活改控件
                            activeControl = vc;
                            if (!activeControl.Actived)
                            {
                                activeControl.Actived = true;
                            }
                        }
                        else
                        {
                            // Visible children not under the pointer are deactivated and get
                            // MousePoint (-1,-1); invisible children are left untouched.
                            if (vc.Actived)
                            {
                                vc.Actived = false;
                                vc.MousePoint = new Point(-1, -1);
                            }
                        }
                    }
                }
                if (activeControl != null)
                {
                    // The child gets the pointer in its own coordinates. For example, a container
                    // pointer at (50,40) over a child at (30,10) becomes (20,30).
                    activeControl.MousePoint = new Point(mousePoint.X - activeControl.X, mousePoint.Y - activeControl.Y);
                    activeControl.OnMouseMove(e);
                }
            }
        }

        /**
         * 鼠标键释放执行
         * 
         * @param event
         */
        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A release ends any resize or move with isMouseUp true before the release is
            // forwarded to the child.
            if (isSizeingWL || isSizeingWR || isSizeingHT || isSizeingHB)
            { //结束大小改变
                SizeEnd(true);
            }
            if (isCMoveing)
            { //结束移动
                MoveEnd(true);
            }
            if (activeControl != null)
            {
                activeControl.OnMouseUp(e);
            }
        }

        /**
         * 结束移动
         * 
         * @param isMouseUp
         */
        protected virtual void MoveEnd(bool isMouseUp)
        {
            // isMouseUp is not read here; overrides can use it to tell a mouse release from a
            // deactivation.
            activeControl.IsMoveing = false;
            isCMoveing = false;
        }

        /**
         * 结束修改大小
         * 
         * @param isMouseUp
         */
        protected virtual void SizeEnd(bool isMouseUp)
        {
            // All four edge flags are cleared together, so a drag on any combination of edges ends
            // in one call.
            isSizeingWL = false;
            isSizeingWR = false;
            isSizeingHT = false;
            isSizeingHB = false;
        }

        /**
         * 鼠标点击
         */
        public override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicks go only to the child chosen by the last hit test.
            if (activeControl != null)
            {
                activeControl.OnClick(e);
            }
        }

        /**
         * 鼠标双击
         */
        public override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (activeControl != null)
            {
                activeControl.OnDoubleClick(e);
            }
        }

        /**
       * 添加子控件
       * 
       * @param vc
       */
        public virtual void Add(IVirtualControl vc)
        {
            // Parent is set before appending. The new child paints last and wins hit tests over
            // earlier children that overlap it.
            vc.Parent = this;
            controls.Add(vc);
        }

        /**
         * 去除子控件
         * 
         * @param vc
         */
        public virtual void Remove(IVirtualControl vc)
        {
            // Removal only takes the child out of the list, so it is no longer painted or
            // hit-tested.
            controls.Remove(vc);
        }

        /**
         * 得到窗体空间
         * 
         * @return
         */
        protected Rectangle FormRectangle(Rectangle r)
        {
            // Offsets r by this container's position. For example, a container at (10,20) and r
            // (5,5,30,30) give (15,25,30,30).
            return new Rectangle(rectangle.X + r.X, rectangle.Y + r.Y, r.Width, r.Height);
        }

    }
}
