using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 性別区分を表示するコントロールです（性別の画像はないため区分名を表示します）。
    /// </summary>
    public class SexKindIcon : Label
    {
        private SexKind sexKind = SexKind.None;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public SexKindIcon()
        {
            AutoSize = true;
        }

        /// <summary>
        /// 表示している性別区分を返します。
        /// </summary>
        public SexKind GetKind()
        {
            return sexKind;
        }

        /// <summary>
        /// 性別区分を指定します。
        /// </summary>
        public void SetKind(SexKind sexKind)
        {
            this.sexKind = sexKind;
            // None shows empty text. Because of AutoSize, the label then shrinks to nothing.
            this.Text = sexKind.IsNone() ? "" : sexKind.Name;
        }
    }
}
