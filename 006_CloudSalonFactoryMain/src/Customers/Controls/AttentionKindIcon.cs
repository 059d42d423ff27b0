/*
 * Shows a customer's attention state as an 11x15 picture. SetKind puts the shared attention bitmap
 * into Image for an attention kind and clears Image otherwise. GetKind reads the state back by
 * comparing Image with that same bitmap instance.
 */
using System.Windows.Forms;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Common.Types;
using System.Drawing;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 要注意区分コントロールです。
    /// </summary>
    public class AttentionKindIcon : PictureBox
    {
        private static readonly Bitmap attentionImage = Resources.Attention;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public AttentionKindIcon()
        {
            Size = new Size(11, 15);
        }

        /// <summary>
        /// 選択されている要注意区分を返します。
        /// </summary>
        /// <returns>選択されている要注意区分</returns>
        public AttentionKind GetKind()
        {
            // This is a reference comparison, so only the shared static bitmap counts as
            // Attention, and any other image assigned to Image reads back as Normal.
            if (this.Image == attentionImage)
                return AttentionKind.Attention;
            else
                return AttentionKind.Normal;
        }

        /// <summary>
        /// 要注意区分を指定します。
        /// </summary>
        /// <param name="attentionKind">要注意区分</param>
        public void SetKind(AttentionKind attentionKind)
        {
            if (attentionKind.IsAttention())
                this.Image = attentionImage;
            else
                this.Image = null;
        }
    }
}
