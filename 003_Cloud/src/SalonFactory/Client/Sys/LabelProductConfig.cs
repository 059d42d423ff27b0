/*
 * Loads and saves an XML tree of label-sheet settings: companies, each with paper kinds, each with
 * products that give page margins, label counts, spacing between labels and the size of one label.
 * Create is the entry point. It calls Load, and if that yields null it builds an empty
 * configuration and tries to write it with Save, so any load failure, including an unreadable
 * existing file, ends with the file overwritten by an empty configuration when the write succeeds.
 * Load and Save hand the work to XmlUtil and log any exception through log4net instead of
 * throwing. The nested classes are public, with public parameterless constructors and settable
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;

using Cloud.Commons.Xml;

using log4net;

namespace Cloud.SalonFactory.Client.Sys
{
    /// <summary>
    /// ラベル商品管理クラス
    /// </summary>
    public class LabelProductConfig
    {
        #region 定数宣言

        /// <summary>
        /// コンフィグファイル名
        /// </summary>
        public const string FILE_NAME = "labelProduct.config";

        #endregion

        #region ロガー

        /// <summary>
        /// Named after the declaring type, LabelProductConfig. As a private static field it is not
        /// a public instance member, so it does not appear in the serialized XML.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region ファイルアクセス関数

        /// <summary>
        /// ファイル名を指定して管理クラスを作成する
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static LabelProductConfig Create(string file)
        {
            // Load returns null both when it catches an exception and when XmlUtil yields
            // something other than a LabelProductConfig, because of the as cast.
            LabelProductConfig config = Load(file);

            if (config == null)
            {
                config = new LabelProductConfig();
                // The bool from Save is not checked: a failed write is only logged, and the empty
                // config is still returned to the caller.
                Save(file, config);
            }

            return config;
        }

        /// <summary>
        /// ファイル名を指定して読み込む
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static LabelProductConfig Load(string file)
        {
            try
            {
                // The as cast turns a result of the wrong type into null instead of throwing
                // InvalidCastException.
                return XmlUtil.Load(file, typeof(LabelProductConfig)) as LabelProductConfig;
            }
            catch (Exception ex)
            {
                // The exception is logged under the message Load and swallowed, so callers see
                // only null and cannot tell a missing file from a malformed one.
                logger.Error("Load", ex);
                return null;
            }
        }

        /// <summary>
        /// ファイル名を指定して保存する
        /// </summary>
        /// <param name="file"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool Save(string file, LabelProductConfig config)
        {
            try
            {
                // The method reaches true only if XmlUtil.Save returns without throwing.
                XmlUtil.Save(file, typeof(LabelProductConfig), config);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged under the message Save and reported as false; nothing is
                // thrown to the caller.
                logger.Error("Save", ex);
                return false;
            }
        }

        #endregion

        #region コンストラクタ

        public LabelProductConfig()
        {
            // Starts with an empty list, so a new configuration, including the one Create writes,
            // has no companies rather than a null list.
            this.companys = new List<_Company>();
        }

        #endregion

        #region 会社リストプロパティ

        /// <summary>
        /// With no XmlElement attribute, the serializer takes the element name from the property
        /// name Companys, so renaming the property changes the XML shape that existing files must
        /// match.
        /// </summary>
        private List<_Company> companys;

        /// <summary>
        /// 会社リストを取得または設定します
        /// </summary>
        public List<_Company> Companys
        {
            get { return this.companys; }
            set { this.companys = value; }
        }

        #endregion

        #region 会社クラス

        /// <summary>
        /// 会社クラス
        /// </summary>
        public class _Company
        {
            #region コンストラクタ

            public _Company()
            {
                // Empty name and empty paper list, so a company added in code serializes without
                // null values.
                this.compnyName = "";
                this.paperKinds = new List<_PaperKind>();
            }

            #endregion

            #region 会社名プロパティ

            /// <summary>
            /// The field spelling does not matter to the XML; only the CompanyName property name is
            /// written.
            /// </summary>
            private string compnyName;

            /// <summary>
            /// 会社名を取得または設定します
            /// </summary>
            [XmlAttribute]
            public string CompanyName
            {
                // [XmlAttribute] makes XmlSerializer write CompanyName as an attribute of the
                // company element rather than as a child element.
                get { return this.compnyName; }
                set { this.compnyName = value; }
            }

            #endregion

            #region 用紙リストプロパティ

            private List<_PaperKind> paperKinds;

            /// <summary>
            /// 用紙リストを取得または設定します
            /// </summary>
            public List<_PaperKind> PaperKinds
            {
                get { return this.paperKinds; }
                set { this.paperKinds = value; }
            }

            #endregion

            #region 用紙クラス

            /// <summary>
            /// Nested inside _Company, so its full name is LabelProductConfig._Company._PaperKind;
            /// it groups products under one paper name.
            /// </summary>
            public class _PaperKind
            {
                #region コンストラクタ

                public _PaperKind()
                {
                    this.paperKindName = "";
                    // The product list starts empty, so a paper kind read or created without
                    // products still iterates safely.
                    this.products = new List<_Product>();
                }

                #endregion

                #region 用紙名プロパティ

                private string paperKindName;

                /// <summary>
                /// 用紙名を取得または設定します
                /// </summary>
                [XmlAttribute]
                public string PaperKindName
                {
                    // Written as an XML attribute, like CompanyName and ProductName.
                    get { return this.paperKindName; }
                    set { this.paperKindName = value; }
                }

                #endregion

                #region 商品リストプロパティ

                private List<_Product> products;

                /// <summary>
                /// 商品リストを取得または設定します
                /// </summary>
                public List<_Product> Producs
                {
                    // The element name follows the property name Producs, not the field name
                    // products, so files must use that spelling and renaming the property breaks
                    // reading of existing files.
                    get { return this.products; }
                    set { this.products = value; }
                }

                #endregion

                #region 商品クラス

                /// <summary>
                /// Layout of one label product: the name is an XML attribute, and each numeric
                /// value is an XML element that defaults to zero. Nothing here checks that margins,
                /// counts, spacing and sizes fit together on a page.
                /// </summary>
                public class _Product
                {
                    #region コンストラクタ

                    public _Product()
                    {
                        // Zero defaults mean a product added without values describes no labels
                        // and no margins.
                        this.productName = "";
                        this.topMargin = 0.0f;
                        this.leftMargin = 0.0f;
                        this.bottomMargin = 0.0f;
                        this.rightMargin = 0.0f;
                        this.columnCount = 0;
                        this.horizonSpace = 0.0f;
                        this.rowCount = 0;
                        this.verticalSpace = 0.0f;
                        this.labelWidth = 0.0f;
                        this.labelHeight = 0.0f;
                    }

                    #endregion

                    #region 商品名プロパティ

                    private string productName;

                    /// <summary>
                    /// 商品名を取得または設定します
                    /// </summary>
                    [XmlAttribute]
                    public string ProductName
                    {
                        get { return this.productName; }
                        set { this.productName = value; }
                    }

                    #endregion

                    #region 上マージンプロパティ

                    private float topMargin;

                    /// <summary>
                    /// 上マージンを取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float TopMargin
                    {
                        // No unit is defined here; the margins are stored as given.
                        get { return this.topMargin; }
                        set { this.topMargin = value; }
                    }

                    #endregion

                    #region 左マージンプロパティ

                    private float leftMargin;

                    /// <summary>
                    /// 左マージンを取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float LeftMargin
                    {
                        get { return this.leftMargin; }
                        set { this.leftMargin = value; }
                    }

                    #endregion

                    #region 下マージンプロパティ

                    private float bottomMargin;

                    /// <summary>
                    /// 下マージンを取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float BottomMargin
                    {
                        get { return this.bottomMargin; }
                        set { this.bottomMargin = value; }
                    }

                    #endregion

                    #region 右マージンプロパティ

                    private float rightMargin;

                    /// <summary>
                    /// 右マージンを取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float RightMargin
                    {
                        get { return this.rightMargin; }
                        set { this.rightMargin = value; }
                    }

                    #endregion

                    #region 縦ラベル数プロパティ

                    private int columnCount;

                    /// <summary>
                    /// 縦ラベル数を取得または設定します
                    /// </summary>
                    [XmlElement]
                    public int ColumnCount
                    {
                        // An int, unlike the float spacing and size values; zero is the default,
                        // and no minimum is enforced.
                        get { return this.columnCount; }
                        set { this.columnCount = value; }
                    }

                    #endregion

                    #region 横ラベル間隔プロパティ

                    private float horizonSpace;

                    /// <summary>
                    /// 横ラベル間隔を取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float HorizonSpace
                    {
                        // Stored as a float element and defaults to zero, so labels sit edge to
                        // edge unless a value is given.
                        get { return this.horizonSpace; }
                        set { this.horizonSpace = value; }
                    }

                    #endregion

                    #region 横ラベル数プロパティ

                    private int rowCount;

                    /// <summary>
                    /// 横ラベル数を取得または設定します
                    /// </summary>
                    [XmlElement]
                    public int RowCount
                    {
                        // The same int rule as ColumnCount applies, with zero as the default.
                        get { return this.rowCount; }
                        set { this.rowCount = value; }
                    }

                    #endregion

                    #region 縦ラベル間隔プロパティ

                    private float verticalSpace;

                    /// <summary>
                    /// 縦ラベル間隔を取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float VerticalSpace
                    {
                        // Pairs with HorizonSpace as the second gap value; both default to zero.
                        get { return this.verticalSpace; }
                        set { this.verticalSpace = value; }
                    }

                    #endregion

                    #region ラベル幅プロパティ

                    private float labelWidth;

                    /// <summary>
                    /// ラベル幅を取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float LabelWidth
                    {
                        // Width and height of one label, each written as its own XML element.
                        get { return this.labelWidth; }
                        set { this.labelWidth = value; }
                    }

                    #endregion

                    #region ラベル高さプロパティ

                    private float labelHeight;

                    /// <summary>
                    /// ラベル高さを取得または設定します
                    /// </summary>
                    [XmlElement]
                    public float LabelHeight
                    {
                        // Defaults to zero like LabelWidth, so a product whose size is never set
                        // describes labels with no area.
                        get { return this.labelHeight; }
                        set { this.labelHeight = value; }
                    }

                    #endregion
                }

                #endregion
            }

            #endregion
        }

        #endregion
    }
}
