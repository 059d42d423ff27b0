/*
 * Holds one payment destination record: the account code, history number, payment names, delivery
 * names, address, phone, fax and mail. The default constructor gives each field declared here a
 * starting value: empty strings for the text and new Name, Address, Tel and Mail objects for the
 * rest. Key returns the account code. Clone builds a new instance carrying the same values
 * together with the base class row ID.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 水道光熱費支払先情報を格納するクラスです。    
    /// </summary>
    public sealed class PaymentAddress : AbstractDtoBase
    {
        /// <summary>
        /// 仕入先コード
        /// </summary>
        private string accountCode;

        /// <summary>
        /// 支払先歴番号
        /// </summary>
        private string historyNumber;

        /// <summary>
        /// 支払先名
        /// </summary>
        private string paymentName;

        /// <summary>
        /// 支払先名（カナ）
        /// </summary>
        private string paymentKanaName;

        /// <summary>
        /// 納品先名
        /// </summary>
        private Name name;

        /// <summary>
        /// 納品先名（カナ）
        /// </summary>
        private Name kanaName;

        /// <summary>
        /// 支払先住所
        /// </summary>
        private Address address;

        /// <summary>
        /// 電話番号
        /// </summary>
        private Tel tel;

        /// <summary>
        /// ファックス番号
        /// </summary>
        private Tel fax;

        /// <summary>
        /// メールアドレス
        /// </summary>
        private Mail eMail;

        /// <summary>
        /// 仕入先コードを取得または設定します。
        /// </summary>
        public string AccountCode
        {
            get
            {
                return this.accountCode;
            }
            set
            {
                // Every setter in this class stores its value as given, with no check, so a null
                // account code set here also makes Key return null.
                this.accountCode = value;
            }
        }
        /// <summary>
        /// 支払先歴番号を取得または設定します。
        /// </summary>
        public string HistoryNumber
        {
            get
            {
                return this.historyNumber;
            }
            set
            {
                this.historyNumber = value;
            }
        }

        /// <summary>
        /// 支払先名を取得または設定します。
        /// </summary>
        public string PaymentName
        {
            get
            {
                return this.paymentName;
            }
            set
            {
                this.paymentName = value;
            }
        }

        /// <summary>
        /// 支払先名（カナ）を取得または設定します。
        /// </summary>
        public string PaymentKanaName
        {
            get
            {
                return this.paymentKanaName;
            }
            set
            {
                this.paymentKanaName = value;
            }
        }

        /// <summary>
        /// 納品先名を取得または設定します。
        /// </summary>
        public Name Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// 納品先名（カナ）を取得または設定します。
        /// </summary>
        public Name KanaName
        {
            get
            {
                return this.kanaName;
            }
            set
            {
                this.kanaName = value;
            }
        }

        /// <summary>
        /// 支払先住所を取得または設定します。
        /// </summary>
        public Address Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        /// <summary>
        /// 電話番号を取得または設定します。
        /// </summary>
        public Tel Tel
        {
            get
            {
                return this.tel;
            }
            set
            {
                this.tel = value;
            }
        }

        /// <summary>
        /// ファックス番号を取得または設定します。
        /// </summary>
        public Tel Fax
        {
            get
            {
                return this.fax;
            }
            set
            {
                this.fax = value;
            }
        }

        /// <summary>
        /// メールアドレスを取得または設定します。
        /// </summary>
        public Mail EMail
        {
            get
            {
                return this.eMail;
            }
            set
            {
                this.eMail = value;
            }
        }

        /// <summary>
        /// プライマリキーを取得します。
        /// </summary>
        public override string Key
        {
            get
            {
                // Only the account code forms the key. The history number is not part of it, so
                // two histories of the same account share one key.
                return this.accountCode;
            }
        }

        /// <summary>
        /// PaymentAddressのデフォルトコンストラクタです。
        /// </summary>
        public PaymentAddress()
        {
            // Because the text fields start as empty strings rather than null, Key and the name
            // properties can be read before anything is assigned.
            this.accountCode = "";
            this.historyNumber = "";
            this.paymentName = "";
            this.paymentKanaName = "";
            // Name and KanaName start as two separate Name objects, and Tel and Fax as two
            // separate Tel objects, so the defaults of one field never show up in another.
            this.name = new Name();
            this.kanaName = new Name();
            this.address = new Address();
            this.tel = new Tel();
            this.fax = new Tel();
            this.eMail = new Mail();
        }

        /// <summary>
        /// 自身のクローンを作成して返します。
        /// </summary>
        /// <returns>本インスタンスのクローン</returns>
        public PaymentAddress Clone()
        {
            // Starts from a default instance; each of its starting values is then overwritten with
            // the matching value of this instance.
            PaymentAddress paHistory = new PaymentAddress();
            
            paHistory.AccountCode = this.accountCode;
            paHistory.HistoryNumber = this.historyNumber;
            paHistory.PaymentName = this.paymentName;
            paHistory.PaymentKanaName = this.paymentKanaName;
            // Name, KanaName, Address, Tel, Fax and EMail are assigned directly, with no Clone
            // call on them, the same way as the string fields above.
            paHistory.Name = this.name;
            paHistory.KanaName = this.kanaName;
            paHistory.Address = this.address;
            paHistory.Tel = this.tel;
            paHistory.Fax = this.fax;
            paHistory.EMail = this.eMail;

            // The row ID comes from the base class field, so the clone keeps the row ID of the
            // original.
            paHistory.RowID = this.rowId;

            return paHistory;
        }


    }
}
