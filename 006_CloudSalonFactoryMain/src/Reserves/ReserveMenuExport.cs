/*
 * Writes every reserve menu record to a CSV work file in the work folder beside the executable.
 * The constructor sets the file path, the field table and the configured columns on the base
 * class. GetData turns one column key of a record into text for the base-class helpers. Export
 * loads the records and stops with a message if the DAO reports an error. Otherwise it writes a
 * title line and then one line per record.
 */
using System.Collections.Generic;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using System.Drawing;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Reserves
{
    /// <summary>
    /// 予約メニューCSV出力
    /// </summary>
    public class ReserveMenuExport : ExportBase, IExport
    {
        private const string TEMP_FILE_NAME = "exp_mnu.csv";

        public ReserveMenuExport()
            : base()
        {
            // The file sits in the work folder under the startup path, so that folder has to exist
            // for the writes to succeed.
            this.tempFileName = Application.StartupPath + "\\work\\" + TEMP_FILE_NAME;
            // The field list is initialized before its table and columns are copied, so both come
            // from the same setup.
            ReserveMenuFieldList list = new ReserveMenuFieldList();
            list.InitializeFieldTableList();
            this.fieldTableList = list.FieldTableList;
            this.cols = list.GetConfigCols();
        }

        public Bitmap TitleIcon
        {
            get
            {
                return Resources.ReserveIcon;
            }
        }

        public string TitleName
        {
            get
            {
                return "予約メニュー";
            }
        }

        public string FileName
        {
            get
            {
                return "予約メニュー.csv";
            }
        }

        /// <summary>
        /// These two overrides give fixed flags to ExportBase: no code field, but an active kind,
        /// which the Act column fills from ActiveKind.Name.
        /// </summary>
        public override bool IsContainsCode
        {
            get
            {
                return false;
            }
        }

        public override bool IsContainsActiveKind
        {
            get
            {
                return true;
            }
        }

        protected override string GetData(string col, IDto dto)
        {
            ReserveMenu rec = dto as ReserveMenu;

            switch (col)
            {
                case "RCode":
                    return rec.ReserveMenuCode;
                case "Name":
                    return rec.Name;
                case "Symbol":
                    return rec.Symbol;
                case "Remark":
                    return rec.Remark;
                case "Minute":
                    // Minutes get a unit suffix, so an EnforceMinute of 30 is written as "30分".
                    return rec.EnforceMinute + "分";
                case "Act":
                    return rec.ActiveKind.Name;
                default:
                    // A column key that has no case here produces an empty field rather than an
                    // error.
                    return "";
            }
        }

        /// <summary>
        /// 出力（予約メニュー）
        /// </summary>
        public bool Export()
        {
            ReserveMenuDao dao = ReserveMenuDao.Create();
            IList<IDto> list = dao.GetDtoList();
            // On a DAO error, SearchError gets the first chance to handle it, and the generic
            // message appears only when it returns false. In both cases nothing is written and the
            // method returns false.
            if (dao.IsError())
            {
                if (!SalonFactoryFormBase.SearchError(dao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return false;
            }

            /// ヘッダ部
            TextUtil.NewWriteToFile("", tempFileName);
            // The title line comes right after the file is started with an empty string. Each data
            // line then begins with CRLF, so the file does not end with a line break.
            TextUtil.WriteToFile(GetTitleText(), tempFileName);
            /// データ部
            string text;
            foreach (ReserveMenu rec in list)
            {
                text = GetDataText(rec);
                // A record for which GetDataText returns null is skipped without adding a line.
                if (text != null)
                {
                    TextUtil.WriteToFile("\r\n" + text, tempFileName);
                }
            }
            // Returns true even when there are no records, which leaves a file holding only the
            // title line.
            return true;
        }
    }
}
