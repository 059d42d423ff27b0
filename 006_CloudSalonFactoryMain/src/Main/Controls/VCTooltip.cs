/*
 * Draws a framed tooltip bitmap that can be shown at a given rectangle on the virtual-control
 * surface. Show stretches a border image to the rectangle's size, raises Paint so handlers can
 * draw content on that bitmap, then stores the bitmap as the control's image and brings the
 * control to the front. The bitmap is rebuilt on every Show. Clicks are forwarded to the base
 * class first, then to Click subscribers.
 */
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    /// <summary>
    /// VirtualControlでのTooltipです。
    /// </summary>
    class VCTooltip : AbstractVirtualControlBase 
    {
        #region Eventハンドラ

        /// <summary>
        /// 描画イベント
        /// </summary>
        public event PaintEventHandler Paint;

        /// <summary>
        /// Clickイベントイベントハンドラ。FormのClickが来る場合は一旦全てを外すのでここは呼ばれません。
        /// </summary>
        public event EventHandler Click;

        #endregion Eventハンドラ

        /// <summary>
        /// Holds the bitmap built by the latest Show. It stays null until Show first runs, and
        /// GetImage returns it as is.
        /// </summary>
        private Image mainImage;

        #region コンストラクタ


        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public VCTooltip()
            : base(0, 0, 0, 0)
        {
            // The tooltip starts hidden with an empty rectangle, so Show(Rectangle) or a size set
            // beforehand is needed: a Bitmap cannot be created with zero width or height.
            visible = false;
        }

        #endregion コンストラクタ

        #region イベントハンドラ

        /// <summary>
        /// 短形を指定してツールチップを表示します。
        /// </summary>
        /// <param name="rect">短形</param>
        public void Show(Rectangle rect)
        {
            // The rectangle is stored before Show() runs because Show() takes the bitmap size from
            // it.
            rectangle = rect;
            this.Show();
        }

        /// <summary>
        /// ツールチップを表示します。
        /// </summary>
        public void Show()
        {
            // Width and height come from the current rectangle. Position plays no part here
            // because the frame is drawn at the bitmap's own origin.
            mainImage = new Bitmap(rectangle.Width, rectangle.Height);
            using (Graphics g = MainResourceManager.GetGraphics(mainImage))
            {
                // Nine-slice drawing: the four 20x20 corners are copied from source offsets 0 and
                // 38, and the edges and centre are 1-pixel strips at offset 29, stretched. For a
                // 100x60 rectangle, the top strip fills 60x20 and the centre fills 60x20 starting
                // at (20,20).
                Image img = Resources.MainTooltip;
                g.DrawImage(img, new Rectangle(0, 0, 20, 20), 0, 0, 20, 20, GraphicsUnit.Pixel); 
                g.DrawImage(img, new Rectangle(20, 0, rectangle.Width - 40, 20), 29, 0, 1, 20, GraphicsUnit.Pixel); 
                g.DrawImage(img, new Rectangle(rectangle.Width - 20, 0, 20, 20), 38, 0, 20, 20, GraphicsUnit.Pixel); 

                g.DrawImage(img, new Rectangle(0, 20, 20, rectangle.Height - 40), 0, 20, 20, 1, GraphicsUnit.Pixel); 
                g.DrawImage(img, new Rectangle(20, 20, rectangle.Width - 40, rectangle.Height - 40), 29, 29, 1, 1, GraphicsUnit.Pixel); 
                g.DrawImage(img, new Rectangle(rectangle.Width - 20, 20, 20, rectangle.Height - 40), 38, 20, 20, 1, GraphicsUnit.Pixel); 

                g.DrawImage(img, new Rectangle(0, rectangle.Height - 20, 20, 20), 0, 38, 20, 20, GraphicsUnit.Pixel); 
                g.DrawImage(img, new Rectangle(20, rectangle.Height - 20, rectangle.Width - 40, 20), 29, 38, 1, 20, GraphicsUnit.Pixel); 
                g.DrawImage(img, new Rectangle(rectangle.Width - 20, rectangle.Height - 20, 20, 20), 38, 38, 20, 20, GraphicsUnit.Pixel);

                // The paint handlers receive the rectangle's size at origin 0,0, matching the
                // bitmap they draw on.
                PaintEventArgs e = new PaintEventArgs(g, new Rectangle(0, 0, rectangle.Width, rectangle.Height));
                //サブクラスでOverrideできるように
                this.OnPaint(e);
            }
            // The bitmap is handed to the base field only after the Graphics is disposed, so
            // handler drawing is complete.
            image = mainImage;
            
            // The control is moved to the top of the virtual-control order before it becomes
            // visible.
            TopForm.Instance.BringToFront(this);
            visible = true;
        }

        /// <summary>
        /// サブクラスでOverrideできるようにしておきます。
        /// </summary>
        /// <param name="pe"></param>
        protected virtual void OnPaint(PaintEventArgs pe)
        {
            if (Paint != null)
            {
                this.Paint(this, pe);
            }
        }

        /// <summary>
        /// Clickイベントハンドラ
        /// </summary>
        /// <param name="e"></param>
        public override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            //Click通知
            if (Click != null)
            {
                this.Click(this, e);
            }
        }

        //非公開のメソッドですが、サブクラスでOverrideできるように
        public override Image GetImage()
        {
            return mainImage;
        }
        #endregion イベントハンドラ

        #region プロパティ

        public override bool Actived
        {
            set
            {
                actived = value;
                // Invalidate is called after the flag is stored, so the new state is set before it
                // runs.
                Invalidate();
            }
            get
            {
                return actived;
            }
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }
        #endregion プロパティ
    }
}
