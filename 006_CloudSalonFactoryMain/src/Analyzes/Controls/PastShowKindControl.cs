/*
 * A check box that stands for showing or hiding one earlier period. GetKind and SetKind map its
 * checked state to PastShowKind Show or Hidden. Its label is built from Type and from the period
 * kind given to SetYMWDKind, not from any text set on it. AutoSize is forced on and Size ignores
 * writes, so the control sizes itself to that label.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    /// <summary>
    /// 前1年~前3年表示設定です。
    /// </summary>
    public sealed class PastShowKindControl : CheckBox
    {
        /// <summary>
        /// Chooses the label prefix in GetTypeName; None gives an empty label.
        /// </summary>
        private Types type = PastShowKindControl.Types.None;
        /// <summary>
        /// While this is None, GetTypeName falls back to the year kind's name.
        /// </summary>
        private YMWDKind ymwdKind = YMWDKind.None;

        public PastShowKindControl()
        {
            base.AutoSize = true;
        }

        /// <summary>
        /// 表示情報の種類を取得・設定します。
        /// </summary>
        public Types Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// サイズを取得・設定（変更不可）します。
        /// </summary>
        [ReadOnly(true)]
        public new Size Size
        {
            get { return base.Size; }
            // Writes are discarded, so the size stays whatever AutoSize computes from the label.
            set { }
        }

        /// <summary>
        /// 情報の表示モードを取得します。
        /// </summary>
        public PastShowKind GetKind()
        {
            if (this.Checked)
            {
                return PastShowKind.Show;
            }
            return PastShowKind.Hidden;
        }

        /// <summary>
        /// 表示モードを設定します。
        /// </summary>
        public void SetKind(PastShowKind pastShowKind)
        {
            this.Checked = pastShowKind.IsShow();
        }

        public void SetYMWDKind(YMWDKind ymwdKind)
        {
            this.ymwdKind = ymwdKind;
        }

        private string GetTypeName()
        {
            // Example: Type Past2 with no kind set yields "前々" followed by YMWDKind.Year.Name;
            // Past1 with a kind set yields "前" followed by that kind's name.
            string name = ymwdKind.IsNone() ? YMWDKind.Year.Name : ymwdKind.Name;
            switch (this.type)
            {
                case Types.None:
                    {
                        return "";
                    }
                case Types.Past1:
                    {
                        return "前" + name;
                    }
                case Types.Past2:
                    {
                        return "前々" + name;
                    }
            }
            return "";
        }

        [Browsable(false), ReadOnly(true)]
        public override string Text
        {
            // Only the getter is overridden, so reading Text always returns the computed label.
            get { return this.GetTypeName(); }
        }

        [Browsable(false), ReadOnly(true)]
        public new bool AutoSize
        {
            get { return base.AutoSize; }
        }

        public enum Types
        {
            None = 0,
            Past1 = 1,
            Past2 = 2,
        }
    }
}
