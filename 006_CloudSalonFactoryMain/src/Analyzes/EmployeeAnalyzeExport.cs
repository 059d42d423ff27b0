/*
 * Writes the staff sales analysis grid straight from the sheet to a CSV work file. Export first
 * finds the last column to write. It then writes every column header row and every data row,
 * leaving out column 2 and splitting column 1 into the staff name and that staff member's period
 * sales total. Rows are separated by CRLF, with none before the first header row.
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
    public class EmployeeAnalyzeExport : ExportBase, IExport
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private const string TEMP_FILE_NAME = "exp_ena.csv";
        private const string TEMP_ENC_FILE_NAME = "exp_ena.csv.enc";

        /// <summary>
        /// Grid that supplies the headers and display values, plus the Tag objects exported for
        /// columns 0 and 1.
        /// </summary>
        private FarPoint.Win.Spread.SheetView sheet;

        public EmployeeAnalyzeExport(FarPoint.Win.Spread.SheetView sheet)
        {
            this.sheet = sheet;

            tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;
            tempEncodeFileName = Application.StartupPath + @"\work\" + TEMP_ENC_FILE_NAME;

            EmployeeAnalyzeFieldList defaultFieldList = new EmployeeAnalyzeFieldList();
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
            get { return "スタッフ売上分析"; }
        }

        public string FileName
        {
            get { return "スタッフ売上分析.csv"; }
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
            // With zero row-header columns, the two row-header loops below add nothing.
            int rowHeaderColCount = 0;
            int colHeaderRowCount = sheet.ColumnHeader.RowCount;
            // Columns 0 through 5 are always exported at minimum.
            int big_col = 6;

            // Scans from the right for the last column whose second header cell does not hold a
            // SortOrder; big_col is one past it. Example: with 10 columns and SortOrder in header
            // cells 8 and 9, big_col is 8, so columns 0 to 7 are written. If every column from 6
            // up holds a SortOrder, or there are at most 6 columns, big_col stays 6.
            for (int i = colCount - 1; i >= 6; i--)
            {
                if (sheet.ColumnHeader.Cells[1, i].Value is SortOrder)
                {
                    continue;
                }
                big_col = i + 1;
                break;
            }
            // Written before any header line.
            TextUtil.NewWriteToFile("", tempFileName);
            for (int i = 0; i < colHeaderRowCount; i++)
            {
                StringBuilder line = new StringBuilder();
                for (int j = 0; j < rowHeaderColCount; j++)
                {
                    if (j != 2)
                        line.Append(Punc(""));
                }
                for (int j = 0; j < big_col; j++)
                {
                    // Column 2 is left out of both the header and the data rows.
                    if (j != 2)
                        if (j == 1)
                        {
                            line.Append(Punc((string)sheet.ColumnHeader.Cells[i, j].Value));
                            // Column 1's header is followed by an extra header for the sales
                            // total. Its text appears only in the first header row, and later
                            // header rows get a blank so every row keeps the same column count.
                            if (i == 0)
                                line.Append(Punc("期間中売上明細額合計"));
                            else
                                line.Append(Punc(""));
                        }
                        else
                        {
                            line.Append(Punc((string)sheet.ColumnHeader.Cells[i, j].Value));
                        }
                }
                // Trims one character from the end. The length check keeps Remove from being
                // called with index -1 on an empty line.
                if (line.Length >= 1)
                {
                    line.Remove(line.Length - 1, 1);
                }
                if (i == 0)
                {
                    // The first header row gets no leading CRLF, so the file starts with it.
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
                    if (j != 2)
                        line.Append(Punc((string)sheet.RowHeader.Cells[i, j].Value));
                }
                for (int j = 0; j < big_col; j++)
                {
                    // Column 0 exports the string of its Tag, not the displayed value.
                    if (j == 0)
                        line.Append(Punc(sheet.Cells[i, j].Tag.ToString()));
                    else if (j == 1)
                    {
                        // Column 1's Tag must be an object array holding an Employee and then a
                        // double. The name and the total become two CSV fields, matching the two
                        // header fields above.
                        object[] value = sheet.Cells[i, j].Tag as object[];
                        Employee emp = value[0] as Employee;
                        double subTotalPrice = (double)value[1];
                        line.Append(Punc(emp.Name.ToString()));
                        line.Append(Punc(subTotalPrice.ToString()));
                    }
                    else if (j != 2)
                        line.Append(Punc((string)sheet.Cells[i, j].Value));
                }
                if (line.Length >= 1)
                {
                    line.Remove(line.Length - 1, 1);
                }
                TextUtil.WriteToFile("\r\n" + line.ToString(), tempFileName);
            }

            return true;
        }
    }
}
