using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using static Cloud.SalonFactory.Main.Exports.ExportForm;

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// クロス売上集計の結果シートを出力します。
    /// </summary>
    public class CrossAnalyzeExport : ExportBase, IExport
    {
        const string TEMP_FILE_NAME = "exp_cra.csv";
        /// <summary>
        /// The encoded file name is the CSV name plus ".enc", giving "exp_cra.csv.enc".
        /// </summary>
        const string TEMP_ENC_FILE_NAME = TEMP_FILE_NAME + ".enc";

        private SheetView sheet;

        public CrossAnalyzeExport(SheetView sheet)
        {
            this.sheet = sheet;
            // Both temp paths are fixed under the application's work folder, so every export
            // writes to the same two paths.
            this.tempFileName = Application.StartupPath + "\\work\\" + TEMP_FILE_NAME;
            this.tempEncodeFileName = Application.StartupPath + "\\work\\" + TEMP_ENC_FILE_NAME;
        }

        public Bitmap TitleIcon
        {
            get { return Cloud.SalonFactory.Main.Properties.Resources.SlipIcon; }
        }

        public string TitleName
        {
            get { return "クロス売上集計"; }
        }

        public string FileName
        {
            get { return "クロス売上集計.csv"; }
        }

        public bool Export()
        {
            // Headers are included, rows end with a bare carriage return and cells are separated
            // by punctuationChar. The result of SaveTextFile is returned as is.
            return this.sheet.SaveTextFile(this.tempFileName, true, IncludeHeaders.BothCustomOnly, "\r", this.punctuationChar.ToString(), "");
        }
    }
}
