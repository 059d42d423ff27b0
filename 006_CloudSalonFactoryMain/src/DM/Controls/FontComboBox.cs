/*
 * Fills a typing-disabled combo box with the installed font families that offer a regular style,
 * and checks whether a given font name is among them. Both the display text and the value come
 * from each family's Name. SetDatasource must run before IsContains can match anything, because
 * both use the same list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace Cloud.SalonFactory.Main.DM.Controls
{
    /// <summary>
    /// フォント選択の為の拡張コンボボックスコントロール
    /// </summary>
    public class FontComboBox : ComboBox
    {
        /// <summary>
        /// フォントリスト
        /// </summary>
        private IList<FontFamily> list;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FontComboBox()
        {
            // With ValueMember set to "Name", SelectedValue gives the font name as a string rather
            // than the FontFamily object.
            this.DisplayMember = "Name";
            this.ValueMember = "Name";
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.list = new List<FontFamily>();
        }

        /// <summary>
        /// データソースをセットする
        /// </summary>
        public void SetDatasource()
        {
            // Clearing first lets repeated calls rebuild the list without adding duplicate
            // families.
            list.Clear();
            InstalledFontCollection fonts = new InstalledFontCollection();
            foreach (FontFamily family in fonts.Families)
            {
                // Families that have no regular style, such as bold-only ones, are left out.
                if (family.IsStyleAvailable(FontStyle.Regular))
                {
                    list.Add(family);
                }
            }
            this.DataSource = list;
        }

        /// <summary>
        /// フォントが存在するかどうか
        /// </summary>
        /// <param name="font">フォント名</param>
        /// <returns>True:存在する, False:存在しない</returns>
        public bool IsContains(string font)
        {
            // The match is exact and case-sensitive, and it returns false until SetDatasource has
            // filled the list.
            foreach (FontFamily family in list)
            {
                if (family.Name == font)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
