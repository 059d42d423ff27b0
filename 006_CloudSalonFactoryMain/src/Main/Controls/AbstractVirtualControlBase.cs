/*
 * Provides the shared base for virtual controls: it stores their on/off state flags, a position
 * and size rectangle, and optional minimum and maximum bounds. The X, Y, Width and Height setters
 * clamp each value to those bounds and then call the OnMove or OnResize hook. Derived classes
 * supply drawing through GetImage, and ImageCache keeps the result until Refresh clears it.
 * Invalidate turns control coordinates into form coordinates by walking the parent chain in
 * FormPoint, then asks TopForm.Instance to repaint that area. A repaint after a visual change
 * needs Refresh, so the cached image is rebuilt before drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    /// <summary>
    /// 仮想コントロールの抽象基盤クラスです。
    /// </summary>
    internal abstract class AbstractVirtualControlBase : IVirtualControl, IDisposable
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        //=============
        //状態
        //=============

        /// <summary>
        /// アクティブ状態
        /// </summary>
        protected bool actived;
        /// <summary>
        /// イネーブル状態
        /// </summary>
        protected bool enabled;
        /// <summary>
        /// 可視状態
        /// </summary>
        protected bool visible;
        /// <summary>
        /// X軸移動状態
        /// </summary>
        protected bool isMoveX;
        /// <summary>
        /// Y軸移動状態
        /// </summary>
        protected bool isMoveY;
        /// <summary>
        /// 移動中状態
        /// </summary>
        protected bool isMoveing;
        /// <summary>
        /// 幅変化状態
        /// </summary>
        protected bool isSizeW;
        /// <summary>
        /// 高さ変化状態
        /// </summary>
        protected bool isSizeH;

        //=============
        //描画
        //=============

        /// <summary>
        /// 位置とサイズ
        /// </summary>
        protected Rectangle rectangle;
        /// <summary>
        /// 位置（親から見た相対指定）
        /// </summary>
        protected Point relativePoint;
        /// <summary>
        /// サイズ（親から見た相対指定）
        /// </summary>
        protected Size relativeSize;
        /// <summary>
        /// 最小の位置
        /// </summary>
        protected Point minPoint;
        /// <summary>
        /// 最大の位置
        /// </summary>
        protected Point maxPoint;
        /// <summary>
        /// 最小のサイズ
        /// </summary>
        protected Size minSize;
        /// <summary>
        /// 最大のサイズ
        /// </summary>
        protected Size maxSize;
        /// <summary>
        /// 親コンテナ
        /// </summary>
        protected VCContainer parent;

        //=============
        //処理
        //=============

        /// <summary>
        /// マウスの位置
        /// </summary>
        protected Point mousePoint;
        /// <summary>
        /// 描画オブジェクトのキャッシュ
        /// </summary>
        protected Image image;

        /// <summary>
        /// 描画オブジェクトの取得
        /// </summary>
        /// <returns></returns>
        public abstract Image GetImage();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="x">描画位置/0:指定なし</param>
        /// <param name="y">描画位置/0:指定なし</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        public AbstractVirtualControlBase(int x, int y, int width, int height)
        {
            // Every control starts inactive, enabled and visible, with all move and resize flags
            // off. The flags are only stored and read back here, so changing them does not move or
            // resize anything in this class.
            actived = false;
            enabled = true;
            visible = true;
            isMoveX = false;
            isMoveY = false;
            isMoveing = false;
            isSizeW = false;
            isSizeH = false;

            // The constructor stores x, y, width and height as given, without the min/max clamping
            // that the X, Y, Width and Height setters apply. relativePoint and relativeSize keep
            // their default of zero.
            rectangle = new Rectangle(x, y, width, height);
            // A bound of -1 turns that bound off, because the setters clamp only when the bound is
            // greater than -1. The defaults leave width, height and the upper position unbounded.
            // minPoint of (0,0) keeps X and Y, when set through the properties, from going below
            // zero: setting X to -7 stores 0.
            minPoint = new Point(0, 0);
            maxPoint = new Point(-1, -1);
            minSize = new Size(-1, -1);
            // No property in this class changes maxSize. Width and height therefore have no upper
            // bound unless a derived class assigns this field.
            maxSize = new Size(-1, -1);
            // With a null parent, FormPoint adds no offsets, so the control's own X and Y are
            // already form coordinates.
            parent = null;

            mousePoint = new Point();
        }

        #region プロパティメソッド
        //=============
        //状態
        //=============

        /// <summary>
        /// アクティブ状態の取得/設定
        /// </summary>
        virtual public bool Actived
        {
            get
            {
                return actived;
            }
            set
            {
                actived = value;
            }
        }

        /// <summary>
        /// イネーブル状態の取得/設定
        /// </summary>
        virtual public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// 可視状態の取得/設定
        /// </summary>
        virtual public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
            }
        }

        /// <summary>
        /// 移動状態の取得/設定
        /// X,Y両方に対して設定します。
        /// </summary>
        public bool IsMove
        {
            get
            {
                // True when either axis flag is set. The setter writes the same value to both
                // flags.
                return isMoveX || isMoveY;
            }
            set
            {
                isMoveX = value;
                isMoveY = value;
            }
        }

        /// <summary>
        /// X軸移動状態の取得/設定
        /// </summary>
        public bool IsMoveX
        {
            get
            {
                return isMoveX;
            }
            set
            {
                isMoveX = value;
            }
        }

        /// <summary>
        /// Y軸移動状態の取得/設定
        /// </summary>
        public bool IsMoveY
        {
            get
            {
                return isMoveY;
            }
            set
            {
                isMoveY = value;
            }
        }

        /// <summary>
        /// 移動中状態の取得/設定
        /// </summary>
        public bool IsMoveing
        {
            get
            {
                return isMoveing;
            }
            set
            {
                isMoveing = value;
            }
        }

        /// <summary>
        /// サイズ変更状態の取得/設定
        /// 幅、高さ両方に対して設定します。
        /// </summary>
        public bool IsSize
        {
            get
            {
                // Uses the same either/both rule as IsMove, applied to the width and height flags.
                return isSizeW || isSizeH;
            }
            set
            {
                isSizeW = value;
                isSizeH = value;
            }
        }

        /// <summary>
        /// サイズ変更状態の取得/設定
        /// 幅に対して設定します。
        /// </summary>
        public bool IsSizeW
        {
            get
            {
                return isSizeW;
            }
            set
            {
                isSizeW = value;
            }
        }


        /// <summary>
        /// サイズ変更状態の取得/設定
        /// 高さに対して設定します。
        /// </summary>
        public bool IsSizeH
        {
            get
            {
                return isSizeH;
            }
            set
            {
                isSizeH = value;
            }
        }

        /// <summary>
        /// フォーカス取得可否の取得/設定
        /// </summary>
        virtual public bool IsForcus
        {
            get
            {
                // Read-only, and returns true for every instance unless a derived class overrides
                // it.
                return true;
            }
        }
        #endregion

        #region プロパティメソッド
        //=============
        //描画
        //=============

        /// <summary>
        /// 位置とサイズの取得/設定
        /// </summary>
        virtual public Rectangle Rectangle
        {
            get
            {
                return rectangle;
            }
            set
            {
                // Assigning the whole rectangle skips the min/max clamping and does not call
                // OnMove or OnResize, unlike the X, Y, Width and Height setters.
                rectangle = value;
            }
        }

        /// <summary>
        /// 移動イベントが発生した際に呼ばれます。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMove(EventArgs e)
        {
        }

        /// <summary>
        /// X位置の取得/設定
        /// </summary>
        /// <value>X位置。</value>
        public int X
        {
            get
            {
                return rectangle.X;
            }
            set
            {
                // The minimum is applied before the maximum, so if the minimum exceeds the
                // maximum, the maximum wins. For example, MinX 50 and MaxX 20 turn a value of 10
                // into 50 and then 20. With MinX 0 and MaxX 100, a value of 150 is stored as 100.
                int x = value;

                if (minPoint.X > -1 && x < minPoint.X) x = minPoint.X;
                if (maxPoint.X > -1 && x > maxPoint.X) x = maxPoint.X;

                rectangle.X = x;

                // OnMove runs on every assignment, even when the clamped value equals the old one.
                // The base implementation does nothing.
                OnMove(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Y位置の取得/設定
        /// </summary>
        /// <value>Y位置。</value>
        public int Y
        {
            get
            {
                return rectangle.Y;
            }
            set
            {
                // Clamped the same way as X, against minPoint.Y and maxPoint.Y.
                int y = value;

                if (minPoint.Y > -1 && y < minPoint.Y) y = minPoint.Y;
                if (maxPoint.Y > -1 && y > maxPoint.Y) y = maxPoint.Y;

                rectangle.Y = y;

                OnMove(EventArgs.Empty);
            }
        }

        /// <summary>
        /// サイズ変更イベントが発生した際に呼ばれます。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnResize(EventArgs e)
        {
        }

        /// <summary>
        /// 幅の取得/設定
        /// </summary>
        /// <value>幅。</value>
        public int Width
        {
            get
            {
                return rectangle.Width;
            }
            set
            {
                // Clamped against minSize and maxSize. With the default -1 bounds the value is
                // stored as given, including zero or negative widths.
                int w = value;

                if (minSize.Width > -1 && w < minSize.Width) w = minSize.Width;
                if (maxSize.Width > -1 && w > maxSize.Width) w = maxSize.Width;

                rectangle.Width = w;

                // OnResize runs on every assignment. The base implementation is empty, so derived
                // classes react to resizing by overriding it.
                OnResize(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 高さ
        /// </summary>
        /// <value>高さ。</value>
        public int Height
        {
            get
            {
                return rectangle.Height;
            }
            set
            {
                // Uses the same clamping as Width, against the height bounds.
                int h = value;

                if (minSize.Height > -1 && h < minSize.Height) h = minSize.Height;
                if (maxSize.Height > -1 && h > maxSize.Height) h = maxSize.Height;

                rectangle.Height = h;

                OnResize(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 親から見たX位置の取得/設定
        /// </summary>
        /// <value>親から見たX位置。</value>
        public int RelativeX
        {
            get
            {
                return relativePoint.X;
            }
            set
            {
                // The relative position and size are only stored. Nothing in this class turns them
                // into the rectangle or reads them for drawing or invalidation.
                relativePoint.X = value;
            }
        }

        /// <summary>
        /// 親から見たY位置の取得/設定
        /// </summary>
        /// <value>親から見たY位置。</value>
        public int RelativeY
        {
            get
            {
                return relativePoint.Y;
            }
            set
            {
                relativePoint.Y = value;
            }
        }

        /// <summary>
        /// 親から見たサイズの取得/設定
        /// </summary>
        /// <value>親から見たサイズ。</value>
        public int RelativeWidth
        {
            get
            {
                return relativeSize.Width;
            }
            set
            {
                relativeSize.Width = value;
            }
        }

        /// <summary>
        /// 親から見た高さの取得/設定
        /// </summary>
        /// <value>親から見た高さ。</value>
        public int RelativeHeight
        {
            get
            {
                return relativeSize.Height;
            }
            set
            {
                relativeSize.Height = value;
            }
        }

        /// <summary>
        /// 最小のX位置の取得/設定
        /// </summary>
        /// <value>最小のX位置。</value>
        public int MinX
        {
            get
            {
                return minPoint.X;
            }
            set
            {
                // A new bound takes effect on the next X, Y, Width or Height assignment; the
                // current rectangle is not clamped again.
                minPoint.X = value;
            }
        }

        /// <summary>
        /// 最小のY位置の取得/設定
        /// </summary>
        /// <value>最小のY位置。</value>
        public int MinY
        {
            get
            {
                return minPoint.Y;
            }
            set
            {
                minPoint.Y = value;
            }
        }

        /// <summary>
        /// 最大のX位置の取得/設定
        /// </summary>
        /// <value>最大のX位置。</value>
        public int MaxX
        {
            get
            {
                return maxPoint.X;
            }
            set
            {
                maxPoint.X = value;
            }
        }

        /// <summary>
        /// 最大のY位置の取得/設定
        /// </summary>
        /// <value>最大のY位置。</value>
        public int MaxY
        {
            get
            {
                return maxPoint.Y;
            }
            set
            {
                maxPoint.Y = value;
            }
        }

        /// <summary>
        /// 最小の幅
        /// </summary>
        /// <value>最小の幅。</value>
        public int MinWidth
        {
            get
            {
                return minSize.Width;
            }
            set
            {
                minSize.Width = value;
            }
        }

        /// <summary>
        /// 最小の高さ
        /// </summary>
        /// <value>最小の高さ。</value>
        public int MinHeight
        {
            get
            {
                return minSize.Height;
            }
            set
            {
                minSize.Height = value;
            }
        }

        /// <summary>
        /// 親コンテナの取得/設定
        /// </summary>
        /// <value>親コンテナ。</value>
        virtual public VCContainer Parent
        {
            get
            {
                return parent;
            }
            set
            {
                // Changing the parent changes the offsets FormPoint adds, and so where Invalidate
                // asks the form to repaint.
                parent = value;
            }
        }

        /// <summary>
        /// コントロールに対するマウス位置の取得/設定
        /// </summary>
        /// <value>コントロールに対するマウス位置。</value>
        virtual public Point MousePoint
        {
            get
            {
                return mousePoint;
            }
            set
            {
                mousePoint = value;
            }
        }
        #endregion
        #region イベントメソッド

        /// <summary>
        /// クリック時の処理をオーバーライドします。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        virtual public void OnClick(EventArgs e)
        {
        }

        /// <summary>
        /// ダブルクリック時の処理をオーバーライドします。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        virtual public void OnDoubleClick(EventArgs e)
        {
        }

        /// <summary>
        /// マウスボタン押下時の処理をオーバーライドします。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        virtual public void OnMouseDown(MouseEventArgs e)
        {
        }

        /// <summary>
        /// マウス移動時の処理をオーバーライドします。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        virtual public void OnMouseMove(MouseEventArgs e)
        {
        }

        /// <summary>
        /// マウスボタン開放時の処理をオーバーライドします。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        virtual public void OnMouseUp(MouseEventArgs e)
        {
        }

        #endregion

        #region 描画メソッド

        /// <summary>
        /// 描画イメージの取得
        /// </summary>
        /// <value>描画イメージ。</value>
        virtual public Image ImageCache
        {
            get
            {
                // The image is built by the derived class's GetImage on first access and reused
                // until Refresh clears it. If GetImage returns null, the cache stays empty and
                // GetImage runs again on the next access.
                if (image == null)
                {
                    image = GetImage();
                }

                return image;
            }
        }

        /// <summary>
        /// 画面描画領域を更新する。
        /// </summary>
        virtual public void Invalidate()
        {
            //親が複数の場合（TOPFRAMEで重なりあう場合）、相対位置を計算していたが
            //元のままに（求めた結果）を渡していて、意図通りにInvalidateしていなかった為
            Point p = FormPoint();
            // Converts the control's own bounds to form coordinates. For example, a 40x20 control
            // at (10,5) inside a parent at (100,50) invalidates (110,55,40,20) on the top form.
            TopForm.Instance.Invalidate(new Rectangle(p.X, p.Y, this.rectangle.Width, rectangle.Height));
        }

        /// <summary>
        /// 画面描画領域を更新する。
        /// </summary>
        /// <param name="rect">更新する描画。</param>
        virtual public void Invalidate(Rectangle rect)
        {
            //親が複数の場合（TOPFRAMEで重なりあう場合）、相対位置を計算していたが
            //元のままに（求めた結果）を渡していて、意図通りにInvalidateしていなかった為
            Point p = FormPoint();
            // rect is given in control-local coordinates and shifted by the control's form
            // position. For example, rect (2,3,8,8) on a control whose form point is (110,55)
            // invalidates (112,58,8,8).
            TopForm.Instance.Invalidate(new Rectangle(p.X + rect.X, p.Y + rect.Y, rect.Width, rect.Height));
        }

        /// <summary>
        /// 画面描画領域を更新する。
        /// </summary>
        /// <param name="x">X位置。</param>
        /// <param name="y">Y位置。</param>
        /// <param name="w">幅。</param>
        /// <param name="h">高さ。</param>
        virtual public void Invalidate(int x, int y, int w, int h)
        {
            //親が複数の場合（TOPFRAMEで重なりあう場合）、相対位置を計算していたが
            //元のままに（求めた結果）を渡していて、意図通りにInvalidateしていなかった為
            Point p = FormPoint();
            // Works like the Rectangle overload, with the area passed as separate values.
            TopForm.Instance.Invalidate(new Rectangle(p.X + x, p.Y + y, w, h));
        }

        /// <summary>
        /// 描画データのキャッシュを改め、画面もまた更新する。
        /// </summary>
        public void Refresh()
        {
            // Clearing the cache first makes the next ImageCache read call GetImage again.
            // OnResize then runs before the invalidation, so anything a derived class recomputes
            // there is in place for the repaint.
            image = null;
            OnResize(EventArgs.Empty);

            Invalidate();
        }

        /// <summary>
        /// フォームから見た相対位置を計算します。
        /// </summary>
        /// <returns>フォームから見た相対座標。</returns>
        protected Point FormPoint()
        {
            // Starts from the control's own X and Y and adds the X and Y of each ancestor up the
            // Parent chain. For example, (10,5) inside a parent at (100,50) that sits in a
            // container at (20,20) gives (130,75).
            Point p = new Point(X, Y);
            IVirtualControl c = parent;
            while (c != null)
            {
                p.X += c.X;
                p.Y += c.Y;
                c = c.Parent;
            }

            return p;
        }
        #endregion

        #region デストラクタ

        /// <summary>
        /// デストラクタ。
        /// </summary>
        virtual public void Dispose()
        {
        }
        #endregion
    }
}
