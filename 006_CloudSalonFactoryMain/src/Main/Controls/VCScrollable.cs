/*
 * Shows a scrollable window onto a container. Children are painted onto a virtual canvas that Add
 * grows to cover every child's right and bottom edge. GetImage then copies the part at the scroll
 * offset into a bitmap the size of the control.
 */
using System.Drawing;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    class VCScrollable : VCContainer
    {
        /// <summary>
        /// 滚动偏移量。
        /// </summary>
        public Point scroll;

        /// <summary>
        /// 可显示部分
        /// </summary>
        private Rectangle scrollRect;

        /// <summary>
        /// 虚拟区域大小
        /// </summary>
        private Rectangle virtualRect;

        public VCScrollable(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            scroll = new Point(0, 0);
            scrollRect = new Rectangle(0, 0, width, height);
            virtualRect = new Rectangle(0, 0, width, height);
        }

        /**
       * 得到容器图片
       */
        public override Image GetImage()
        {
            image = new Bitmap(this.Width, this.Height);
            using (Graphics gp = MainResourceManager.GetGraphics(image))
            {
                Image img = base.GetImage();

                // The source rectangle starts at scroll and has scrollRect's size. For example,
                // scroll (0,50) with a 200x100 view copies rows 50 to 149 of the canvas.
                gp.DrawImage(img, scrollRect, new Rectangle(scroll.X, scroll.Y, scrollRect.Width, scrollRect.Height),
                        GraphicsUnit.Pixel);
            }
            return image;
        }

        /**
         * 得到图片
         */
        protected override Bitmap GetBitmap()
        {
            return new Bitmap(this.virtualRect.Width, this.virtualRect.Height);
        }

        /**
       * 添加子控件
       * 
       * @param vc
       */
        public override void Add(IVirtualControl vc)
        {
            base.Add(vc);
            //更新虚拟区域大小
            if (virtualRect.Width < vc.Rectangle.Right)
            {
                virtualRect.Width = vc.Rectangle.Right;
            }
            if (virtualRect.Height < vc.Rectangle.Bottom)
            {
                virtualRect.Height = vc.Rectangle.Bottom;
            }
        }
    }
}
