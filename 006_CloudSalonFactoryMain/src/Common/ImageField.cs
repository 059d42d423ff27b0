/*
 * Holds the fixed details of one field (default index, type, key, group key, name, title flag)
 * plus a settable last-row flag, and turns them into images for a tree-style field list.
 * GetHeadIcon picks the icon from the two flags, and both HeadIcon and DisplayImage call it again
 * on every read instead of caching a result. DisplayImage passes that icon, the name and the title
 * flag to FieldImage and returns its Image. IsLast should be set before either image is read,
 * because the icon depends on it.
 */
using System.Drawing;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Common
{
    public class ImageField
    {
        private int defaultIndex;
        private FieldTypes fieldType;
        private string key;
        private string groupKey;
        private string name;
        private bool isTitle;
        private bool isLast;

        /// <summary>
        /// Leaves every field at its default: index 0, type Authorize, null strings and both flags
        /// false.
        /// </summary>
        public ImageField()
        { }

        public ImageField(int defaultIndex, FieldTypes fieldType, string key, string groupKey, string name, bool isTitle)
        {
            this.defaultIndex = defaultIndex;
            this.fieldType = fieldType;
            this.key = key;
            this.groupKey = groupKey;
            this.name = name;
            this.isTitle = isTitle;
        }

        /// <summary>既定順番</summary>
        public int DefaultIndex
        {
            get { return defaultIndex; }
        }

        /// <summary>項目種類</summary>
        public FieldTypes FieldType
        {
            get { return fieldType; }
        }

        /// <summary>項目キー</summary>
        public string Key
        {
            get { return key; }
        }

        /// <summary>グループキー</summary>
        public string GroupKey
        {
            get { return groupKey; }
        }

        /// <summary>項目名</summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>項目表示時の見出しフラグ</summary>
        public bool IsTitle
        {
            get { return isTitle; }
        }

        /// <summary>リストの最終行フラグ</summary>
        public bool IsLast
        {
            get { return isLast; }
            // IsLast is the only value that can change after construction, and the constructor
            // never sets it.
            set { isLast = value; }
        }

        // Start Icon
        /// <summary>アイコン</summary>
        public Image HeadIcon
        {
            get { return GetHeadIcon(); }
        }
        
        public Image DisplayImage
        {
            get { return new FieldImage(GetHeadIcon(), name, isTitle).Image; }
        }

        public Image GetHeadIcon()
        {
            // The title check comes first, so a title row never gets a tree line, even when IsLast
            // is true.
            if (isTitle)
                return new Bitmap(1, 1);
            else if (isLast)
                return Resources.TreeLineBottom;
            else
                return Resources.TreeLineMiddle;
        }
        // End Icon

        public enum FieldTypes
        {
            /// <summary>
            /// Authorize is value 0, which is the type a parameterless ImageField gets.
            /// </summary>
            Authorize,
            MainPanelAuthorize,
            OptionOfferAuthorize,
            ExportAuthorize,
            DMAuthorize,
            AddressKind
        }
    }
}
