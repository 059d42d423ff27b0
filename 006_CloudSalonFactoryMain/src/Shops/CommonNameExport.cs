/*
 * Writes the customer or sales choice-item name master to a temporary CSV file in the
 * application's work folder. The constructor fixes the mode and loads the configured output
 * columns. GetTargetList builds the kind-to-label list that the target picker shows, and FileName
 * and the kind column of each row read their labels from that list. GetTargetList must therefore
 * run before FileName is read with a target set, and before Export. Export queries each kind
 * through the DAO, writes one header line and then one line per name. It returns false as soon as
 * the DAO reports an error.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Shops {
    /// <summary>
    /// 名称マスタCSV出力フォームクラス
    /// </summary>
    public class CommonNameExport : ExportBase, IExport {
        /// <summary>
        /// 一時ファイル名定義
        /// </summary>
        private const string TEMP_FILE_NAME = "exp_cmn.csv";

        /// <summary>
        /// 名称マスタ区分
        /// </summary>
        public enum CommonNameTypeMode {
            /// <summary>
            /// エンドユーザ
            /// </summary>
            Customers,

            /// <summary>
            /// 伝票
            /// </summary>
            Slips,
        }

        /// <summary>
        /// エンドユーザ名称マスタDAO
        /// </summary>
        private CommonNameDao commonNameDao = CommonNameDao.Create();

        /// <summary>
        /// 顧客名称マスタ区分
        /// </summary>
        private CommonNameTypeMode commonNameTypeMode;        

        /// <summary>
        /// エンドユーザ名称マスターリスト
        /// </summary>
        private HashtableList targetList;


        /// <summary>
        /// 名称マスタ出力フォームクラス
        /// </summary>
        /// <param name="commonNameTypeMode">顧客名称マスタ区分</param>
        public CommonNameExport(CommonNameTypeMode commonNameTypeMode) {
            // The mode picks the kind set used by the title, the file name, the target list and
            // Export.
            this.commonNameTypeMode = commonNameTypeMode;
            
            // 一時ファイル名を設定
            this.tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;

            // 出力フィールド情報取得
            CommonNameFieldList fieldList = new CommonNameFieldList();
            // The field table has to be initialized before FieldTableList and GetConfigCols are
            // read.
            fieldList.InitializeFieldTableList();
            this.fieldTableList = fieldList.FieldTableList;

            // 出力列設定
            this.cols = fieldList.GetConfigCols();
        }

        /// <summary>
        /// タイトルアイコン画像
        /// </summary>
        public Bitmap TitleIcon {
            get {
                return Resources.KankyoIcon;
            }
        }

        /// <summary>
        /// タイトル名称
        /// </summary>
        public string TitleName {
            get {
                // Any mode other than Slips, which here means Customers, gets the customer
                // wording.
                if (commonNameTypeMode != CommonNameTypeMode.Slips) {
                    return "顧客の選択項目";
                } else {
                    // 伝票名称の出力
                    return "売上の選択項目";
                }
            }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName {
            get {
                string kindString = "";
                // An empty target means all kinds, so no suffix is added. A target whose label is
                // L gives "売上の選択項目（L）.csv" in Slips mode.
                if (!String.IsNullOrEmpty(this.target)) {
                    // targetList is assigned only in GetTargetList and is null before that call.
                    kindString = "（" + targetList.GetValue(this.target) + "）";
                }
                if (commonNameTypeMode != CommonNameTypeMode.Slips) {
                    return "顧客の選択項目" + kindString + ".csv";
                } else {
                    return "売上の選択項目" + kindString + ".csv";
                }
            }
        }

        /// <summary>
        /// データにコード情報が含まれているか
        /// </summary>
        public override bool IsContainsCode {
            get {
                return false;
            }
        }

        /// <summary>
        /// データに指定番号情報が含まれているか
        /// </summary>
        public override bool IsContainsActiveKind {
            get {
                return true;
            }
        }

        /// <summary>
        /// 対象リスト取得
        /// </summary>
        /// <returns>対象リスト</returns>
        public override HashtableList GetTargetList() {
            // エンドユーザ名称マスターの設定取得
            IList<CommonNameKind> commonNameList;
            if (commonNameTypeMode == CommonNameTypeMode.Slips) {
                commonNameList = CommonNameKind.SlipCommonNameKinds;
            } else {
                commonNameList = CommonNameKind.CustomerCommonNameKinds;
            }

            targetList = new HashtableList();
            // The empty key stands for all kinds, matching Export, which treats a null or empty
            // target as every kind of the current mode.
            targetList.Add("", "すべて");
            foreach (CommonNameKind name in commonNameList) {
                // フリー項目の場合はフリー項目名取得
                if (name.IsFreeItem()) {
                    // Free items get their display name from the DAO before ItemName is read on
                    // the next line.
                    name.FreeItemName = commonNameDao.GetFreeItemName(name, false);
                }
                targetList.Add(name.Kind, name.ItemName);
            }
            return targetList;
        }

        /// <summary>
        /// 出力タイトル文字列を作る
        /// </summary>
        /// <returns>出力タイトル文字列</returns>
        protected override string GetTitleText() {
            StringBuilder buff = new StringBuilder();

            // The kind label is always the first column, which matches the NKind value that
            // GetDataText writes first.
            buff.Append(Punc("区分"));

            // データ列名
            foreach (string col in cols) {
                // Configured columns missing from the field table are skipped here and in
                // GetDataText alike, so the header and data columns stay aligned.
                if (fieldTableList.ContainsKey(col)) {
                    buff.Append(Punc(((Field)fieldTableList.GetValue(col)).Name));
                }
            }

            // 指定番号
            if (ResourceManager.UserConfig.Export.WithActiveKind) {
                // Written only when the user's export setting asks for it; GetDataText checks the
                // same setting so the row width matches the header.
                buff.Append(Punc("使用状況"));
            }

            if (buff.Length >= 1) {
                // Drops the last character appended after the final field. The length check keeps
                // Remove from failing on an empty buffer.
                buff.Remove(buff.Length - 1, 1);
            }

            return buff.ToString();
        }

        /// <summary>
        /// 出力データ文字列を作る
        /// </summary>
        /// <param name="dto">１レコード（名称）のデータ</param>
        /// <returns>出力データ文字列</returns>
        protected override string GetDataText(IDto dto) {
            StringBuilder buff = new StringBuilder();
            buff.Append(Punc(GetData("NKind", dto)));
            // フィールド幅を設定
            foreach (string col in cols) {
                if (fieldTableList.ContainsKey(col)) {
                    buff.Append(Punc(GetData(col, dto)));
                }
            }

            // 指定番号
            if (ResourceManager.UserConfig.Export.WithActiveKind) {
                buff.Append(Punc(GetData("Act", dto)));
            }

            if (buff.Length >= 1) {
                buff.Remove(buff.Length - 1, 1);
            }

            return buff.ToString();
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="col">ヘッダー列</param>
        /// <param name="dto">名称</param>
        /// <returns>データ(印刷文字)</returns>
        protected override string GetData(string col, IDto dto) {
            // The row must be a CommonName; any other type makes the cast yield null, and reading
            // its members then throws.
            CommonName commonName = dto as CommonName;

            switch (col) {
                case "NKind":
                    // Turns the stored kind code into its display label, which needs targetList to
                    // have been built by GetTargetList.
                    return targetList.GetValue(commonName.NameKind.Kind) as string;

                case "NCode":
                    return commonName.NameCode;

                case "LName":
                    return commonName.LongName;

                case "SName":
                    return commonName.ShortName;

                case "Act":
                    return commonName.ActiveKind.Name;

                default:
                    // An unknown column exports as an empty field instead of failing.
                    return "";
            }
        }

        /// <summary>
        /// 出力
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Export() {
            // エンドユーザ名称マスタＤＡＯ取得
            CommonNameDao commonNameDao = CommonNameDao.Create();

            // 検索対象の名称一覧
            IList<CommonNameKind> commonNameList;
            // With no target, every kind of the current mode is exported; otherwise only the
            // single kind built from the target code is exported.
            if (target == null || target == "") {
                // エンドユーザ名称マスターの設定取得
                if (commonNameTypeMode == CommonNameTypeMode.Slips) {
                    commonNameList = CommonNameKind.SlipCommonNameKinds;
                } else {
                    commonNameList = CommonNameKind.CustomerCommonNameKinds;
                }
            } else {
                commonNameList = new List<CommonNameKind>();
                commonNameList.Add(new CommonNameKind(target));
            }

            // 一時保存ファイルの空ファイルを作る
            TextUtil.NewWriteToFile("", tempFileName);

            // タイトルの一時ファイルへの出力
            TextUtil.WriteToFile(GetTitleText(), tempFileName);

            // 名称区分内の名称分繰り返し
            for (int i = 0; i < commonNameList.Count; i++) {
                // 名称リストの取得
                IList<CommonName> nameList = commonNameDao.GetSubCommonNameList(commonNameList[i]);

                // エラー判定
                if (commonNameDao.IsError()) {
                    // When SearchError does not handle the error, a generic message is shown
                    // instead. Either way the export stops, and the temp file keeps whatever lines
                    // were already written.
                    if (!SalonFactoryFormBase.SearchError(commonNameDao)) {
                        // その他のエラー（処理の流れ上、ここには入ってこない） 
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return false;
                }

                // 名称データが存在するかチェック
                if (nameList == null) {
                    // 検索結果が空の場合
                    continue;
                }

                // 内容の出力
                string dataString;
                foreach (CommonName commonData in nameList) {
                    dataString = GetDataText(commonData);
                    if (dataString != null) {
                        // Each row is written with a leading CRLF, so rows follow the header line
                        // and the file does not end with a newline.
                        TextUtil.WriteToFile("\r\n" + dataString, tempFileName);
                    }
                }
            }

            // Returns true even when every kind returned a null list and only the header was
            // written.
            return true;
        }
    }
}
