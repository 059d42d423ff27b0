/*
 * Runs a CSV export dialog in three stages: settings, progress and completion, each a stacked
 * panel that SetPanel shows and sizes. The form is driven by an IExport adapter that supplies the
 * title, icon, default file name, optional target list and feature flags, and Initialize hides the
 * setting rows the adapter does not support. On export, the click handler saves the user's choices
 * to ResourceManager.UserConfig, asks for a destination, and calls Export to write a temporary
 * file under the work folder. TempMove then copies that file over the chosen one and deletes the
 * temporary file. The nested ExportBase builds delimiter-joined header and data lines plus SQL
 * expression fragments for formatting columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Common.Types;
using log4net;

namespace Cloud.SalonFactory.Main.Exports
{
    public partial class ExportForm : PanelsFormBase
    {
        /// <summary>
        /// Static, so the nested ExportBase can log through it as well, as TempMove does.
        /// </summary>
        private readonly static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Size used for the progress and completion stages, and the starting size of the setting
        /// stage before unused rows are subtracted from it.
        /// </summary>
        private Size formBaseSize = new Size(480, 327);

        #region public メンバー

        /// <summary>
        /// 出力用アダプタのインターフェースです。
        /// </summary>
        public interface IExport
        {
            /// <summary>
            /// 画像を取得します。
            /// </summary>
            Bitmap TitleIcon { get; }

            /// <summary>
            /// 出力項目名を取得します。
            /// </summary>
            string TitleName { get; }

            /// <summary>
            /// ファイル名を取得します。
            /// </summary>
            string FileName { get; }

            /// <summary>
            /// 隠れた項目コードを含むか判定します。
            /// </summary>
            bool IsContainsCode { get; }

            /// <summary>
            /// When true, the dialog shows the usage-status row and ExportBase adds a trailing
            /// usage-status column if the user chose to output it.
            /// </summary>
            bool IsContainsActiveKind { get; }

            /// <summary>
            /// Read when the dialog opens to preselect the target combo, and written back from the
            /// combo's selected Key before export and on OK, but only while the target row is
            /// visible.
            /// </summary>
            string Target { get; set; }

            /// <summary>
            /// Write-only; the form sets it from the delimiter combo just before calling Export.
            /// </summary>
            char PunctuationChar { set; }

            /// <summary>
            /// テンプレートファイルを作成します。
            /// </summary>
            bool Export();

            /// <summary>
            /// テンプレートファイルを指定されたファイルに上書きコピーします。
            /// </summary>
            bool TempMove(string fileName);

            /// <summary>
            /// An empty list makes Initialize hide the target row and shrink the dialog.
            /// </summary>
            HashtableList GetTargetList();
        }

        /// <summary>
        /// 出力条件のアダプタクラスです。
        /// </summary>
        public abstract class ExportBase
        {
            /// <summary>
            /// 設定されていないフィールドなどから取得したときのデフォルト値です。
            /// </summary>
            protected const string ERROR = "？";

            /// <summary>
            /// 項目の一覧です。
            /// </summary>
            protected HashtableList fieldTableList;

            /// <summary>
            /// 表示する項目を保持しています。
            /// </summary>
            protected IList<string> cols;

            /// <summary>
            /// Bare names at this point; the constructor prefixes them with the application's work
            /// folder, which exportButton_Click creates before Export runs.
            /// </summary>
            protected string tempFileName = "exp.csv";
            protected string tempEncodeFileName = "exp.csv.enc";

            /// <summary>
            /// Comma until the form sets PunctuationChar from the user's choice.
            /// </summary>
            protected char punctuationChar = PunctuationKind.Comma.GetChar();

            /// <summary>
            /// 対象の区分の値を設定・取得します。
            /// </summary>
            protected string target;

            /// <summary>
            /// フォームの区切り文字を設定します。
            /// </summary>
            public char PunctuationChar
            {
                set { punctuationChar = value; }
            }

            /// <summary>
            /// 対象の区分の値を設定・取得します。
            /// </summary>
            public string Target
            {
                get { return target; }
                set { target = value; }
            }

            /// <summary>
            /// Appends the delimiter after every field; the line builders strip the final one, so
            /// with a comma "A" and "B" become "A,B," and then "A,B".
            /// </summary>
            protected string Punc(string str)
            {
                return str + punctuationChar;
            }

            /// <summary>
            /// Prefixes the temp names with StartupPath + "\work\", so a startup folder of C:\App
            /// yields C:\App\work\exp.csv.
            /// </summary>
            public ExportBase()
            {
                tempFileName = Application.StartupPath + @"\work\" + tempFileName;
                tempEncodeFileName = Application.StartupPath + @"\work\" + tempEncodeFileName;
            }

            protected int maxCount;
            protected int progress;

            /// <summary>
            /// テンプレートのファイルを上書きコピーします。
            /// </summary>
            /// <param name="fileName">テンプレートファイルを上書きコピーする対象ファイル名。</param>
            public bool TempMove(string fileName)
            {
                // Only IOException and UnauthorizedAccessException are caught; each shows a
                // warning and returns false, with the IOException message also suggesting that
                // another process may hold the file open.
                bool res = false;
                try
                {
                    File.Copy(tempFileName, fileName, true);
                    res = true;
                }
                catch (IOException ex)
                {
                    string errMessage = "ファイルを書き込めませんでした。";
                    logger.Error(errMessage, ex);
                    MessageForm.ShowWarning(errMessage + "\r\n\r\n別のプロセスで使用している場合は、\r\n一旦閉じてから 再度行ってください。");
                    res = false;
                }
                catch (UnauthorizedAccessException ex)
                {
                    string errMessage = "ファイルを書き込めませんでした。";
                    logger.Error(errMessage, ex);
                    MessageForm.ShowWarning(errMessage);
                    res = false;
                }

                // Reached after success or either handled failure, so a failed copy needs a fresh
                // Export before another attempt.
                File.Delete(tempFileName);
                logger.Debug("テンプレートファイルを削除しました。");
                return res;
            }

            /// <summary>
            /// Default of an empty list hides the target selection for adapters that do not
            /// override it.
            /// </summary>
            public virtual HashtableList GetTargetList()
            {
                return new HashtableList();
            }

            /// <summary>
            /// Default false hides the hidden-code row and suppresses code columns.
            /// </summary>
            public virtual bool IsContainsCode
            {
                get { return false; }
            }

            public virtual bool IsContainsActiveKind
            {
                get { return false; }
            }

            /// <summary>
            /// Builds the header line: for each name in cols that exists in fieldTableList, it adds
            /// an optional "&lt;Name&gt;コード" column and then the field name, and it can end with a
            /// usage-status column. With cols [a, b], a having a hidden code, WithCode on and a
            /// comma delimiter, names X and Y give "Xコード,X,Y".
            /// </summary>
            protected virtual string GetTitleText()
            {
                var src = new System.Text.StringBuilder();

                foreach (var col in cols)
                {
                    if (fieldTableList.ContainsKey(col))
                    {
                        if (IsContainsCode && HasHiddenCode(col) && ResourceManager.UserConfig.Export.WithCode)
                        {
                            src.Append(Punc(((Common.Field)fieldTableList.GetValue(col)).Name + "コード"));
                        }
                        src.Append(Punc(((Common.Field)fieldTableList.GetValue(col)).Name));
                    }
                }
                if (IsContainsActiveKind && ResourceManager.UserConfig.Export.WithActiveKind)
                {
                    src.Append(Punc("使用状況"));
                }
                // Drops the trailing delimiter; if no column matched, the result is an empty
                // string.
                if (src.Length >= 1) src.Remove(src.Length - 1, 1);

                return src.ToString();
            }

            /// <summary>
            /// Subclasses return true for columns that carry a separate code value; only then is
            /// the extra code column emitted.
            /// </summary>
            protected virtual bool HasHiddenCode(string col)
            { return false; }

            /// <summary>
            /// Mirrors GetTitleText step for step, so each value lands under its header; any change
            /// to the column order or conditions must be made in both. The usage-status value is
            /// read through GetData with the column name "Act".
            /// </summary>
            protected virtual string GetDataText(Client.Data.DTO.IDto dto)
            {
                var src = new System.Text.StringBuilder();

                foreach (var col in cols)
                {
                    if (fieldTableList.ContainsKey(col))
                    {
                        if (IsContainsCode && HasHiddenCode(col) && ResourceManager.UserConfig.Export.WithCode)
                        {
                            src.Append(Punc(GetHiddenCode(col, dto)));
                        }
                        src.Append(Punc(GetData(col, dto)));
                    }
                }
                if (IsContainsActiveKind && ResourceManager.UserConfig.Export.WithActiveKind)
                {
                    src.Append(Punc(GetData("Act", dto)));
                }
                if (src.Length >= 1) src.Remove(src.Length - 1, 1);

                return src.ToString();
            }

            /// <summary>
            /// Default empty values; subclasses supply per-column text from the DTO.
            /// </summary>
            protected virtual string GetHiddenCode(string col, Client.Data.DTO.IDto dto)
            {
                return "";
            }

            protected virtual string GetData(string col, Client.Data.DTO.IDto dto)
            {
                return "";
            }

            #region SQL 生成の補助

            /// <summary>
            /// Produces one CASE branch with both sides quoted, for example (\"1\", \"A\") gives "
            /// WHEN '1' THEN 'A'"; the NoQuote variant leaves the THEN side as a raw SQL
            /// expression.
            /// </summary>
            protected string GetWhenThen(string when, string then)
            {
                return " WHEN '" + when + "' THEN '" + then + "'";
            }

            protected string GetWhenThenNoQuote(string when, string then)
            {
                return " WHEN '" + when + "' THEN " + then;
            }

            /// <summary>
            /// Joins the two parts with a full-width space and trims that space from both ends, so
            /// a missing first or last name leaves no stray separator.
            /// </summary>
            protected string GetName(string surName, string firstName)
            {
                return "TRIM('　' FROM CONCAT(" + surName + ", '　', " + firstName + "))";
            }

            /// <summary>
            /// Only leading and trailing hyphens are trimmed: ('03', '', '') gives "03", while
            /// ('03', '', '1234') gives "03--1234".
            /// </summary>
            protected string GetTel(string tel1, string tel2, string tel3)
            {
                return "TRIM('-' FROM CONCAT(" + tel1 + ", '-', " + tel2 + ", '-', " + tel3 + "))";
            }

            /// <summary>
            /// Returns an empty string instead of a lone "@" when both parts are empty.
            /// </summary>
            protected string GetMail(string user, string server)
            {
                return "IF(CONCAT(" + user + ", '@', " + server + ") = '@', '', CONCAT("
                     +                user + ", '@', " + server + "))";
            }

            /// <summary>
            /// The whole CASE is wrapped in NullEsc, so a NULL remark exports as an empty field;
            /// the current delimiter is inserted straight into the LIKE pattern.
            /// </summary>
            protected string GetRemark(string remark)
            {
                // A remark containing a line feed, a double quote or the delimiter is wrapped in
                // double quotes so it stays inside one CSV field. Quotes already inside the remark
                // are doubled.
                return NullEsc("(CASE WHEN " + remark + " LIKE '%\n%' OR " + remark + " LIKE '%\"%' OR " + remark + " LIKE '%" + punctuationChar + "%' THEN CONCAT('\"', REPLACE(" + remark + ", '\"', '\"\"'), '\"') ELSE " + remark + " END)");
            }

            /// <summary>
            /// Formats as yyyy/mm/dd, with IFNULL turning any NULL result into an empty field.
            /// </summary>
            protected string GetDate(string date)
            {
                return NullEsc(DateFormat(date));
            }

            /// <summary>
            /// Replaces the placeholder date 0001-01-01 with an empty string before formatting, so
            /// that date is not printed as a real value.
            /// </summary>
            private string DateFormat(string date)
            {
                return "DATE_FORMAT(IF(" + date + " = '0001-01-01', '', " + date + ")" +
                    ", '%Y/%m/%d')";
            }

            /// <summary>
            /// Formats as 24-hour hh:mm, for example 09:05, with NULL exported as an empty field.
            /// </summary>
            protected string GetTime(string time)
            {
                return NullEsc(TimeFormat(time));
            }

            private string TimeFormat(string time)
            {
                return "DATE_FORMAT(" + time +
                    ", '%H:%i')";
            }

            /// <summary>
            /// Date and time joined by one space; NullEsc covers the combined CONCAT, so if either
            /// part is NULL the whole field is empty.
            /// </summary>
            protected string GetDateTime(string date, string time)
            {
                return NullEsc("CONCAT(" + DateFormat(date) +
                    ", ' ', " + TimeFormat(time) + ")");
            }

            protected string NullEsc(string value)
            {
                return "IFNULL(" + value + ", '')";
            }

            /// <summary>
            /// Joins start and end with a full-width "～" between full-width spaces; when both are
            /// empty, the result is '' rather than the bare separator.
            /// </summary>
            protected string GetSpan(string start, string end)
            {
                return "IF(CONCAT(" + start + ", '　～　', " + end + ") = '　～　', '', "
                    + "CONCAT(" + start + ", '　～　', " + end + "))";
            }

            /// <summary>
            /// kind acts as a bit mask: 4 marks the year as known, 2 the month and 1 the day, and
            /// each missing part prints as "--". kind 5 gives "Y/--/D", kind 6 gives "Y/M/--" and
            /// kind 0 gives "--/--/--".
            /// </summary>
            protected string GetMultiDate(string year, string month, string day, string kind)
            {
                return "CONCAT("
                     + "IF(" + kind + " < 4, '--', " + year + "), '/', "
                     + "IF(" + kind + " % 4 < 2, '--', " + month + "), '/', "
                     + "IF(" + kind + " % 2 < 1, '--', " + day + ")"
                     + ")";
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Adapter passed to the constructor; every stage of the dialog reads from it or calls into
        /// it.
        /// </summary>
        private IExport export;

        /// <summary>
        /// The three dialog stages; exactly one panel is visible after each SetPanel call.
        /// </summary>
        private enum PanelTypes
        {
            Setting,
            Exporting,
            Exported,
        }

        /// <summary>
        /// Setting-stage size after unused rows are removed, restored whenever the dialog returns
        /// to settings, including after a failed export.
        /// </summary>
        private Size settingSize;

        /// <summary>
        /// Initialize dereferences export straight away, so the adapter must not be null.
        /// </summary>
        public ExportForm(IExport export)
        {
            this.export = export;
            saveSize = false;

            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void Initialize()
        {
            // All three panels are moved to one point so they overlap and SetPanel only toggles
            // visibility; in the designer they sit side by side.
            PanelLocation = new Point(12, 12);
            settingPanel.Location = PanelLocation;
            exportingPanel.Location = PanelLocation;
            exportedPanel.Location = PanelLocation;
            Size = formBaseSize;

            SuspendLayout();

            titleLabel1.TitleImage = export.TitleIcon;
            titleLabel2.TitleImage = export.TitleIcon;
            titleLabel3.TitleImage = export.TitleIcon;

            if (!string.IsNullOrEmpty(export.TitleName))
            {
                Text = export.TitleName + "のCSVファイル出力";
                titleLabel1.Text = Text;
                titleLabel2.Text = Text;
                titleLabel3.Text = Text;
            }
            // Centres each title on y = 31: a height of 17 puts the top at 31 - 8 = 23.
            titleLabel1.Location = new Point(titleLabel1.Location.X, 31 - titleLabel1.Height / 2);
            titleLabel2.Location = new Point(titleLabel2.Location.X, 31 - titleLabel2.Height / 2);
            titleLabel3.Location = new Point(titleLabel3.Location.X, 31 - titleLabel3.Height / 2);

            // Called after Text may have been replaced with the adapter's title.
            InitializeForm(Text);

            bool isAvailable = ResourceManager.Option.IsExportAvailable();
            titleLabel1.IsAvailable = isAvailable;
            titleLabel2.IsAvailable = isAvailable;
            titleLabel3.IsAvailable = isAvailable;

            HashtableList targetList = export.GetTargetList();
            // Binds the list and preselects the adapter's current Target, matched against the
            // combo's Key value member.
            if (targetList.Count > 0)
            {
                targetComboBox.DataSource = targetList.Items;
                targetComboBox.SelectedValue = export.Target;
            }
            else
            {
                // Hides the row and pulls every row below it up by its height; with a height of
                // 32, panel2 moves from 44 to 12, panel3 from 75 to 43 and panel4 from 106 to 74.
                // The panel and form shrink by the same amount.
                panel1.Visible = false;
                panel2.Location = new Point(panel2.Location.X, panel2.Location.Y - panel1.Height);
                panel3.Location = new Point(panel3.Location.X, panel3.Location.Y - panel1.Height);
                panel4.Location = new Point(panel4.Location.X, panel4.Location.Y - panel1.Height);
                settingPanel.Size = new Size(settingPanel.Width, settingPanel.Height - panel1.Height);
                Size = new Size(Width, Height - panel1.Height);
            }

            // Items are shown by Name and selected by Kind, preselecting the delimiter saved in
            // the user config.
            punctuationComboBox.DataSource = PunctuationKind.PunctuationKinds;
            punctuationComboBox.SelectedValue = ResourceManager.UserConfig.Export.GetPunctuationKind().Kind;

            if (export.IsContainsCode)
            {
                // 隠れた項目コードのRadioButtonを隠れた項目コード出力フラグの状態でcheckedにする
                this.withCodeRadioButton1.Checked = ResourceManager.UserConfig.Export.WithCode;
                this.withCodeRadioButton2.Checked = !ResourceManager.UserConfig.Export.WithCode;
            }
            else
            {
                // Shrinks add up with the earlier step, so panel4 moves up for each hidden row
                // above it and the form loses 32 pixels per hidden row.
                panel3.Visible = false;
                panel4.Location = new Point(panel4.Location.X, panel4.Location.Y - panel3.Height);
                settingPanel.Size = new Size(settingPanel.Width, settingPanel.Height - panel3.Height);
                Size = new Size(Width, Height - panel3.Height);
            }

            if (export.IsContainsActiveKind)
            {
                this.withActiveKindRadioButton1.Checked = ResourceManager.UserConfig.Export.WithActiveKind;
                this.withActiveKindRadioButton2.Checked = !ResourceManager.UserConfig.Export.WithActiveKind;
            }
            else
            {
                panel4.Visible = false;
                settingPanel.Size = new Size(settingPanel.Width, settingPanel.Height - panel4.Height);
                Size = new Size(Width, Height - panel4.Height);
            }

            // Captured only after every optional row has been removed, so SetPanel can restore the
            // trimmed size.
            settingSize = Size;

            SetPanel(PanelTypes.Setting);

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Application.DoEvents lets the new panel paint before the caller runs the export
        /// synchronously on the UI thread.
        /// </summary>
        private void SetPanel(PanelTypes panelType)
        {
            switch (panelType)
            {
                case PanelTypes.Setting:
                    BringToFront(settingPanel);
                    settingPanel.Visible = true;
                    exportingPanel.Visible = false;
                    exportedPanel.Visible = false;
                    Size = settingSize;
                    break;
                case PanelTypes.Exporting:
                    BringToFront(exportingPanel);
                    exportingPanel.Visible = true;
                    settingPanel.Visible = false;
                    exportedPanel.Visible = false;
                    Size = formBaseSize;
                    break;
                case PanelTypes.Exported:
                    BringToFront(exportedPanel);
                    exportedPanel.Visible = true;
                    settingPanel.Visible = false;
                    exportingPanel.Visible = false;
                    Size = formBaseSize;
                    break;
            }
            Application.DoEvents();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the target choice back to the adapter, so the caller can read it after the dialog
        /// closes.
        /// </summary>
        private void okeyButton_Click(object sender, EventArgs e)
        {
            if (panel1.Visible)
            {
                export.Target = targetComboBox.SelectedValue.ToString();
            }

            Close();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            // Without the export option, the handler opens the option lock dialog, refreshes the
            // title availability and returns without exporting, so the user must click again.
            if (!ResourceManager.Option.IsExportAvailable())
            {
                BeginInitialize();
                try
                {
                    var form = new OptionLockForm("EXP");
                    form.ShowDialog();

                    bool isAvailable = ResourceManager.Option.IsExportAvailable();
                    titleLabel1.IsAvailable = isAvailable;
                    titleLabel2.IsAvailable = isAvailable;
                    titleLabel3.IsAvailable = isAvailable;
                }
                finally
                {
                    EndInitialize();
                }

                return;
            }

            if (panel1.Visible)
            {
                export.Target = targetComboBox.SelectedValue.ToString();
            }

            // The combo's Kind replaces the comma default, and GetChar gives the delimiter handed
            // to the adapter.
            PunctuationKind punctuationKind = PunctuationKind.Comma;
            punctuationKind.Kind = punctuationComboBox.SelectedValue.ToString();

            // Settings are saved before the file dialog, so they persist even if the user cancels
            // the save.
            ResourceManager.UserConfig.Export.PunctuationKind = punctuationKind.Kind;
            export.PunctuationChar = punctuationKind.GetChar();

            if (export.IsContainsCode)
            {
                ResourceManager.UserConfig.Export.WithCode = withCodeRadioButton1.Checked;
            }

            if (export.IsContainsActiveKind)
            {
                ResourceManager.UserConfig.Export.WithActiveKind = withActiveKindRadioButton1.Checked;
            }
            ResourceManager.SaveUserConfig();

            string fileName = GetFileName();
            // Cancelling the save dialog leaves the settings panel unchanged, because the stage
            // has not switched yet.
            if (fileName == null) return;

            // Each Start call brackets the next step with a range: 0 to 5 before the panel switch,
            // 5 to 90 for Export and 90 to 95 for the copy.
            progressBar.Interval = 500;
            progressBar.Start(0, 5);

            SetPanel(PanelTypes.Exporting);

            // Created here because the temp files from ExportBase live in this folder.
            if (!Directory.Exists(Application.StartupPath + @"\work"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\work");
            }

            progressBar.Start(5, 90);
            bool exportRes = export.Export();

            // On failure, the dialog returns to settings at the saved settingSize so the user can
            // retry.
            if (!exportRes)
            {
                MessageForm.ShowWarning("CSVファイル出力に失敗しました。");
                SetPanel(PanelTypes.Setting);
                return;
            }

            progressBar.Start(90, 95);
            bool tempMoveRes = export.TempMove(fileName);
            // TempMove has already shown its own warning, so this path only returns to settings.
            if (!tempMoveRes)
            {
                SetPanel(PanelTypes.Setting);
                return;
            }

            progressBar.Stop(100);
            // Short pause so the finished bar is visible before the completion panel replaces it.
            System.Threading.Thread.Sleep(100);

            SetPanel(PanelTypes.Exported);
        }

        /// <summary>
        /// Returns null when the dialog is not confirmed; otherwise returns the chosen path,
        /// defaulting to the adapter's file name with a csv extension and prompting before
        /// overwriting.
        /// </summary>
        private string GetFileName()
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.FileName = export.FileName;
            dlg.InitialDirectory = "";
            dlg.FilterIndex = 2;
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;
            dlg.Filter = "すべてのファイル(*.*)|*.*";
            dlg.DefaultExt = "csv";
            dlg.Title = export.TitleName + "CSV出力ファイル";

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return dlg.FileName;
        }

        private void ExportForm_Load(object sender, EventArgs e)
        {

        }
    }
}
