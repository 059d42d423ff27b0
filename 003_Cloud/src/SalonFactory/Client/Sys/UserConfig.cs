/*
 * Holds one user's client settings as a tree of nested section objects and stores that tree
 * through XmlUtil. Each section has a parameterless constructor that sets defaults, and public
 * properties marked with System.Xml.Serialization attributes. Create is the usual entry point: it
 * calls Load, and when Load yields null it builds a default instance and writes it with Save. Load
 * and Save catch every exception and log it, then report failure as null or false instead of
 * throwing. Helper methods on some sections, such as GetFormPosition, change only the in-memory
 * tree; those changes reach the file on the next Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;
using Cloud.Commons.Xml;
using System.Windows.Forms;
using Cloud.Commons;
using log4net;
using Cloud.SalonFactory.Common.Types;
namespace Cloud.SalonFactory.Client.Sys
{
    /// <summary>
    /// ユーザーの設定.
    /// </summary>
    public sealed class UserConfig
    {
        /// <summary>
        /// One logger for the class. GetCurrentMethod().DeclaringType resolves to UserConfig here,
        /// so the logger is named after this type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// File name constant for callers; Create, Load and Save take whatever path they are given
        /// and do not read this constant themselves.
        /// </summary>
        public const string FILE_NAME = "User.config";
        /// <summary>
        /// Returns the stored config for the path if it can be read, otherwise a default instance
        /// that has just been written to that path. It never returns null, because the fallback is
        /// always a newly constructed object.
        /// </summary>
        public static UserConfig Create(string file)
        {
            // Null here covers a file that could not be read and content that is not a UserConfig.
            // Load turns any exception, and any failed cast, into null.
            UserConfig config = Load(file);
            //ないときには作成する.
            if (config == null)
            {
                config = new UserConfig();
                // Writes the defaults so a later Load finds a file. If writing fails, Save logs
                // the error and returns false, and the in-memory defaults are returned either way.
                Save(file, config);
            }
            return config;
        }
        /// <summary>
        /// 設定ファイルを読み込む.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static UserConfig Load(string file)
        {
            // Any exception from XmlUtil is caught and logged under "Load", so callers get null
            // instead of an exception. The as cast also gives null if the loaded object is of
            // another type.
            try
            {
                return XmlUtil.Load(file, typeof(UserConfig)) as UserConfig;
            }
            catch (Exception ex)
            {
                logger.Error("Load", ex);
                return null;
            }
        }

        /// <summary>
        /// Writes the whole config to the file and returns true. On failure it logs the exception
        /// under "Save" and returns false; nothing is thrown to the caller.
        /// </summary>
        public static bool Save(string file, UserConfig config)
        {
            try
            {
                XmlUtil.Save(file, typeof(UserConfig), config);
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Save", ex);
                return false;
            }
        }
         
        /// <summary>
        /// Data-handling section with a single flag, DeleteMaster, which starts as false.
        /// </summary>
        public class _Data
        {
            private bool deleteMaster;
            [XmlElement]
            public bool DeleteMaster
            {
                get { return deleteMaster; }
                set { deleteMaster = value; }
            }
            public _Data()
            {
                deleteMaster = false;
            }
        }
        /// <summary>
        /// 起動時の設定.
        /// </summary>
        public class _Init
        {
            /// <summary>
            /// Startup section. The constructor sets the three flags to true and DefaultUser to a
            /// string of seven zeros.
            /// </summary>
            private bool checkData;
            private bool saveLoginPass;
            private bool selectLoginUser;
            private string defaultUser;

            [XmlElement]
            public bool CheckData
            {
                get { return checkData; }
                set { checkData = value; }
            }
            [XmlElement]
            public bool SaveLoginPass
            {
                get { return saveLoginPass; }
                set { saveLoginPass = value; }
            }
            [XmlElement]
            public bool SelectLoginUser
            {
                get { return selectLoginUser; }
                set { selectLoginUser = value; }
            }
            [XmlElement]
            public string DefaultUser
            {
                get { return defaultUser; }
                set { defaultUser = value; }
            }

            /// <summary>
            /// With XmlSerializer, an object is built through this parameterless constructor before
            /// its elements are read. Any value absent from a loaded file therefore keeps the
            /// default set here.
            /// </summary>
            public _Init()
            {
                checkData = true;
                saveLoginPass = true;
                selectLoginUser = true;
                defaultUser = "0000000";
            }
        }
        /// <summary>
        /// 伝票の設定.
        /// </summary>
        public class _Slip
        {
            private bool selectPosUser;
            private bool posUserPassword;
            private bool checkPosPass;
            /// <summary>
            /// Kept as the typed value, but written to XML only as its Kind string through the
            /// DefaultPosUserKind property.
            /// </summary>
            private DefaultPosUserKind defaultPosUserKind;
            private string defaultPosEmploee;
            [XmlElement]
            public bool SelectPosUser
            {
                get { return selectPosUser; }
                set { selectPosUser = value; }
            }
            [XmlElement]
            public bool PosUserPassword
            {
                get { return posUserPassword; }
                set { posUserPassword = value; }
            }
            [XmlElement]
            public bool CheckPosPass
            {
                get { return checkPosPass; }
                set { checkPosPass = value; }
            }
            /// <summary>
            /// The XML holds only the Kind string. Both get and set go through the wrapped
            /// defaultPosUserKind value, so a string read from the file is handed to that type's
            /// Kind setter without any check here.
            /// </summary>
            [XmlElement]
            public string DefaultPosUserKind
            {
                get { return defaultPosUserKind.Kind; }
                set { defaultPosUserKind.Kind = value; }
            }
            [XmlElement]
            public string DefaultPosEmploee
            {
                get { return defaultPosEmploee; }
                set { defaultPosEmploee = value; }
            }

            public _Slip()
            {
                selectPosUser = false;
                posUserPassword = false;
                checkPosPass = false;
                // The type name is fully qualified because, inside this class, DefaultPosUserKind
                // names the string property declared above. Without the qualification, the simple
                // name would resolve to that property and not reach the type's None member.
                defaultPosUserKind = Cloud.SalonFactory.Common.Types.DefaultPosUserKind.None;
                defaultPosEmploee = "";
            }
        }

        /// <summary>
        /// POS section. By default Use and ReOpen are off, AsyncMode, Transaction, SetDate and
        /// SetTime are on, and both layout values are empty.
        /// </summary>
        public class _POS
        {
            private bool use;
            private bool asyncMode;
            private bool reOpen;
            private bool transaction;
            private bool setDate;
            private bool setTime;


            [XmlElement]
            public bool Use
            {
                get { return use; }
                set { use = value; }
            }
            [XmlElement]
            public bool AsyncMode
            {
                get { return asyncMode; }
                set { asyncMode = value; }
            }
            [XmlElement]
            public bool ReOpen
            {
                get { return reOpen; }
                set { reOpen = value; }
            }
            [XmlElement]
            public bool Transaction
            {
                get { return transaction; }
                set { transaction = value; }
            }
            [XmlElement]
            public bool SetDate
            {
                get { return setDate; }
                set { setDate = value; }
            }
            [XmlElement]
            public bool SetTime
            {
                get { return setTime; }
                set { setTime = value; }
            }
            /// <summary>
            /// Empty string, not null, is the starting value for both LayoutName and
            /// LayoutFilePath.
            /// </summary>
            private string layoutName = "";
            [XmlElement]
            public string LayoutName
            {
                get { return layoutName; }
                set { layoutName = value; }
            }

            private string layoutFilePath = "";
            [XmlElement]
            public string LayoutFilePath
            {
                get { return layoutFilePath; }
                set { layoutFilePath = value; }
            }

            public _POS()
            {
                use = false;
                asyncMode = true;
                reOpen = false;
                transaction = true;
                setDate = true;
                setTime = true;

                layoutName = "";
                layoutFilePath = "";
            }
        }
        /// <summary>
        /// Export section. Punctuation defaults to Comma, WithCode to false and WithActiveKind to
        /// true.
        /// </summary>
        public class _Export
        {
            private PunctuationKind punctuationKind;
            private bool withCode;
            private bool withActiveKind;
            /// <summary>
            /// As in the slip section, the punctuation kind reaches the XML only as its Kind
            /// string. Setting it writes that string into the wrapped value.
            /// </summary>
            [XmlElement]
            public string PunctuationKind
            {
                get { return punctuationKind.Kind; }
                set { punctuationKind.Kind = value; }
            }
            [XmlElement]
            public bool WithCode
            {
                get { return withCode; }
                set { withCode = value; }
            }
            [XmlElement]
            public bool WithActiveKind
            {
                get { return withActiveKind; }
                set { withActiveKind = value; }
            }

            public _Export()
            {
                // Qualified for the same reason as in _Slip: here PunctuationKind names the string
                // property, which hides the type.
                punctuationKind = Cloud.SalonFactory.Common.Types.PunctuationKind.Comma;
                withCode = false;
                withActiveKind = true;
            }

            /// <summary>
            /// Gives callers the typed value directly. As a method rather than a property, it is
            /// not written to the XML.
            /// </summary>
            public PunctuationKind GetPunctuationKind()
            {
                return punctuationKind;
            }
        }
        /// <summary>
        /// Window位置保存用.
        /// </summary>
        public class _Window
        {
            /// <summary>
            /// Window section. Position saving is off by default, and the position list starts
            /// empty, never null.
            /// </summary>
            private bool savePosition;
            private List<_FormPosition> formPositions;
            [XmlElement]
            public bool SavePosition
            {
                get { return savePosition; }
                set { savePosition = value; }
            }
            /// <summary>
            /// Each entry is written as a Form element inside the FormPositions element.
            /// </summary>
            [XmlArrayItem("Form", typeof(_FormPosition))]
            public List<_FormPosition> FormPositions
            {
                get { return formPositions; }
                set { formPositions = value; }
            }

            public _Window()
            {
                savePosition = false;
                formPositions = new List<_FormPosition>();
            }
            /// <summary>
            /// from idを指定して取得します
            /// 存在しない場合新規作成します
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            public _FormPosition GetFormPosition(string id)
            {
                // Linear search by exact, case-sensitive ID. If several entries share an ID, the
                // first one in list order is returned.
                foreach (_FormPosition fp in formPositions)
                {
                    if (fp.ID == id)
                    {
                        return fp;
                    }
                }
                // A missing ID gets a new entry with -1 for left, top, width and height. It is
                // appended so the next call with the same ID returns this same object; it reaches
                // the file only on the next Save.
                _FormPosition f = new _FormPosition(id);
                //リストに追加する
                formPositions.Add(f);
                return f;
            }
            /// <summary>
            /// 新規にフォームの位置設定を作成する
            /// </summary>
            /// <param name="id"></param>
            /// <param name="left"></param>
            /// <param name="top"></param>
            /// <param name="width"></param>
            /// <param name="height"></param>
            public void AddFormPosition(string id, int left, int top, int width, int height)
            {
                // Appends without looking for an existing ID. Calling it for an ID already in the
                // list adds a second entry, and GetFormPosition keeps returning the earlier one.
                formPositions.Add(new _FormPosition(id, left, top, width, height));
            }
            /// <summary>
            /// 各フォーム位置
            /// </summary>
            public class _FormPosition
            {
                /// <summary>
                /// All five values are written as attributes of the entry's Form element.
                /// </summary>
                private string id;
                private int left;
                private int top;
                private int width;
                private int height;
                [XmlAttribute]
                public string ID
                {
                    get { return id; }
                    set { id = value; }
                }
                [XmlAttribute]
                public int Left
                {
                    get { return left; }
                    set { left = value; }
                }
                [XmlAttribute]
                public int Top
                {
                    get { return top; }
                    set { top = value; }
                }
                [XmlAttribute]
                public int Width
                {
                    get { return width; }
                    set { width = value; }
                }
                [XmlAttribute]
                public int Height
                {
                    get { return height; }
                    set { height = value; }
                }
                /// <summary>
                /// Stores the values as given, with no range check, so negative or zero sizes are
                /// kept.
                /// </summary>
                public _FormPosition(string id, int left, int top, int width, int height)
                {
                    this.id = id;
                    this.left = left;
                    this.top = top;
                    this.width = width;
                    this.height = height;
                }
                /// <summary>
                /// デフォルトコンストラクタ
                /// </summary>
                public _FormPosition()
                    : this("", -1, -1, -1, -1)
                {
                }
                /// <summary>
                /// IDのみ指定する
                /// </summary>
                /// <param name="id"></param>
                public _FormPosition(string id)
                    : this(id, -1, -1, -1, -1)
                {
                }
            }
        }
        /// <summary>
        /// お客様固有の設定
        /// </summary>
        public class _Customer
        { 
          
            /// <summary>
            /// Customer-specific section. UseMemberCode is false unless a loaded file sets it.
            /// </summary>
            private bool useMemberCode;

            [XmlElement] 
            public bool UseMemberCode
            {
                get { return useMemberCode; }
                set { useMemberCode = value; }
            }
 
            public _Customer()
            {
                useMemberCode = false;
            }
        }
        /// <summary>
        /// 顧客検索設定
        /// </summary>
        public class _CustomerSearch
        {
            /// <summary>
            /// Column names are kept as plain strings in list order, each written as a Col element.
            /// </summary>
            private List<string> cols;
            private List<_Sort> sort;

            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }
            /// <summary>
            /// Sort entries are also written as Col elements, carrying Name and SortKind attributes
            /// instead of text content.
            /// </summary>
            [XmlArrayItem("Col", typeof(_Sort))]
            public List<_Sort> Sort
            {
                get { return sort; }
                set { sort = value; }
            }

            public _CustomerSearch()
            {
                cols = new List<string>();
                sort = new List<_Sort>();
            }
            /// <summary>
            /// Appends a sort entry with the kind string stored exactly as passed. Nothing checks
            /// for duplicates or validity, so the same column can appear more than once.
            /// </summary>
            public void AddSort(string colName, string softKind) {
                sort.Add(new _Sort(colName, softKind));
            }
            /// <summary>
            /// One sort column: the column name and the sort kind, both kept as strings.
            /// </summary>
            public class _Sort
            {
                [XmlAttribute("Name")]
                public string ColName
                {
                    get { return colName; }
                    set { colName = value; }
                }
                [XmlAttribute("SortKind")]
                public string Kind
                {
                    get { return kind; }
                    set { kind = value; }
                }
                /// <summary>
                /// Each read builds a new SortKind from the stored string, and each write keeps
                /// only value.Kind. XmlIgnore keeps this typed view out of the XML, so the SortKind
                /// attribute string is the only stored form.
                /// </summary>
                [XmlIgnore]
                public SortKind SortKind
                {
                    get { return new SortKind(kind); }
                    set { kind = value.Kind; }
                }
                private string colName="";
                private string kind="";
                /// <summary>
                /// The parameterless constructor lets the serializer create an entry before it
                /// fills in the two attributes.
                /// </summary>
                public _Sort() {
                    colName = "";
                    kind = "";
                }
                public _Sort(string colName, string kind) {
                    this.colName = colName;
                    this.kind = kind;
                }
            }
        }
        /// <summary>
        /// スタッフ検索設定
        /// </summary>
        public class _EmployeeSearch
        {
            /// <summary>
            /// Staff search keeps only a column list, which is never null on a new instance.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _EmployeeSearch()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// 予約検索設定
        /// </summary>
        public class _ReserveSearch
        {
            /// <summary>
            /// Reservation search has the same shape as customer search: a column list plus sort
            /// entries of its own _RSort type, with the same Name and SortKind attributes.
            /// </summary>
            private List<string> cols;
            private List<_RSort> sort;

            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }
            [XmlArrayItem("Col", typeof(_RSort))]
            public List<_RSort> Sort
            {
                get { return sort; }
                set { sort = value; }
            }

            public _ReserveSearch()
            {
                cols = new List<string>();
                sort = new List<_RSort>();
            }
            /// <summary>
            /// Same behavior as the customer search AddSort: the entry is appended as given, with
            /// no duplicate or validity check.
            /// </summary>
            public void AddSort(string colName, string softKind)
            {
                sort.Add(new _RSort(colName, softKind));
            }
            public class _RSort
            {
                [XmlAttribute("Name")]
                public string ColName
                {
                    get { return colName; }
                    set { colName = value; }
                }
                [XmlAttribute("SortKind")]
                public string Kind
                {
                    get { return kind; }
                    set { kind = value; }
                }
                /// <summary>
                /// Same round trip as _Sort.SortKind: a new SortKind is made from the string on
                /// each read, and only its Kind is kept on write.
                /// </summary>
                [XmlIgnore]
                public SortKind SortKind
                {
                    get { return new SortKind(kind); }
                    set { kind = value.Kind; }
                }
                private string colName = "";
                private string kind = "";
                public _RSort()
                {
                    colName = "";
                    kind = "";
                }
                public _RSort(string colName, string kind)
                {
                    this.colName = colName;
                    this.kind = kind;
                }
            }
        }
        /// <summary>
        /// 伝票検索設定
        /// </summary>
        public class _SlipSearch
        {
            /// <summary>
            /// Holds only a column list, created empty, and written as Col elements in list order.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _SlipSearch()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// 締め操作検索設定
        /// </summary>
        public class _RegisterCheckSearch
        {
            /// <summary>
            /// Same column-list shape as the slip search, used for register closing searches.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _RegisterCheckSearch()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// ＤＭ送信履歴検索設定
        /// </summary>
        public class _DMHistorySearch
        {
            /// <summary>
            /// Same column-list shape, used for DM history searches.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _DMHistorySearch()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// クロス伝票分析検索設定
        /// </summary>
        public class _CrossSlipAnalyze
        {
            /// <summary>
            /// Same column-list shape, used for cross slip analysis.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _CrossSlipAnalyze()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// メニュー分析検索設定
        /// </summary>
        public class _MenuAnalyze
        {
            /// <summary>
            /// One type serves both MenuAnalyze and MenuDetailAnalyze in the root. Only MenuAnalyze
            /// is written to the XML.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _MenuAnalyze()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// スタッフ分析検索設定
        /// </summary>
        public class _EmployeeAnalyze
        {
            /// <summary>
            /// Serves both EmployeeAnalyze and EmployeeDetailAnalyze. Only EmployeeAnalyze is
            /// written to the XML.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _EmployeeAnalyze()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// 弱点分析検索設定
        /// </summary>
        public class _WeakPointAnalyze
        {
            /// <summary>
            /// Its only use in the root, WeakPointAnalyze, is marked XmlIgnore, so these columns
            /// are not kept in the file.
            /// </summary>
            private List<string> cols;
            [XmlArrayItem("Col", typeof(string))]
            public List<string> Cols
            {
                get { return cols; }
                set { cols = value; }
            }

            public _WeakPointAnalyze()
            {
                cols = new List<string>();
            }
        }
        /// <summary>
        /// 伝票タブのメニュー木の設定
        /// </summary>
        public class _SlipMenu
        {
            /// <summary>
            /// Two separate node lists for the slip tab menu tree, one for services and one for
            /// goods, both written as Node elements.
            /// </summary>
            private List<_SlipMenuNode> service;
            private List<_SlipMenuNode> goods;

            public _SlipMenu()
            {
                service = new List<_SlipMenuNode>();
                goods = new List<_SlipMenuNode>();
            }

            [XmlArrayItem("Node", typeof(_SlipMenuNode))]
            public List<_SlipMenuNode> Service
            {
                get { return service; }
                set { service = value; }
            }

            [XmlArrayItem("Node", typeof(_SlipMenuNode))]
            public List<_SlipMenuNode> Goods
            {
                get { return goods; }
                set { goods = value; }
            }
            public class _SlipMenuNode
            {
                private string key;
                private string nodeType;
                private bool isExpand;
                private bool rowVisible;
                /// <summary>
                /// rowVisible is not set here, so it starts as false, the default for bool.
                /// </summary>
                public _SlipMenuNode()
                {
                    key = "";
                    nodeType = "";
                    isExpand = false;
                }
                /// <summary>
                /// Key and Type are attributes of each Node element, while IsExpand and RowVisible
                /// are child elements.
                /// </summary>
                [XmlAttribute]
                public string Key
                {
                    get { return key; }
                    set { key = value; }
                }
                [XmlAttribute("Type")]
                public string NodeType
                {
                    get { return nodeType; }
                    set { nodeType = value; }
                }
                [XmlElement]
                public bool IsExpand
                {
                    get { return isExpand; }
                    set { isExpand = value; }
                }
                [XmlElement]
                public bool RowVisible
                {
                    get { return rowVisible; }
                    set { rowVisible = value; }
                }
            }
        }
        /// <summary>
        /// メイン画面の詳細設定用クラス
        /// </summary>
        public sealed class _Main
        {
            /// <summary>
            /// Layout for five main-screen parts. Each part gets its own _MainComponent instance,
            /// so no two parts share one.
            /// </summary>
            private _MainComponent menu;
            private _MainComponent calendar;
            private _MainComponent reserve;
            private _MainComponent instate;
            private _MainComponent slip;
            private bool isInstateSlip;
            private bool isSlipCompare;
            private bool isReserveMenuRightToBottom;
            /// <summary>
            /// All three display flags start as false.
            /// </summary>
            public _Main()
            {
                menu = new _MainComponent();
                calendar = new _MainComponent();
                reserve = new _MainComponent();
                instate = new _MainComponent();
                slip = new _MainComponent();
                isInstateSlip = false;
                isSlipCompare = false;
                isReserveMenuRightToBottom = false;
            }
            [XmlElement]
            public _MainComponent Menu
            {
                get { return menu; }
                set { menu = value; }
            }
            [XmlElement]
            public _MainComponent Calendar
            {
                get { return calendar; }
                set { calendar = value; }
            }
            [XmlElement]
            public _MainComponent Reserve
            {
                get { return reserve; }
                set { reserve = value; }
            }
            [XmlElement]
            public _MainComponent Instate
            {
                get { return instate; }
                set { instate = value; }
            }
            [XmlElement]
            public _MainComponent Slip
            {
                get { return slip; }
                set { slip = value; }
            }
            [XmlElement]
            public bool IsInstateSlip
            {
                get { return isInstateSlip; }
                set { isInstateSlip = value; }
            }
            [XmlElement]
            public bool IsSlipCompare
            {
                get { return isSlipCompare; }
                set { isSlipCompare = value; }
            }
            [XmlElement]
            public bool IsReserveMenuRightToBottom
            {
                get { return isReserveMenuRightToBottom; }
                set { isReserveMenuRightToBottom = value; }
            }
            public class _MainComponent
            {
                private bool isMin;
                /// <summary>
                /// Defaults to a rectangle with -1 for X, Y, Width and Height, the same -1
                /// placeholder used for new form positions.
                /// </summary>
                private Rectangle rectangle;
                public _MainComponent()
                {
                    isMin = false;
                    rectangle = new Rectangle(-1, -1, -1, -1);
                }
                [XmlElement]
                public bool IsMin
                {
                    get { return isMin; }
                    set { isMin = value; }
                }
                [XmlElement]
                public Rectangle Rectangle
                {
                    get { return rectangle; }
                    set { rectangle = value; }
                }
            }
        }
 

        /// <summary>
        ///　バックアップ設定クラス
        /// </summary>
        public class _Backup
        {

            /// <summary>
            /// Backup section holding one folder path.
            /// </summary>
            private string backupFolder;
            [XmlElement] 
            public string BackupFolder
            {
                get { return backupFolder; }
                set { backupFolder = value; }
            }
            public _Backup()
            {
                // The default is a "backup" folder directly under Application.StartupPath,
                // computed when the object is built. A value read from the file replaces it.
                backupFolder = Application.StartupPath + "\\backup";
            }
        }

        /// <summary>
        /// DM履歴設定クラス
        /// </summary>
        public class _DM
        {

            private string dmHistoryKind;
            public _DM()
            {
                // Defaults to "C". The two checks below compare this string exactly, with case.
                dmHistoryKind = "C";
            }

            
            [XmlElement]
            public string DMHistoryKind
            { 
                get { return dmHistoryKind; }
                set { dmHistoryKind = value; }
            }

            /// <summary>
            /// True only for exactly "C". For example, "c" or "N" makes both this and
            /// IsDMHistoryYes return false.
            /// </summary>
            public bool IsDMHistoryConfirm()
            {
                return dmHistoryKind == "C";
            }
            public bool IsDMHistoryYes()
            {
                // True only for exactly "Y". A kind is never both confirm and yes, because the two
                // checks look for different strings.
                return dmHistoryKind == "Y";
            }
        }
        /// <summary>
        /// One field per section; the constructor fills every reference-type field.
        /// </summary>
        private _Data data;
        private _Init init;
        private _Slip slip;
        private _POS pos;
        private _Export export;
        private _Window window;
        private _Customer customer;
        private _CustomerSearch customerSearch;
        private _EmployeeSearch employeeSearch;
        private _ReserveSearch reserveSearch;
        private _SlipSearch slipSearch;
        private _RegisterCheckSearch registerCheckSearch;
        private _DMHistorySearch dmHistorySearch;
        private _CrossSlipAnalyze crossSlipAnalyze;
        /// <summary>
        /// comingAnalyze reuses the customer search type, so it carries both a column list and sort
        /// entries.
        /// </summary>
        private _CustomerSearch comingAnalyze;
        private _MenuAnalyze menuAnalyze;
        private _MenuAnalyze menuDetailAnalyze;
        private _EmployeeAnalyze employeeAnalyze;
        private _EmployeeAnalyze employeeDetailAnalyze;
        private _WeakPointAnalyze weakPointAnalyze;
        private _Main main;
        private _SlipMenu slipMenu;
        private _Backup backup;
        private _DM dm;
        /// <summary>
        /// Both DateTime fields hold DateTime.MinValue on a new config: infoCheckDate is assigned
        /// it in the constructor, and resourceCheckDate keeps it by default.
        /// </summary>
        private DateTime infoCheckDate;
        private DateTime resourceCheckDate;
        [XmlElement]
        public _Data Data
        {
            get { return data; }
            set { data = value; }
        }
        [XmlElement]
        public _Init Init
        {
            get { return init; }
            set { init = value; }
        }
        [XmlElement]
        public _Slip Slip
        {
            get { return slip; }
            set { slip = value; }
        }
        [XmlElement]
        public _POS POS
        {
            get { return pos; }
            set { pos = value; }
        }

        [XmlElement]
        public _Export Export
        {
            get { return export; }
            set { export = value; }
        }
        [XmlElement]
        public _Window Window
        {
            get { return window; }
            set { window = value; }
        }
        [XmlElement]
        public _Customer Customer
        {
            get { return customer; }
            set { customer = value; }
        }
        [XmlElement]
        public _CustomerSearch CustomerSearch
        {
            get { return customerSearch; }
            set { customerSearch = value; }
        }
        [XmlElement]
        public _EmployeeSearch EmployeeSearch
        {
            get { return employeeSearch; }
            set { employeeSearch = value; }
        }
        [XmlElement]
        public _ReserveSearch ReserveSearch
        {
            get { return reserveSearch; }
            set { reserveSearch = value; }
        }
        [XmlElement]
        public _SlipSearch SlipSearch
        {
            get { return slipSearch; }
            set { slipSearch = value; }
        }
        [XmlElement]
        public _RegisterCheckSearch RegisterCheckSearch
        {
            get { return registerCheckSearch; }
            set { registerCheckSearch = value; }
        }
        [XmlElement]
        public _DMHistorySearch DMHistorySearch
        {
            get { return dmHistorySearch; }
            set { dmHistorySearch = value; }
        }
        [XmlElement]
        public _CrossSlipAnalyze CrossSlipAnalyze
        {
            get { return crossSlipAnalyze; }
            set { crossSlipAnalyze = value; }
        }

        /// <summary>
        /// Written with the same Cols and Sort layout as CustomerSearch, but under the
        /// ComingAnalyze element.
        /// </summary>
        [XmlElement]
        public _CustomerSearch ComingAnalyze
        {
            get { return comingAnalyze; }
            set { comingAnalyze = value; }
        }

        [XmlElement]
        public _MenuAnalyze MenuAnalyze
        {
            get { return menuAnalyze; }
            set { menuAnalyze = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this out of the XML. After a load through XmlSerializer, it holds the
        /// empty instance made by the constructor, not stored columns.
        /// </summary>
        [XmlIgnore]
        public _MenuAnalyze MenuDetailAnalyze
        {
            get { return menuDetailAnalyze; }
            set { menuDetailAnalyze = value; }
        }

        [XmlElement]
        public _EmployeeAnalyze EmployeeAnalyze
        {
            get { return employeeAnalyze; }
            set { employeeAnalyze = value; }
        }

        /// <summary>
        /// Also ignored for XML, so any columns set here last only as long as this object.
        /// </summary>
        [XmlIgnore]
        public _EmployeeAnalyze EmployeeDetailAnalyze
        {
            get { return employeeDetailAnalyze; }
            set { employeeDetailAnalyze = value; }
        }
        /// <summary>
        /// Ignored for XML as well, so it stays as constructed unless code sets it at run time.
        /// </summary>
        [XmlIgnore]
        public _WeakPointAnalyze WeakPointAnalyze
        {
            get { return weakPointAnalyze; }
            set { weakPointAnalyze = value; }
        }

        [XmlElement]
        public _Main Main
        {
            get { return main; }
            set { main = value; }
        }

        /// <summary>
        /// Stored as a plain DateTime element; a new config holds DateTime.MinValue here.
        /// </summary>
        [XmlElement]
        public DateTime InfoCheckDate
        {
            get { return infoCheckDate; }
            set { infoCheckDate = value; }
        }
        /// <summary>
        /// Not assigned in the constructor, but as a value type it already holds DateTime.MinValue.
        /// </summary>
        [XmlElement]
        public DateTime ResourceCheckDate
        {
            get { return resourceCheckDate; }
            set { resourceCheckDate = value; }
        }
        [XmlElement]
        public _SlipMenu SlipMenu
        {
            get { return slipMenu; }
            set { slipMenu = value; }
        }
        [XmlElement]
        public _Backup Backup
        {
            get { return backup; }
            set { backup = value; }
        }
        [XmlElement]
        public _DM DM
        {
            get { return dm; }
            set { dm = value; }
        }
        /// <summary>
        /// Builds every section, so a new config has no null section and callers can read nested
        /// values directly. XmlSerializer also needs this public parameterless constructor; the
        /// sections do not depend on each other, so their order does not matter.
        /// </summary>
        public UserConfig()
        {
            data = new _Data();
            init = new _Init();
            slip = new _Slip();
            pos = new _POS();
            export = new _Export();
            window = new _Window();
            customer = new _Customer();
            customerSearch = new _CustomerSearch();
            employeeSearch = new _EmployeeSearch();
            reserveSearch = new _ReserveSearch();
            slipSearch = new _SlipSearch();
            registerCheckSearch = new _RegisterCheckSearch();
            dmHistorySearch = new _DMHistorySearch();
            crossSlipAnalyze = new _CrossSlipAnalyze();
            comingAnalyze = new _CustomerSearch();
            menuAnalyze = new _MenuAnalyze();
            menuDetailAnalyze = new _MenuAnalyze();
            employeeAnalyze = new _EmployeeAnalyze();
            employeeDetailAnalyze = new _EmployeeAnalyze();
            weakPointAnalyze = new _WeakPointAnalyze();
            main = new _Main();
            // new DateTime() equals DateTime.MinValue, the same value resourceCheckDate already
            // has without an assignment.
            infoCheckDate = new DateTime();
            slipMenu = new _SlipMenu();
            backup = new _Backup();
            dm = new _DM();
        }
    }
}
