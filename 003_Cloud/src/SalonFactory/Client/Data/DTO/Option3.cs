/*
 * Holds a shop's current option settings and the requested changes side by side, and works out
 * from the two whether the server type, the license count or the option list changes and what the
 * licenses cost. Option3 and each nested OptionInfo create their own InternalOptionDao when they
 * are constructed. Option3 uses its DAO once, to load the license option. OptionInfo uses its DAO
 * each time ServerType is set, to look up the matching server type option. Callers fill
 * NowOptionInfo and ChangeOptionInfo and then read the comparison and total methods.
 */
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// Key is the code of ResourceManager.Shop, so an instance stands for the option state of that
    /// shop and has no key of its own.
    /// </summary>
    public sealed class Option3 : AbstractDtoBase
    {
        /// <summary>
        /// ローカル内部オプションデータアクセスオブジェクト
        /// </summary>
        private InternalOptionDao ioDao = null;

        /// <summary>
        /// ライセンスオプション
        /// </summary>
        private InternalOption licenseOption;
        /// <summary>
        /// ライセンスオプションを取得します。
        /// </summary>
        public InternalOption LicenseOption
        {
            get
            {
                return this.licenseOption;
            }
        }

        /// <summary>
        /// オプション情報（現在）
        /// </summary>
        public OptionInfo NowOptionInfo
            = new OptionInfo();

        /// <summary>
        /// オプション情報（変更）
        /// </summary>
        public OptionInfo ChangeOptionInfo
            = new OptionInfo();

        /// <summary>
        /// オプションの状態
        /// </summary>
        public StatusKind StatusKind;

        /// <summary>
        /// サーバ種別変更 利用不可 Flg
        /// </summary>
        public bool IsServerTypeChangeNG;

        /// <summary>
        /// ライセンス 利用不可 Flg
        /// </summary>
        public bool IsLicenseChangeNG;

        /// <summary>
        /// Plain flags that callers set and read; no method in this class reads or sets them.
        /// </summary>
        public bool IsPaymentAddressChange;
        public bool IsPaymentMethodChange;

        public Option3()
        {
            this.ioDao = InternalOptionDao.Create();
            // The license option is looked up once, at construction, by a fixed code;
            // TotalLicensePrice later reads its price from this object.
            this.licenseOption = this.ioDao.GetInternalOption("ADL");
        }

        /// <summary>
        /// サーバ種別変更フラグ
        /// </summary>
        /// <returns></returns>
        public bool IsServerTypeChange()
        {
            // True only when the requested server type is non-empty and differs from the current
            // one. For example, a current "A" with a requested "" gives false, because an empty
            // request is treated as no change; a current "A" with a requested "B" gives true.
            return !(this.NowOptionInfo.ServerType == this.ChangeOptionInfo.ServerType)
                && this.ChangeOptionInfo.ServerType != string.Empty;
        }

        /// <summary>
        /// ライセンス数変更フラグ
        /// </summary>
        /// <returns></returns>
        public bool IsAddLicense()
        {
            // Any nonzero requested count counts as a change, so a negative value also returns
            // true.
            return this.ChangeOptionInfo.License != 0;
        }

        /// <summary>
        /// 現在のライセンス数
        /// </summary>
        /// <returns></returns>
        public int NowLicense()
        {
            // License holds only the added licenses, so one is added on top: a current License of
            // 2 gives 3.
            return 1 + this.NowOptionInfo.License;
        }

        /// <summary>
        /// オプション後のトータルライセンス数
        /// </summary>
        /// <returns></returns>
        public int TotalLicense()
        {
            // Adds the current and requested added counts as they stand, without the extra one
            // that NowLicense adds: 2 current and 3 requested give 5.
            return this.NowOptionInfo.License + this.ChangeOptionInfo.License;
        }

        /// <summary>
        /// トータルライセンス金額
        /// </summary>
        /// <returns></returns>
        public int TotalLicensePrice()
        {
            // Multiplies the per-license price of the option loaded in the constructor by
            // TotalLicense; 5 licenses at a price of 1000 give 5000.
            return this.TotalLicense() * this.licenseOption.GetPrice();
        }

        /// <summary>
        /// オプションチェックフラグ
        /// </summary>
        /// <returns></returns>
        public bool IsAddOptions()
        {
            // Looks only at the requested option list: one or more entries count as added options,
            // and the current list is not compared.
            return this.ChangeOptionInfo.Options.Count > 0;
        }

        public override string Key
        {
            get
            {
                return ResourceManager.Shop.Code;
            }
        }

        /// <summary>
        /// オプション情報
        /// </summary>
        public class OptionInfo
        {
            /// <summary>
            /// ローカル内部オプションデータアクセスオブジェクト
            /// </summary>
            private InternalOptionDao ioDao = null;

            /// <summary>
            /// サーバ種別
            /// </summary>
            private string serverType = string.Empty;

            /// <summary>
            /// サーバ種別オプション
            /// </summary>
            private InternalOption serverTypeOption; 
            
            /// <summary>
            /// ライセンス数 *追加分のライセンス数*
            /// </summary>
            public int License;

            /// <summary>
            /// 水道光熱費支払先
            /// </summary>
            public PaymentAddress PaymentAddress;

            /// <summary>
            /// オプション
            /// </summary>
            public IList<InternalOption> Options 
                = new List<InternalOption>();

            /// <summary>
            /// 水道光熱費決済方法用の表示内容だけ
            /// </summary>
            public PaymentMethodKind PaymentMethodKind;

            public OptionInfo()
            {
                // This DAO is used only by the ServerType setter, to resolve the code into an
                // option object.
                this.ioDao = InternalOptionDao.Create();
            }

            /// <summary>
            /// サーバ種別
            /// </summary>
            public string ServerType
            {
                get
                {
                    return this.serverType;
                }
                set
                {
                    this.serverType = value;
                    // Every assignment repeats the lookup, so ServerTypeOption follows the last
                    // value set, and an empty string is looked up as well.
                    this.serverTypeOption = this.ioDao.GetInternalOption(this.serverType);
                }
            }

            /// <summary>
            /// サーバ種別オプション
            /// </summary>
            public InternalOption ServerTypeOption
            {
                get
                {
                    return this.serverTypeOption;
                }
            }

            /// <summary>
            /// サーバ種別名
            /// </summary>
            public string ServerTypeName
            {
                get
                {
                    // Before any server type is set, or after it is set to empty, an empty name is
                    // returned without reading serverTypeOption.
                    if (this.serverType == string.Empty)
                    {
                        return string.Empty;
                    }
                    return this.serverTypeOption.OptionName;
                }
            }
        }
    }
}
