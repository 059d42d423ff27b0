/*
 * Writes the menu sales analysis grid to a CSV work file. It finds the last column whose second
 * header cell does not hold a SortOrder, then writes each header row and each data row with column
 * 4 left out. Rows are separated by CRLF, with none before the first. The second header row comes
 * from the cells' Tags instead of their displayed values.
 */
using System.Windows.Forms;
using System.Text;
using log4net;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Analyzes;

namespace Cloud.SalonFactory.Main.Analyzes
{
    public class MenuAnalyzeExport : ExportBase, IExport
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private const string TEMP_FILE_NAME = "exp_mna.csv";
        private const string TEMP_ENC_FILE_NAME = "exp_mna.csv.enc";

        private FarPoint.Win.Spread.SheetView sheet;

        public MenuAnalyzeExport(FarPoint.Win.Spread.SheetView sheet)
        {
            this.sheet = sheet;

            tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;
            tempEncodeFileName = Application.StartupPath + @"\work\" + TEMP_ENC_FILE_NAME;

            MenuAnalyzeFieldList defaultFieldList = new MenuAnalyzeFieldList();
            defaultFieldList.InitializeFieldTableList();

            this.fieldTableList = defaultFieldList.FieldTableList;
            this.cols = defaultFieldList.GetConfigCols();
        }

        public System.Drawing.Bitmap TitleIcon
        {
            get { return global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon; }
        }

        public string TitleName
        {
            get { return "メニュー売上分析"; }
        }

        public string FileName
        {
            get { return "メニュー売上分析.csv"; }
        }

        public override bool IsContainsCode
        {
            get { return false; }
        }

        public override bool IsContainsActiveKind
        {
            get { return false; }
        }

        public bool Export()
        {
            int rowCount = sheet.RowCount;
            int colCount = sheet.ColumnCount;
            int rowHeaderColCount = 0;
            int colHeaderRowCount = sheet.ColumnHeader.RowCount;
            // Columns 0 through 5 are written at minimum.
            int big_col = 6;

            // Example: with 9 columns where only header cell 8 of row 1 holds a SortOrder, big_col
            // is 8. When every column from 6 onward holds one, big_col stays 6.
            for (int i = colCount - 1; i >= 6; i--)
            {
                if (sheet.ColumnHeader.Cells[1, i].Value is SortOrder)
                {
                    continue;
                }
                big_col = i + 1;
                break;
            }
            TextUtil.NewWriteToFile("", tempFileName);
            //ヘッダ作成
            for (int i = 0; i < colHeaderRowCount; i++)
            {
                StringBuilder line = new StringBuilder();
                for (int j = 0; j < rowHeaderColCount; j++)
                {
                    if (j != 4)
                        line.Append(Punc(""));
                }
                for (int j = 0; j < big_col; j++)
                {
                    // Column 4 is left out here and in the data rows below, so the headers and
                    // data keep the same columns.
                    if (j != 4)
                        if (i == 1)
                            line.Append(Punc((string)sheet.ColumnHeader.Cells[i, j].Tag));
                        else
                            line.Append(Punc((string)sheet.ColumnHeader.Cells[i, j].Value));
                }
                // Removes one trailing character; the check avoids calling Remove(-1, 1) on an
                // empty line.
                if (line.Length >= 1)
                {
                    line.Remove(line.Length - 1, 1);
                }
                if (i == 0)
                {
                    TextUtil.WriteToFile("" + line.ToString(), tempFileName);
                }
                else
                {
                    TextUtil.WriteToFile("\r\n" + line.ToString(), tempFileName);
                }
            }
            for (int i = 0; i < rowCount; i++)
            {
                StringBuilder line = new StringBuilder();
                for (int j = 0; j < rowHeaderColCount; j++)
                {
                    if (j != 4)
                        line.Append(Punc((string)sheet.RowHeader.Cells[i, j].Value));
                }
                for (int j = 0; j < big_col; j++)
                {
                    // Every exported data cell must hold a string or null, because of the direct
                    // cast.
                    if (j != 4)
                        line.Append(Punc((string)sheet.Cells[i, j].Value));
                }
                if (line.Length >= 1)
                {
                    line.Remove(line.Length - 1, 1);
                }
                // Each data row is prefixed with CRLF, so the file does not end with one.
                TextUtil.WriteToFile("\r\n" + line.ToString(), tempFileName);
            }

            return true;
        }
    }
}
