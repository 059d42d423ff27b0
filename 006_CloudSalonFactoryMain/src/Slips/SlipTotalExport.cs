/*
 * Writes simple sales totals as CSV to a fixed temp file under the application's work folder. The
 * constructor picks the field table and configured columns from SlipTotalFieldList for kinds Y and
 * M, or from SlipChargeTotalFieldList for E. Export then loads the matching rows through SlipDao
 * and writes a title line followed by one line per row; GetData supplies each cell by column key.
 * TitleName and FileName depend on the same kind code. If the DAO reports an error, nothing is
 * written and Export returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using System.Drawing;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using static Cloud.SalonFactory.Main.Common.FieldForm;

namespace Cloud.SalonFactory.Main.Slips
{
    public class SlipTotalExport : ExportBase, IExport
    {

        #region Private Field

        /// <summary>
        /// The same file name is used by every instance, so each export writes to the same path.
        /// </summary>
        private const string TEMP_FILE_NAME = "exp_slt.csv";

        private TotalKind totalKind;

        private DateTime firstDate;

        private DateTime lastDate;

        #endregion

        #region Constructor

        public SlipTotalExport(TotalKind totalKind, DateTime firstDate, DateTime lastDate)
            : base()
        {

            this.totalKind = totalKind;

            this.firstDate = firstDate;
            this.lastDate = lastDate;

            // The path is the work folder under the executable's startup directory.
            this.tempFileName = Application.StartupPath + "\\work\\" + TEMP_FILE_NAME;

            // For any other kind code, fieldTableList and cols keep whatever the base constructor
            // set, and Export later returns false.
            switch (totalKind.Kind)
            {
                case "Y":
                case "M":
                    SlipTotalFieldList slipTotalFieldList = new SlipTotalFieldList();
                    slipTotalFieldList.InitializeFieldTableList();
                    fieldTableList = slipTotalFieldList.FieldTableList;
                    cols = slipTotalFieldList.GetConfigCols();
                    break;

                case "E":
                    SlipChargeTotalFieldList chargeTotalFieldList = new SlipChargeTotalFieldList();
                    chargeTotalFieldList.InitializeFieldTableList();
                    fieldTableList = chargeTotalFieldList.FieldTableList;
                    cols = chargeTotalFieldList.GetConfigCols();
                    break;
            }
        }

        #endregion

        #region IExport プロパティ

        public Bitmap TitleIcon
        {
            get { return Properties.Resources.SlipIcon; }
        }

        /// <summary>
        /// Y is labelled monthly and M daily; an unrecognised kind falls back to the plain title.
        /// </summary>
        public string TitleName
        {
            get
            {
                switch (totalKind.Kind)
                {
                    case "Y":
                        return "かんたん売上集計（月別）";

                    case "M":
                        return "かんたん売上集計（日別）";

                    case "E":
                        return "かんたん売上集計（スタッフ別）";

                    default:
                        return "かんたん売上集計";
                }
            }
        }

        /// <summary>
        /// Follows the same kind-to-label mapping as TitleName, with a .csv extension added.
        /// </summary>
        public string FileName
        {
            get
            {
                switch (totalKind.Kind)
                {
                    case "Y":
                        return "かんたん売上集計（月別）.csv";

                    case "M":
                        return "かんたん売上集計（日別）.csv";

                    case "E":
                        return "かんたん売上集計（スタッフ別）.csv";

                    default:
                        return "かんたん売上集計.csv";
                }
            }
        }

        public override bool IsContainsCode
        {
            //「コード」を含むワードがあるかどうか
            get { return false; }
        }

        public override bool IsContainsActiveKind
        {
            //出力区分フレームを有効にするかどうか
            get { return false; }
        }

        #endregion

        #region ExportBase メソッド

        /// <summary>
        /// Turns one column key of one row into cell text. A row of neither total type, or an
        /// unknown key, gives an empty string.
        /// </summary>
        protected override string GetData(string col, IDto dto)
        {
            if (dto is SlipTotal)
            {
                SlipTotal st = dto as SlipTotal;

                switch (col)
                {
                    case "Date":
                        // The totals row carries the label 合計 in DateText instead of a real date,
                        // so that label is written as it is.
                        if (st.DateText != "合計")
                        {
                            // When IsYear() is true, the date is written as yyyy年MM月; otherwise it
                            // is written as yyyy年MM月dd日 with the day.
                            if (!totalKind.IsYear())
                            {
                                return st.Date.ToString("yyyy年MM月dd日");
                            }
                            else
                            {
                                return st.Date.ToString("yyyy年MM月");
                            }
                        }
                        else
                        {
                            return st.DateText;
                        }
                    case "RCount":
                        return st.Reserve.ToString();
                    case "CCount":
                        return st.Cancel.ToString();
                    case "SCount":
                        return st.Instate.ToString();
                    case "TPrice":
                        return st.TotalPrice.ToString();
                    case "PCash":
                        return st.TotalPayCash.ToString();
                    default:
                        return "";
                }
            }
            else if (dto is SlipChargeTotal)
            {
                SlipChargeTotal sct = dto as SlipChargeTotal;

                switch (col)
                {
                    case "Date":
                        // Charge totals always use the full day format, whatever the kind; the 合計
                        // row again writes its label.
                        if (sct.DateText != "合計")
                        {
                            return sct.Date.ToString("yyyy年MM月dd日");
                        }
                        else
                        {
                            return sct.DateText;
                        }
                    case "ECode":
                        return sct.EmployeeCode;
                    case "EName":
                        return sct.EmployeeName.ToString();
                    case "SCount":
                        return sct.Instate.ToString();
                    case "TPrice":
                        return sct.TotalPrice.ToString();
                    case "PCash":
                        return sct.TotalPayCash.ToString();
                    default:
                        return "";
                }
            }

            return "";
        }

        /// <summary>
        /// Y and M share the slip total path and E uses the per-staff path; any other code returns
        /// false without touching the file.
        /// </summary>
        public bool Export()
        {
            switch (totalKind.Kind)
            {
                case "Y":
                case "M":
                    return Export_SlipTotal();

                case "E":
                    return Export_SlipChargeTotal();

                default:
                    return false;
            }
        }

        private bool Export_SlipTotal()
        {
            SlipDao dao = SlipDao.Create();

            IList<SlipTotal> list;

            // The inner switch repeats the dispatch so that each of Y and M calls its own DAO
            // query over the same firstDate to lastDate range.
            switch (totalKind.Kind)
            {
                case "Y":
                    list = dao.GetYearSlipTotalList(firstDate, lastDate);
                    break;

                case "M":
                    list = dao.GetMonthSlipTotalList(firstDate, lastDate);
                    break;

                default:
                    return false;
            }

            // SearchError gets the first chance to handle the DAO error; only when it returns
            // false is the generic unexpected-error message shown.
            if (dao.IsError())
            {
                if (!SalonFactoryFormBase.SearchError(dao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }

                return false;
            }

            //ファイル作成
            TextUtil.NewWriteToFile("", this.tempFileName);

            // The header from GetTitleText is written with no line break after it, because each
            // data line brings its own leading CRLF.
            TextUtil.WriteToFile(GetTitleText(), this.tempFileName);

            foreach (SlipTotal st in list)
            {
                string text = GetDataText(st);

                if (text != null)
                {
                    // Prefixing CRLF means the file ends without a trailing line break; rows for
                    // which GetDataText returns null are left out.
                    TextUtil.WriteToFile("\r\n" + text, this.tempFileName);
                }
            }

            // True means the file was written, even when the list was empty and it holds only the
            // header.
            return true;
        }

        /// <summary>
        /// Same flow as Export_SlipTotal, for SlipChargeTotal rows; only kind E gets past the
        /// switch.
        /// </summary>
        private bool Export_SlipChargeTotal()
        {
            SlipDao dao = SlipDao.Create();

            IList<SlipChargeTotal> list;

            switch (totalKind.Kind)
            {
                case "E":
                    // This query takes only firstDate.
                    list = dao.GetDaySlipChargeTotalList(firstDate);
                    break;

                default:
                    return false;
            }

            if (dao.IsError())
            {
                if (!SalonFactoryFormBase.SearchError(dao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }

                return false;
            }

            //ファイル作成
            TextUtil.NewWriteToFile("", this.tempFileName);

            TextUtil.WriteToFile(GetTitleText(), this.tempFileName);

            foreach (SlipChargeTotal sct in list)
            {
                string text = GetDataText(sct);

                if (text != null)
                {
                    TextUtil.WriteToFile("\r\n" + text, tempFileName);
                }
            }

            // As above, true is returned once the header and all rows have been written.
            return true;
        }
        #endregion
    }
}
