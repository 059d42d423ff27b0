/*
 * Exports the active sheet of a FarPoint spread grid as a sales report CSV into a work folder
 * under the application's startup directory. The constructor fixes the grid and the temporary file
 * paths. The IExport members supply the title, icon and suggested file name. The overrides leave
 * code and active-kind data out, and Export writes the text file.
 */
using System.Windows.Forms;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using log4net;
using System.Reflection;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System.Drawing;

namespace Cloud.SalonFactory.Main.Analyzes
{
    public class SlipReportExport : ExportBase, IExport
    {
        #region  初期化-----------------------------------------------------------

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Export reads ActiveSheet only when it is called, so the sheet that is active at that
        /// moment is the one written.
        /// </summary>
        private FpSpread spread;
        const string TEMP_FILE_NAME = "exp_cra.csv";
        const string TEMP_ENC_FILE_NAME = TEMP_FILE_NAME + ".enc";

        public SlipReportExport(FpSpread spread)
        {
            this.spread = spread;
            // Both paths join the startup directory, a work subfolder and the constant file names
            // with backslashes.
            this.tempFileName = Application.StartupPath + "\\work\\" + TEMP_FILE_NAME;
            this.tempEncodeFileName = Application.StartupPath + "\\work\\" + TEMP_ENC_FILE_NAME;
        }

        #endregion

        #region IExport メンバ

        public Bitmap TitleIcon
        {
            get
            {
                return Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            }
        }

        public string TitleName
        {
            get { return "売上報告"; }
        }

        public string FileName
        {
            get { return "売上報告.csv"; }
        }

        public override bool IsContainsCode
        {
            get
            {
                //コードは出力しない。
                return false;
            }
        }
        public override bool IsContainsActiveKind
        {
            get
            {
                //有効・無効は出力しない。
                return false;
            }
        }
        public bool Export()
        {
            // Writes to the temporary path rather than FileName, with both custom header types, a
            // bare carriage return between rows, the inherited punctuation character between
            // columns and an empty cell delimiter; the returned bool reports success.
            return this.spread.ActiveSheet.SaveTextFile(
                    this.tempFileName,
                    true,
                    IncludeHeaders.BothCustomOnly,
                    "\r",
                    this.punctuationChar.ToString(),
                    "");
        }
        #endregion
    }
}
