/*
 * Describes one receipt print template: its kind, number, name, default selection, printer width,
 * slip and an ordered list of Word entries, each saying what content prints at one position and
 * how. InitializeWords rebuilds that list with a fixed layout for template kinds "S", "R", "Q" and
 * "J", sizing separator lines from the character count that the receipt configuration gives for
 * ReceiptWSize, so the width must be set before it runs. Word.GetInitalValue turns a word's
 * content kind and its extra codes into preview text, partly from shop data in ResourceManager.
 * Clone and Word.Clone build copies whose lists are new, so changes to one side's words or extra
 * codes do not reach the other.
 */
namespace Cloud.SalonFactory.Client.Data.DTO {
    using Cloud.SalonFactory.Client.Sys;
    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Common.Util;
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// 伝票印刷テンプレート
    /// </summary>
    public sealed class ReceiptTemplate : AbstractDtoBase {
        
        /// <summary>
        /// レシート印刷種別
        /// </summary>
        private ReceiptTemplateKind receiptTemplateKind;
        /// <summary>
        /// 伝票印刷テンプレート番号
        /// </summary>
        private string receiptTemplateNumber;
        /// <summary>
        /// 伝票印刷テンプレート名称
        /// </summary>
        private string name;
        /// <summary>
        /// 初期選択状態種別
        /// </summary>
        private DefaultKind defaultKind;
        /// <summary>
        /// レシート文字情報リスト
        /// </summary>
        private System.Collections.Generic.IList<Word> words;
        /// <summary>
        /// レシート横幅指定
        /// </summary>
        private int receiptWSize;
        /// <summary>
        /// 伝票
        /// </summary>
        private Slip slip;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="kind">レシート印刷種別</param>
        public ReceiptTemplate(ReceiptTemplateKind kind) : base() {
            this.receiptTemplateKind = kind;
            // Every field except the kind gets an empty or default value, so a new template has no
            // words until InitializeWords runs or Words is assigned.
            this.receiptTemplateNumber = "";
            this.name = "";
            this.defaultKind = DefaultKind.Normal;
            this.words = new System.Collections.Generic.List<Word>();
            // The width starts at zero; InitializeWords and Word.GetInitalValue both pass a width
            // to the receipt configuration to get the line length in characters.
            this.receiptWSize = 0;
            // A Slip is created here so Clone can call slip.Clone without a null check, as long as
            // Slip is not later set to null.
            this.slip = new Slip();
        }

        #endregion

        #region プロパティ

        public ReceiptTemplateKind ReceiptTemplateKind {
            get {
                return this.receiptTemplateKind;
            }
            set {
                this.receiptTemplateKind = value;
            }
        }

        public string ReceiptTemplateNumber {
            get {
                return this.receiptTemplateNumber;
            }
            set {
                this.receiptTemplateNumber = value;
            }
        }

        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }

        public DefaultKind DefaultKind {
            get {
                return this.defaultKind;
            }
            set {
                this.defaultKind = value;
            }
        }

        public System.Collections.Generic.IList<Word> Words {
            get {
                return this.words;
            }
            set {
                // Assigning a list makes this template use the caller's list directly; a later
                // InitializeWords clears and refills that same list.
                this.words = value;
            }
        }

        public int ReceiptWSize {
            get {
                return this.receiptWSize;
            }
            set {
                this.receiptWSize = value;
            }
        }
        
        /// <summary>
        /// 伝票
        /// </summary>
        public Slip Slip {
            get { return slip; }
            set { slip = value; }
        }

        public override string Key {
            get {
                // Builds the key through CreateKey, so a key taken from a stored template and one
                // built from raw kind and number values come out the same.
                return CreateKey(this.ReceiptTemplateKind.Kind,
                                 this.ReceiptTemplateNumber);
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 主キー取得
        /// </summary>
        /// <param name="receiptTemplateKind">レシート印刷種別</param>
        /// <param name="receiptTemplateNumber">伝票印刷テンプレート番号</param>
        public static string CreateKey(string receiptTemplateKind,
                                string receiptTemplateNumber) {
            // This is plain concatenation: kind "S" with number "01" gives "S01". The number must
            // not be null, because ToString is called on it.
            return receiptTemplateKind + receiptTemplateNumber.ToString();
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public ReceiptTemplate Clone() {
            // The kind is cloned without a null check here, unlike in LatestNumber.Clone, so the
            // template kind must be non-null before cloning.
            ReceiptTemplate clone = new ReceiptTemplate(receiptTemplateKind.Clone());
            clone.ReceiptTemplateNumber = this.receiptTemplateNumber;
            clone.Name = this.name;
            clone.DefaultKind = this.defaultKind.Clone();
            // WordsClone copies each word, so the clone gets a new list of new Word objects.
            clone.Words = WordsClone();
            clone.ReceiptWSize = this.receiptWSize;
            clone.Slip = this.slip.Clone();
            // RowID is carried over, so the clone keeps the source's row identity.
            clone.RowID = this.rowId;
            return clone;
        }

        /// <summary>
        /// 文字情報リストのクローン作成
        /// </summary>
        /// <returns>文字情報リストのクローン</returns>
        private System.Collections.Generic.IList<Word> WordsClone() {
            System.Collections.Generic.IList<Word> wordList = new System.Collections.Generic.List<Word>();
            // The source order is kept, so the copied words stay in the same sequence as the
            // original list.
            foreach(Word word in this.words) {
                wordList.Add(word.Clone());
            }
            return wordList;
        }

        /// <summary>
        /// レシート文字情報リストの取得
        /// </summary>
        /// <param name="kind">レシート文字情報コンテンツ種別</param>
        /// <returns>レシート文字情報リスト</returns>
        public Word GetReceiptWord(ReceiptContentsKind kind) {
            foreach(Word word in this.words) {
                // Compares kind code strings rather than instances, so an equal kind held in
                // another object still matches. The first word with that kind wins, and null is
                // returned when none has it, so callers must check for null.
                if (word.ContentsKind.Kind == kind.Kind) {
                    return word;
                }
            }
            return null;
        }

        /// <summary>
        /// 文字情報リストの初期化
        /// </summary>
        public void InitializeWords() {
            // Clearing first makes the call repeatable: calling it twice still leaves one layout,
            // not a doubled list. A kind not handled by the switch leaves the list empty.
            this.words.Clear();
            // レシート印字文字数
            int recLineChars = ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(ReceiptWSize);

            switch (this.ReceiptTemplateKind.Kind) {
            // Checkout layout of 13 words. The loop index becomes the position, and the inner
            // switch picks the content and attributes for that position.
            case "S":
                // 会計
                for (int i=1; i <= 13; i++) {
                    // Each position gets a fresh Word, so positions that set no alignment keep the
                    // Word's default attribute.
                    Word word = new Word();
                    word.Position = i;
                    switch (i) {
                    case 1:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Right;
                        word.ContentsKind = ReceiptContentsKind.DateTime;
                        break;
                    case 2:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Right;
                        word.ContentsKind = ReceiptContentsKind.SlipNumber;
                        break;
                    case 3:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.SlipShopName;
                        break;
                    case 4:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.SlipShopAddress;
                        // Both extra codes are added as objects, which does not depend on
                        // ContentsKind. The string[] overload would depend on it, since it
                        // resolves codes against the current kind.
                        word.AddContentsSList(ReceiptContentsS.NotPostcode);
                        word.AddContentsSList(ReceiptContentsS.NotPrefecture);
                        break;
                    case 5:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.SlipShopTel;
                        break;
                    case 6:
                        // お客様
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.CustomerName;
                        break;
                    case 7:
                        // レジ担当者
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.RegisterEmployee;
                        break;
                    case 8:
                        // 主担当
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.MainEmployee;
                        break;
                    case 9:
                        // フリーテキスト
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.SlipFree;
                        // Free-text words carry their printed text in ContentsF1; this one holds a
                        // fixed closing message.
                        word.ContentsF1 = "またのご来店をお待ちしております";
                        break;
                    case 10:
                        // フリーテキスト
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Center;
                        // Position 10 is the only word in this layout that sets bold, giving a
                        // centered, bold heading.
                        word.ContentsAttribute.Bold = ReceiptContentsAttribute.BoldKind.Bold;
                        word.ContentsKind = ReceiptContentsKind.SlipFree;
                        word.ContentsF1 = "ご利用明細";
                        break;
                    case 11:
                        // フリーテキスト
                        word.ContentsKind = ReceiptContentsKind.SlipFree;
                        // Positions 11 and 13 are '=' rules as long as the line (a count of 42
                        // gives 42 '=' characters), placed on either side of the slip detail at
                        // position 12.
                        word.ContentsF1 = TextUtil.GetRepeatCharText('=', recLineChars);
                        break;
                    case 12:
                        // 伝票明細
                        word.ContentsKind = ReceiptContentsKind.SlipDetail;
                        // The point extra code is added only when the point option is on, unlike
                        // the "J" layout, which always adds it.
                        if (ResourceManager.Option.IsPointAvailable()) {
                            word.AddContentsSList(ReceiptContentsS.PrintPoint);
                        }
                        break;
                    case 13:
                        // フリーテキスト
                        word.ContentsKind = ReceiptContentsKind.SlipFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('=', recLineChars);
                        break;
                    }
                    this.words.Add(word);
                }
                break;
            // Issue layout of 4 words. The proviso line carries fixed default text and
            // DataSourceKind None, while the shop name, address and phone lines are marked
            // Database.
            case "R":
                // 発行
                for (int i=1; i <= 4; i++) {
                    Word word = new Word();
                    word.Position = i;
                    switch (i) {
                    case 1:
                        word.ContentsKind = ReceiptContentsKind.Proviso;
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.DataSourceKind = DataSourceKind.None;
                        word.ContentsF1 = "(カット代)";
                        break;
                    case 2:
                        word.ContentsKind = ReceiptContentsKind.ReceiptShopName;
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.DataSourceKind = DataSourceKind.Database;
                        break;
                    case 3:
                        word.ContentsKind = ReceiptContentsKind.ReceiptShopAddress;
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.DataSourceKind = DataSourceKind.Database;
                        break;
                    case 4:
                        word.ContentsKind = ReceiptContentsKind.ReceiptShopTel;
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.DataSourceKind = DataSourceKind.Database;
                        break;
                    }
                    this.words.Add(word);
                }
                break;
            // Questionnaire layout of 29 words. Field words alternate with QuestionnaireFree lines
            // holding separators, empty text or fixed text.
            case "Q":
                // アンケート
                for (int i=1; i <= 29; i++) {
                    Word word = new Word();
                    word.Position = i;
                    switch (i) {
                    case 1:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Right;
                        word.ContentsKind = ReceiptContentsKind.InDate;
                        break;
                    case 2:
                        // 主担当
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Right;
                        word.ContentsKind = ReceiptContentsKind.ChargeEmployee;
                        break;
                    case 3:
                        // ブランク
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        // A free-text word with empty ContentsF1 acts as a blank line in the
                        // layout.
                        word.ContentsF1 = "";
                        break;
                    case 4:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        // Separators in this layout repeat their character recLineChars / 2 times
                        // using integer division, so 42 gives 21 and 41 gives 20.
                        word.ContentsF1 = TextUtil.GetRepeatCharText('━', recLineChars / 2);
                        break;
                    case 5:
                        // フリガナ
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Furigana;
                        break;
                    case 6:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('…', recLineChars / 2);
                        break;
                    case 7:
                        // 氏名
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Name;
                        break;
                    case 8:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('─', recLineChars / 2);
                        break;
                    case 9:
                        // 生年月日
                        word.ContentsKind = ReceiptContentsKind.BirthDate;
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        break;
                    case 10:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('─', recLineChars / 2);
                        break;
                    case 11:
                        // 住所
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Address;
                        break;
                    case 12:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('─', recLineChars / 2);
                        break;
                    case 13:
                        // 電話
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Tel;
                        break;
                    case 14:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('─', recLineChars / 2);
                        break;
                    case 15:
                        // メール
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Mail;
                        break;
                    case 16:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('─', recLineChars / 2);
                        break;
                    case 17:
                        // 紹介者
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Introducer;
                        break;
                    case 18:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('─', recLineChars / 2);
                        break;
                    case 19:
                        // ブランク
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = "";
                        break;
                    case 20:
                        // フリーテキスト
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        // This fixed lead-in text sits between the personal-data block (positions
                        // 5–18) and the question words that follow.
                        word.ContentsF1 = "以下のアンケートにお答えください";
                        break;
                    case 21:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('─', recLineChars / 2);
                        break;
                    case 22:
                        // 職業
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Work;
                        break;
                    case 23:
                        // ブランク
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = "";
                        break;
                    case 24:
                        // 動機
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Motive;
                        break;
                    case 25:
                        // ブランク
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = "";
                        break;
                    case 26:
                        // 趣味
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.Hobby;
                        break;
                    case 27:
                        // ブランク
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = "";
                        break;
                    case 28:
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = TextUtil.GetRepeatCharText('━', recLineChars / 2);
                        break;
                    case 29:
                        // フリーテキスト
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Right;
                        word.ContentsKind = ReceiptContentsKind.QuestionnaireFree;
                        word.ContentsF1 = "ありがとうございました";
                        break;
                    }
                    this.words.Add(word);
                }
                break;
            // Printed-slip layout of 6 words, all left-aligned.
            case "J":
                // 印刷用伝票
                for (int i=1; i <= 6; i++) {
                    Word word = new Word();
                    word.Position = i;
                    switch (i) {
                    case 1:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.DateTime;
                        break;
                    case 2:
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.SlipNumber;
                        break;
                    case 3:
                        // お客様名
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.CustomerName;
                        break;
                    case 4:
                        // 主担当
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.MainEmployee;
                        break;
                    case 5:
                        // レジ担当者
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        word.ContentsKind = ReceiptContentsKind.RegisterEmployee;
                        break;
                    case 6:
                        // 伝票明細
                        word.ContentsAttribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
                        // PrintPoint is added whatever the point option says, and before
                        // ContentsKind is set. That order is allowed because the object overload
                        // does no kind lookup.
                        word.AddContentsSList(ReceiptContentsS.PrintPoint);
                        word.ContentsKind = ReceiptContentsKind.SlipDetail;
                        break;
                    }
                    this.words.Add(word);
                }
                break;
            }
        }

        #endregion
        
        #region インナークラス
        
        /// <summary>
        /// 文字情報
        /// </summary>
        public sealed class Word : AbstractDtoBase {
            
            /// <summary>
            /// No
            /// </summary>
            private int position;
            /// <summary>
            /// レシート文字情報コンテンツ種別
            /// </summary>
            private ReceiptContentsKind contentsKind;
            /// <summary>
            /// レシート文字コンテンツ属性
            /// </summary>
            private ReceiptContentsAttribute contentsAttribute;
            /// <summary>
            /// レシート文字情報コンテンツ付加情報１
            /// </summary>
            private string contentsF1;
            /// <summary>
            /// レシート文字情報コンテンツ付加情報２
            /// </summary>
            private string contentsF2;
            /// <summary>
            /// レシート文字情報コンテンツ付加リスト
            /// </summary>
            private System.Collections.Generic.IList<ReceiptContentsS> contentsSList;
            /// <summary>
            /// 選択可能な文字情報
            /// </summary>
            private DataSourceKind datasourceKind;

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Word() : base() {
                // The defaults are position 0, the DateTime kind, a new attribute, empty texts, an
                // empty extra-code list and data source None, so a new Word needs no null checks
                // on these members.
                this.position = 0;
                this.contentsKind = ReceiptContentsKind.DateTime;
                this.contentsAttribute = new ReceiptContentsAttribute();
                this.contentsF1 = "";
                this.contentsF2 = "";
                this.contentsSList = new System.Collections.Generic.List<ReceiptContentsS>();
                this.datasourceKind = DataSourceKind.None;
            }

            #endregion

            #region プロパティ

            public int Position {
                get {
                    return this.position;
                }
                set {
                    this.position = value;
                }
            }

            public ReceiptContentsKind ContentsKind {
                get {
                    return this.contentsKind;
                }
                set {
                    this.contentsKind = value;
                }
            }

            public ReceiptContentsAttribute ContentsAttribute {
                get {
                    return this.contentsAttribute;
                }
                set {
                    this.contentsAttribute = value;
                }
            }

            public string ContentsF1 {
                get {
                    return this.contentsF1;
                }
                set {
                    this.contentsF1 = value;
                }
            }

            public string ContentsF2 {
                get {
                    return this.contentsF2;
                }
                set {
                    this.contentsF2 = value;
                }
            }

            /// <summary>
            /// 選択可能な文字情報
            /// </summary>
            public DataSourceKind DataSourceKind {
                get { return datasourceKind; }
                set { datasourceKind = value; }
            }

            public override string Key {
                get {
                    // The key is the position as text, so it is unique only among words with
                    // distinct positions, as InitializeWords assigns them.
                    return this.position.ToString();
                }
            }

            #endregion

            #region メソッド

            /// <summary>
            /// クローン作成
            /// </summary>
            /// <returns>クローン</returns>
            public Word Clone() {
                Word clone = new Word();
                clone.Position = this.position;
                // The kind, attribute and data-source kind are cloned rather than shared, and the
                // two strings are copied by reference, which is harmless because strings are
                // immutable.
                clone.ContentsKind = this.contentsKind.Clone();
                clone.ContentsAttribute = this.contentsAttribute.Clone();
                clone.ContentsF1 = this.contentsF1;
                clone.ContentsF2 = this.contentsF2;
                clone.DataSourceKind = datasourceKind.Clone();
                clone.RowID = this.rowId;
                // The extra codes are cloned one by one into the clone's own list, keeping their
                // order.
                foreach (ReceiptContentsS contentsS in contentsSList) {
                    clone.AddContentsSList(contentsS.Clone());
                }
                return clone;
            }
        
            /// <summary>
            /// レシート文字情報コンテンツ付加情報を追加
            /// </summary>
            /// <param name="values">レシート文字情報コンテンツ付化情報コードのリスト</param>
            public void AddContentsSList(string[] values) {
                // A null array adds nothing and is not an error.
                if (values == null) {
                    return;
                }

                ReceiptContentsS contentsS;
                foreach (string s in values) {
                    // Each code is resolved against the current ContentsKind, so set the kind
                    // before calling this overload. Codes that resolve to null are skipped, and
                    // duplicates are not filtered.
                    contentsS = ReceiptContentsS.GetReceiptContentsS(s, ContentsKind);
                    if (contentsS != null) {
                        this.contentsSList.Add(contentsS);
                    }
                }
            }
 
            /// <summary>
            /// レシート文字情報コンテンツ付加情報を追加
            /// </summary>
            /// <param name="contentsS">レシート文字情報コンテンツ付化情報</param>
            public void AddContentsSList(ReceiptContentsS contentsS) {
                // A null entry is ignored. Duplicates are not checked, so adding the same code
                // twice keeps both.
                if (contentsS == null) {
                    return;
                }
                this.contentsSList.Add(contentsS);
            }

            /// <summary>
            /// レシート文字情報コンテンツ付加情報を削除
            /// </summary>
            /// <param name="contentsS">レシート文字情報コンテンツ付化情報</param>
            public void RemoveContentsList(ReceiptContentsS contentsS) {
                ReceiptContentsS removeContentsS = null;

                // The loop does not stop at a match, so the last entry with the same Kind is the
                // one picked, and one call removes at most one entry. contentsS must not be null,
                // since its Kind is read.
                foreach (ReceiptContentsS s in this.contentsSList) {
                    if (s.Kind == contentsS.Kind) {
                        removeContentsS = s;
                    }
                }
                // When no entry has that Kind, the list is left unchanged.
                if (removeContentsS == null) {
                    return;
                }
                this.contentsSList.Remove(removeContentsS);
            }

            /// <summary>
            /// レシート文字情報コンテンツ付加情報の存在チェック
            /// </summary>
            /// <param name="value">値</param>
            /// <returns>true:あり、false:なし</returns>
            public bool ContainsContentsSList(string value) {
                // Linear search by Kind code string; it returns true on the first match and false
                // for an empty list.
                foreach (ReceiptContentsS s in this.contentsSList) {
                    if (s.Kind == value) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// レシート文字情報コンテンツ付加
            /// </summary>
            public string ContentsS {
                get {
                    string rtn = "";
                    // Joins the Kind codes with commas in list order: entries with kinds "C" and
                    // "P" give "C,P", and an empty list gives an empty string.
                    foreach (ReceiptContentsS s in this.contentsSList) {
                        if (rtn.Length > 0) {
                            rtn += ",";
                        }
                        rtn += s.Kind;
                    }
                    return rtn;
                }
            }
            
            /// <summary>
            /// 初期値の取得
            /// </summary>
            /// <param name="receiptWSize">レシートサイズ</param>
            /// <returns>初期値</returns>
            public string GetInitalValue(int receiptWSize) {
                // Chooses preview text from the content kind's code string. Any code not listed
                // returns null, so callers must handle null.
                switch(contentsKind.Kind) {
                case "SDA":
                    // Uses the current local time, so the text differs from call to call.
                    return DateTime.Now.ToString("yyyy/MM/dd HH:mmm");
                case "SNA":
                    // Shop name, address and phone previews read live shop data from
                    // ResourceManager instead of values stored on the word.
                    return ResourceManager.Shop.Name;
                case "SAR":
                    string address;
                    // The address is fitted to the line length for the given width. Each of the
                    // two flags is true when its code, "1" or "2", is absent from this word's
                    // extra codes.
                    address = ResourceManager.Shop.Address.AdujstAddress(ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(receiptWSize), 
                                                                            !ContainsContentsSList("1"), 
                                                                            !ContainsContentsSList("2"));
                    return address;
                case "STE":
                    return "TEL　" + ResourceManager.Shop.Tel.ToString();
                case "SCU":
                    return "お客様名　";
                case "SME":
                case "SRE":
                    string text;
                    // The two kinds share this branch and differ only in the leading label.
                    if (contentsKind.Kind == "SME") {
                        text = "主担当  ";
                    }
                    else {
                        text = "レジ担当";
                    }
                    // The codes are checked in this order, so if several of "C", "H" and "K" are
                    // present, only the first one found adds its suffix. If none is present, the
                    // label stands alone.
                    if (ContainsContentsSList("C")) {
                        text += " コードのみ印字 ";
                    }
                    else if (ContainsContentsSList("H")) {
                        text += " 姓(カナ)のみ印字 ";
                    }
                    else if (ContainsContentsSList("K")) {
                        text += " 姓(漢字)のみ印字 ";
                    }
                    else {
                        text += "";
                    }
                    return text;
                case "SSM":
                    // The label choice depends only on whether code "P" is among the extra codes.
                    if (ContainsContentsSList("P")) {
                        return "売上明細(ポイント印字あり)";
                    }
                    else {
                        return "売上明細";
                    }
                case "SSN":
                    // This is a fixed sample number rather than real slip data.
                    return "伝票番号　0000000";
                case "QID":
                    return "ご来店日時　" + DateTime.Now.ToString("yyyy/MM/dd HH:mmm");
                case "QEM":
                    // The label is padded with 5 * 2 + 8 = 18 spaces.
                    return "アンケート担当者" + TextUtil.GetRepeatCharText(' ', 5 * 2 + 8);
                case "QHK":
                    return "フリガナ";
                case "QNA":
                    // The trailing line breaks make the preview span extra lines: one after the
                    // name label here, two after the address label below.
                    return "お名前" + Environment.NewLine;
                case "QAR":
                    return "ご住所　〒" + Environment.NewLine + Environment.NewLine;
                case "QTE":
                    return "電話番号";
                case "QML":
                    return "Ｅメール";
                case "QIN":
                    return "紹介者";
                case "QBD":
                    return "生年月日　T.S.H   年   月   日";
                case "QSA":
                    return "メール配信　□可　□不可";
                // Codes without preview text end here and yield null.
                default:
                    return null;
                }
            }

            #endregion
        
        }
        
        #endregion
    }
}
