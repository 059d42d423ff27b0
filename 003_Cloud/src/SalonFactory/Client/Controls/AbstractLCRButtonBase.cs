/*
 * Image buttons split horizontally into left, center and right sections, each clickable on its
 * own. The fixed size and the section widths come from the constructor. After EndInit, the default
 * and focus bitmaps are drawn once through the two abstract draw methods that subclasses supply.
 * Mouse movement finds the section under the pointer and paints that strip of the focus bitmap
 * over a copy of the default one. A click then raises LCRClick, carrying the section last tracked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Sys;
using System.ComponentModel;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// 左中央右で別々にクリック可能のボタン基本クラスです
    /// </summary>
    public abstract class AbstractLCRButtonBase : AbstractDrawBase
    {
        // クリックイベントハンドラー
        public event LCRClickEventHandler LCRClick;

        /// <summary>
        /// 定数
        /// </summary>
        private readonly Size DEFAULT_SIZE;

        /// <summary>
        /// 左の部分の大きさ
        /// </summary>
        private int w1;

        /// <summary>
        /// 中央の部分の大きさ
        /// </summary>
        private int w2;

        /// <summary>
        /// 右の部分の大きさ
        /// </summary>
        private int w3;

        /// <summary>
        /// デフォルト画像
        /// </summary>
        private Image defaultImage;

        /// <summary>
        /// フォーカス画像
        /// </summary>
        private Image focusImage;

        /// <summary>
        /// 現在フォーカスしている部分
        /// </summary>
        private LCRClickEventArgs.LCRType type;

        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <param name="width">横サイズ</param>
        /// <param name="height">縦サイズ</param>
        /// <param name="w1">左基準部分</param>
        /// <param name="w2">中央基準部分</param>
        /// <param name="w3">右基準部分</param>
        public AbstractLCRButtonBase(int width, int height, int w1, int w2, int w3)
        {
            // Kept so that OnResize can snap the control back, and so that both bitmaps share the
            // same dimensions.
            this.DEFAULT_SIZE = new Size(width, height);
            this.w1 = w1;
            this.w2 = w2;
            this.w3 = w3;
            // None means no section is highlighted, and OnMouseDown uses it to tell that tracking
            // has not run yet.
            this.type = LCRClickEventArgs.LCRType.None;
        }

        /// <summary>
        /// サイズを保証する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Any resize, whether from the designer or from layout, is undone, so the control
            // stays at the size the section widths were planned for.
            this.Width = DEFAULT_SIZE.Width;
            this.Height = DEFAULT_SIZE.Height;
        }

        /// <summary>
        /// 画像を作成、使用する事
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();

            // The bitmaps are created only at this point, so a control that never gets EndInit has
            // no images to show.
            this.CreateImage();
        }

        /// <summary>
        /// 画像を作成する
        /// </summary>
        private void CreateImage()
        {
            // While the inherited initialize flag is true, no bitmaps are built.
            if (this.initialize)
                return;

            // デフォルト画像
            this.defaultImage = new Bitmap(DEFAULT_SIZE.Width, DEFAULT_SIZE.Height);
            using (Graphics g = Graphics.FromImage(this.defaultImage))
                this.DrawDefaultImage(g);
            // The control shows a copy, so later highlight images taken from defaultImage start
            // from an untouched original.
            this.Image = defaultImage.Clone() as Image;

            // フォーカス画像
            this.focusImage = new Bitmap(DEFAULT_SIZE.Width, DEFAULT_SIZE.Height);
            using (Graphics g = Graphics.FromImage(this.focusImage))
                this.DrawFocusImage(g);
        }

        /// <summary>
        /// デフォルト画像を描画する
        /// </summary>
        /// <param name="g"></param>
        protected abstract void DrawDefaultImage(Graphics g);

        /// <summary>
        /// フォーカス画像を描画する
        /// </summary>
        /// <param name="g"></param>
        protected abstract void DrawFocusImage(Graphics g);

        /// <summary>
        /// マウスイベント通知
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // 判定
            LCRClickEventArgs.LCRType newT;
            // w12 is the right edge of the center part. With DayButton's 80/75/80 widths, x=100
            // gives Center and x=160 gives Right.
            int w12 = w1 + w2;
            // Anything at or past w12 counts as Right, including points beyond w1+w2+w3.
            if (e.X < w1)
            {
                newT = LCRClickEventArgs.LCRType.Left;
            }
            else if (e.X < w12)
            {
                newT = LCRClickEventArgs.LCRType.Center;
            }
            else
            {
                newT = LCRClickEventArgs.LCRType.Right;
            }

            // Redrawing happens only when the section changes, so moves inside the same part
            // create no new bitmap.
            if (newT != this.type)
            {
                // Each highlight starts from a fresh copy of the default bitmap, so only one
                // section at a time appears focused.
                Image newImage = this.defaultImage.Clone() as Image;
                using (Graphics g = Graphics.FromImage(newImage))
                {
                    switch (newT)
                    {
                        case LCRClickEventArgs.LCRType.Left:
                            g.DrawImage(this.focusImage,
                                new Rectangle(0, 0, w1, DEFAULT_SIZE.Height),
                                0, 0, w1, DEFAULT_SIZE.Height,
                                GraphicsUnit.Pixel);
                            break;

                        case LCRClickEventArgs.LCRType.Center:
                            // The source and destination rectangles match, so the focus strip
                            // lands on the same pixels. The strip starts one pixel past w1, so
                            // column w1 keeps the default image.
                            g.DrawImage(this.focusImage,
                                new Rectangle(w1 + 1, 0, w2, DEFAULT_SIZE.Height),
                                w1 + 1, 0, w2, DEFAULT_SIZE.Height,
                                GraphicsUnit.Pixel);
                            break;

                        case LCRClickEventArgs.LCRType.Right:
                            // As with the center, the strip starts at w12+1, so column w12 stays
                            // as in the default image.
                            g.DrawImage(this.focusImage,
                                new Rectangle(w12 + 1, 0, w3, DEFAULT_SIZE.Height),
                                w12 + 1, 0, w3, DEFAULT_SIZE.Height,
                                GraphicsUnit.Pixel);
                            break;
                    }
                }

                this.Image = newImage;
                this.type = newT;
            }
        }

        /// <summary>
        /// マウスクリックイベント通知
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // When no move has been tracked since entering or leaving, the section is worked out
            // from the press position, so the click that follows reports it.
            if (this.type == LCRClickEventArgs.LCRType.None)
                this.OnMouseMove(e);
        }

        /// <summary>
        /// マウスが外に出た
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Restores the plain image and clears the section, so the next press recalculates it
            // before any click is raised.
            this.Image = this.defaultImage;
            this.type = LCRClickEventArgs.LCRType.None;
        }

        /// <summary>
        /// マウスが入った
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // The click arrives after the press, so type already holds the section set by
            // OnMouseMove or OnMouseDown.
            base.OnClick(e);

            LCRClickEventArgs ce = new LCRClickEventArgs();
            ce.LCR = this.type;
            this.OnLCRClick(ce);
        }

        /// <summary>
        /// LCRクリック通知
        /// </summary>
        /// <param name="e"></param>
        protected void OnLCRClick(LCRClickEventArgs e)
        {
            if (this.LCRClick != null)
                this.LCRClick(this, e);
        }

        /// <summary>
        /// Browsable(true) makes the inherited Text property show in the designer's property grid.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
