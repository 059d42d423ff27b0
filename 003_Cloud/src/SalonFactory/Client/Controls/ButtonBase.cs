/*
 * A button control that swaps among three images (normal, focus/hover, disabled) by assigning one
 * of them to the inherited Image property on focus, mouse hover and enabled changes. Setting
 * DefaultImage also resizes the control to that image. Mouse enter calls OnLostFocus on a
 * different ButtonBase that is the form's active control, which resets that button to its default
 * image. Mouse leave calls OnGotFocus on the active ButtonBase, which gives it its focus image
 * again. DrawString lets derived classes draw Text centered in a normal or gray color, and a key
 * press while focused raises Click.
 */
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
    public class ButtonBase : AbstractDrawBase
    {
        #region 멤버변수
        /// <summary>
        /// Shown while the control is enabled and neither focused nor hovered.
        /// </summary>
        protected System.Drawing.Image defaultImage;
        /// <summary>
        /// Shown on focus or mouse hover while enabled; a null value is assigned to Image as it is.
        /// </summary>
        protected System.Drawing.Image focusImage;
        /// <summary>
        /// Shown while the control is disabled.
        /// </summary>
        protected System.Drawing.Image disableImage;
        #endregion

        /// <summary>
        /// The Selectable style and TabStop let the control take keyboard focus, which OnGotFocus
        /// and OnKeyPress depend on.
        /// </summary>
        public ButtonBase()
        {
            // Initialize
            defaultImage = null;
            focusImage = null;
            disableImage = null;

            this.TabStop = true;
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
        }

        // TabIndex 속성 보이기
        [System.ComponentModel.Browsable(true)]
        public new int TabIndex
        {
            // Redeclared with new only to carry Browsable(true); both accessors pass straight
            // through to the base.
            set
            {
                base.TabIndex = value;
            }
            get
            {
                return base.TabIndex;
            }
        }

        public ButtonBase(System.Drawing.Image defaultImage,
            System.Drawing.Image focusImage,
            System.Drawing.Image disableImage)
            : this()
        {
            // Initialize
            DefaultImage = defaultImage;
            // Order matters: DefaultImage runs first while disableImage is still null, so its
            // setter copies the default into disableImage, and DisableImage then replaces it with
            // the value passed here.
            FocusImage = focusImage;
            DisableImage = disableImage;
        }

        /// <summary>
        /// Passes the default image as the disabled image as well, so a disabled button looks the
        /// same as a normal one.
        /// </summary>
        public ButtonBase(System.Drawing.Image defaultImage, System.Drawing.Image focusImage)
            : this(defaultImage, focusImage, defaultImage)
        {
        }

        #region 함수
        protected void DrawString(System.Drawing.Graphics g, bool enable, System.Drawing.Rectangle rect)
        {
            System.Drawing.Brush foreBrush;
            // FORE_COLOR is used when enable is true and FORE_COLOR_GRAY otherwise; the text is
            // centered in rect using the control's Font.
            if (enable)
            {
                foreBrush = new System.Drawing.SolidBrush(SalonFactoryCommon.FORE_COLOR);
            }
            else
            {
                foreBrush = new System.Drawing.SolidBrush(SalonFactoryCommon.FORE_COLOR_GRAY);
            }

            g.DrawString(this.Text, this.Font, foreBrush, rect, Drawing.GraphicsUtil.CenterStringFormat);
        }

        protected void DrawString(System.Drawing.Graphics g, bool enable)
        {
            // Uses the whole client area, from (0,0) to (Width,Height).
            DrawString(g, enable, new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
        }
        #endregion

        #region 프로퍼티
        public System.Drawing.Image DefaultImage
        {
            set
            {
                this.defaultImage = value;

                // Fills disableImage only when none is set yet, so a disabled image given earlier
                // is kept.
                if (disableImage == null)
                {
                    disableImage = this.defaultImage;
                }

                // While disabled, Image keeps the disabled image, and the new default is shown by
                // OnEnabledChanged once the control is re-enabled.
                if (this.Enabled)
                {
                    this.Image = value;
                }

                // A null value leaves the size unchanged; otherwise an 80x24 image, for example,
                // makes the control 80x24.
                if (value != null)
                {
                    this.Width = value.Width;
                    this.Height = value.Height;
                }
            }
            get
            {
                return defaultImage;
            }
        }

        public System.Drawing.Image FocusImage
        {
            set
            {
                // Only stored; it takes effect at the next focus or mouse enter.
                this.focusImage = value;
            }
            get
            {
                return focusImage;
            }
        }

        public System.Drawing.Image DisableImage
        {
            set
            {
                this.disableImage = value;

                // While enabled, the value is only stored, and OnEnabledChanged shows it when the
                // control becomes disabled.
                if (!this.Enabled)
                {
                    this.Image = value;
                }
            }
            get
            {
                return disableImage;
            }
        }
        #endregion

        #region 이벤트 처리
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);

            // A disabled button keeps its disabled image even when it gets focus.
            if (this.Enabled)
            {
                this.Image = focusImage;
            }
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);

            if (this.Enabled)
            {
                this.Image = defaultImage;
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);

            if (this.Enabled)
            {
                this.Image = focusImage;

                // Form 찾기
                System.Windows.Forms.Form form = this.TopLevelControl as System.Windows.Forms.Form;

                // Skipped when the top-level control is not a Form.
                if (form != null)
                {
                    // Calls OnLostFocus directly, so the other button's image goes back to its
                    // default while keyboard focus stays where it is.
                    if (form.ActiveControl is ButtonBase && form.ActiveControl != this)
                    {
                        (form.ActiveControl as ButtonBase).OnLostFocus(System.EventArgs.Empty);
                    }
                }
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this.Enabled)
            {
                this.Image = defaultImage;

                // Form 찾기
                System.Windows.Forms.Form form = this.TopLevelControl as System.Windows.Forms.Form;

                if (form != null)
                {
                    // There is no check against this, so if this button still holds focus it gets
                    // its focus image again right after being reset to the default.
                    if (form.ActiveControl is ButtonBase)
                    {
                        (form.ActiveControl as ButtonBase).OnGotFocus(System.EventArgs.Empty);
                    }
                }
            }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);

            // On enable the default image is restored whatever the focus or hover state.
            if (this.Enabled)
            {
                // 활성화 상태이면, default image 사용
                this.Image = defaultImage;
            }
            else
            {
                // 비활성화 상태이면, disable image 사용
                this.Image = disableImage;
            }
        }
        #endregion

        #region Key Event
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Any character key, not only Enter or Space, fires Click while the control is enabled
            // and focused.
            if (this.Enabled && this.Focused)
            {
                this.OnClick(System.EventArgs.Empty);
            }
        }
        #endregion

        #region Browsable 문제
        /// <summary>
        /// Text and Font are overridden only to carry Browsable(true); the values pass through to
        /// the base.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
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

        [System.ComponentModel.Browsable(true)]
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        #endregion
    }
}
