/*
 * A row of five grade-level check boxes (elementary through university) that users tick to pick
 * school grades. The check boxes are held in one array, and its order drives their labels, tab
 * order, left-to-right layout and the bulk select or clear methods. Any box's CheckedChanged is
 * re-raised as this control's own event. Selections can be set or read as GradeKind lists or as
 * comma-separated code text. They can also be turned into entrance or graduation years relative to
 * a given year.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
    public sealed class GradeKindCheckControl : AbstractControlBase
    {
        private CheckBox elementaryCheckBox;
        private CheckBox juniorHighCheckBox;
        private CheckBox highCheckBox;
        private CheckBox collegeCheckBox;
        private CheckBox universityCheckBox;

        /// <summary>
        /// Fixed order from elementary to university; the constructor indexes names by the same
        /// position, so both arrays must stay aligned.
        /// </summary>
        private CheckBox[] checkBoxs;
        private string[] names;

        private bool atLeast;

        /// <summary>
        /// チェックボックスオン/オフイベントリスナの登録
        /// </summary>
        public event EventHandler CheckedChanged;

        public GradeKindCheckControl()
        {
            // Layout is suspended while the boxes are built and added, so only one layout pass
            // runs, at PerformLayout below.
            this.SuspendLayout();

            // チェックボックスを初期化
            this.elementaryCheckBox = new CheckBox();
            this.juniorHighCheckBox = new CheckBox();
            this.highCheckBox = new CheckBox();
            this.collegeCheckBox = new CheckBox();
            this.universityCheckBox = new CheckBox();
            this.checkBoxs = new CheckBox[]
                {
                    this.elementaryCheckBox,
                    this.juniorHighCheckBox,
                    this.highCheckBox,
                    this.collegeCheckBox,
                    this.universityCheckBox
                };

            int index = 0;
            int left = 0;
            this.names = new string[]
                {
                    "小学校",
                    "中学校",
                    "高校",
                    "短大・専門",
                    "大学"
                };

            // Each box gets its label and TabIndex from its array position, so tabbing follows the
            // on-screen left-to-right order.
            foreach (CheckBox checkBox in this.checkBoxs)
            {
                checkBox.AutoSize = true;
                // This first placement is provisional; OnLayout places the boxes again from their
                // actual widths on every layout pass.
                checkBox.Location = new System.Drawing.Point(left, 0);
                checkBox.TabIndex = index;
                checkBox.TabStop = true;
                checkBox.Text = this.names[index];
                checkBox.UseVisualStyleBackColor = true;

                // Every box's toggle is forwarded to the control-level CheckedChanged event with
                // this control as sender. A listener therefore gets one event per box that
                // changes, not one per bulk operation.
                checkBox.CheckedChanged += delegate(object sender, EventArgs e)
                {
                    CheckBox cBox = sender as CheckBox;
                    this.OnCheckedChanged(e);
                };

                index++;
                left += checkBox.Width + 3;
            }

            // コントロールを初期化
            this.Controls.AddRange(this.checkBoxs);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region プロパティ
        /// <summary>
        /// １つ以上が選択されているか
        /// </summary>
        public bool AtLeast
        {
            get { return atLeast; }
            set { atLeast = value; }
        }
        #endregion プロパティ

        #region イベント
        /// <summary>
        /// チェックボックスオン/オフイベント
        /// </summary>
        private void OnCheckedChanged(EventArgs e)
        {
            // Raised only when at least one handler is attached, so toggling boxes with no
            // subscribers does nothing extra.
            if (this.CheckedChanged != null)
                this.CheckedChanged(this, e);
        }

        /// <summary>
        /// Packs the boxes side by side with a 3-pixel gap, using each box's current auto-sized
        /// width, and then fits the control around them.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // チェックボックスを配置
            int left = 0;
            foreach (CheckBox c in this.checkBoxs)
            {
                c.Left = left;
                left += c.Width + 3;
            }

            // The trailing gap is subtracted from the width, and the height comes from the first
            // box. Example: widths 50 and 60 give lefts 0 and 53, left ends at 116, and the width
            // is 113.
            base.Size = new System.Drawing.Size(left - 3, this.checkBoxs[0].Height);
        }

        /// <summary>
        /// Assignments to Size are ignored, because OnLayout always computes the size from the
        /// boxes. The attribute marks it read-only for the designer's property grid.
        /// </summary>
        [ReadOnly(true)]
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
            set {}
        }
        #endregion イベント

        #region GetKinds
        /// <summary>
        /// 外部アクセス子:入学年を取得
        /// </summary>
        /// <param name="thisYear">年度</param>
        public IList<int> GetEntranceKinds(int thisYear)
        {
            // For each checked box, thisYear minus a fixed offset is added, in array order, with
            // at most one entry per box. For a year Y with elementary and high checked, the result
            // is Y-6 and Y-15. College and university both use offset 18, so the list can hold the
            // same year twice. Nothing checked gives an empty list.
            IList<int> joinList = new List<int>();

            //小学校	-	-	-	-
            if (elementaryCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 6);
            }
            //中学年	-	-	-	-
            if (juniorHighCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 12);
            }
            //高校年	-	-	-	-
            if (highCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 15);
            }
            //専門年	-	-	-	-
            if (collegeCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 18);
            }
            //大学年	-	-	-	-
            if (universityCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 18);
            }

            return joinList;
        }

        /// <summary>
        /// 外部アクセス子:卒業年を取得
        /// </summary>
        /// <param name="thisYear">年度</param>
        public IList<int> GetGraduationKinds(int thisYear)
        {
            // Same pattern as GetEntranceKinds but with graduation offsets. For a year Y with
            // junior high and university checked, the result is Y-14 and Y-21.
            IList<int> joinList = new List<int>();

            //小学校	-	-	-	-
            if (elementaryCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 11);
            }
            //中学年	-	-	-	-
            if (juniorHighCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 14);
            }
            //高校年	-	-	-	-
            if (highCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 17);
            }
            //専門年	-	-	-	-
            if (collegeCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 19);
            }
            //大学年	-	-	-	-
            if (universityCheckBox.Checked == true)
            {
                joinList.Add(thisYear - 21);
            }

            return joinList;
        }
        #endregion GetKinds

        #region 選択状態
        /// <summary>
        /// 種別一覧から選択項目を設定する。
        /// </summary>
        /// <param name="gradeKinds"></param>
        public void SetKinds(IList<GradeKind> gradeKinds)
        {
            // All boxes are cleared first so that only the listed kinds stay checked. This can
            // raise CheckedChanged once per box that is cleared and again for each box that is
            // set.
            this.SetKindNone();
            foreach (GradeKind kind in gradeKinds)
            {
                // Only the codes E, J, H, C and U are recognised; any other Kind value is skipped
                // without error, and repeated kinds just check the same box again.
                switch (kind.Kind)
                {
                    case "E":
                        elementaryCheckBox.Checked = true;
                        break;
                    case "J":
                        juniorHighCheckBox.Checked = true;
                        break;
                    case "H":
                        highCheckBox.Checked = true;
                        break;
                    case "C":
                        collegeCheckBox.Checked = true;
                        break;
                    case "U":
                        universityCheckBox.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 選択されたチェックボックス一覧を取得する。
        /// </summary>
        public IList<GradeKind> GetKinds()
        {
            // Builds the list in fixed box order, whatever order the kinds were checked or set in.
            // GetKindsText and GetText both rely on this method.
            IList<GradeKind> gradeKinds = new List<GradeKind>();
            if (elementaryCheckBox.Checked == true)
            {
                gradeKinds.Add(GradeKind.Elementary);
            }
            //中学選択時
            if (juniorHighCheckBox.Checked == true)
            {
                gradeKinds.Add(GradeKind.JuniorHigh);
            }
            //高校選択時
            if (highCheckBox.Checked == true)
            {
                gradeKinds.Add(GradeKind.High);
            }
            //短大・専門選択時
            if (collegeCheckBox.Checked == true)
            {
                gradeKinds.Add(GradeKind.College);
            }
            //大学選択時
            if (universityCheckBox.Checked == true)
            {
                gradeKinds.Add(GradeKind.University);
            }

            return gradeKinds;
        }

        /// <summary>
        /// 選択文字列から選択項目を設定する。
        /// </summary>
        /// <param name="gradeKindsText"></param>
        public void SetKindsText(string gradeKindsText)
        {
            // The text is split on commas with no trimming, so " J" does not match "J". An empty
            // string gives one empty code that matches nothing, which leaves every box cleared.
            IList<string> kinds = new List<string>(gradeKindsText.Split(','));

            this.SetKindNone();
            foreach (string gradeKindCode in kinds)
            {
                switch (gradeKindCode)
                {
                    case "E":
                        elementaryCheckBox.Checked = true;
                        break;
                    case "J":
                        juniorHighCheckBox.Checked = true;
                        break;
                    case "H":
                        highCheckBox.Checked = true;
                        break;
                    case "C":
                        collegeCheckBox.Checked = true;
                        break;
                    case "U":
                        universityCheckBox.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 全てのチェックボックスを選択状態にする。
        /// </summary>
        public void SetKindAll()
        {
            // Each box whose state actually changes raises CheckedChanged, so a listener may see
            // up to five events.
            foreach (CheckBox checkBox in checkBoxs)
            {
                checkBox.Checked = true;
            }
        }

        /// <summary>
        /// 全てのチェックボックスを非選択状態にする。
        /// </summary>
        public void SetKindNone()
        {
            foreach (CheckBox checkBox in checkBoxs)
            {
                checkBox.Checked = false;
            }
        }

        /// <summary>
        /// 選択されたチェックボックス一覧をテキストで取得する。
        /// </summary>
        public string GetKindsText()
        {
            // The string is built from each selected kind's Kind code, each followed by a comma.
            // The last comma is then cut off, so two selections give "a,b", and none gives an
            // empty string.
            StringBuilder buf = new StringBuilder();

            // 選択された種別を取得する
            IList<GradeKind> gradeKinds = this.GetKinds();

            foreach (GradeKind gradeKind in gradeKinds)
            {
                buf.Append(gradeKind.Kind + ",");
            }
            // Taking off a single character is enough because the separator is exactly one
            // character long; the check stops Remove from running on an empty buffer.
            if (buf.Length >= 1)
            {
                // 最後の区切り文字列を取除く
                buf = buf.Remove(buf.Length - 1,1);
            }

            return buf.ToString();
        }

        /// <summary>
        /// 選択されたチェックボックスの名称一覧をテキストで取得する。
        /// </summary>
        public string GetText()
        {
            // Same as GetKindsText but joins each kind's display Name with the Japanese
            // enumeration comma, which is also one character.
            StringBuilder buf = new StringBuilder();

            // 選択された種別を取得する
            IList<GradeKind> gradeKinds = this.GetKinds();

            foreach (GradeKind gradeKind in gradeKinds)
            {
                buf.Append(gradeKind.Name + "、");
            }
            if (buf.Length >= 1)
            {
                // 最後の区切り文字列を取除く
                buf = buf.Remove(buf.Length - 1, 1);
            }

            return buf.ToString();
        }

        /// <summary>
        /// Hides the base Text with a getter-only property and keeps it out of the designer, so
        /// callers read selections through GetText or GetKindsText.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public string Text
        {
            get { return base.Text; }
        }
        #endregion 選択状態
    }
}
