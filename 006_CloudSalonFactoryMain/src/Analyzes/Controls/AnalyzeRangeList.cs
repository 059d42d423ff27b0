/*
 * Keeps an editable list of AnalyzeRange rows, each an AnalyzeRangeControl stacked inside the
 * scrollable inner panel under a fixed header, with a blank row at the end for new input. SetList
 * and AddRow build the rows, and the rows' ValueChanged, ControlClick and Disposed events feed
 * back into this class. The shared field selected tracks the highlighted row that MoveRow moves.
 * GetAnalyzeRangeList reads the rows back in the order of panel.Controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Properties;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    public partial class AnalyzeRangeList : UserControl {
        public AnalyzeRangeList () {
            InitializeComponent () ;
        }

        /// <summary>
        /// Kind stamped (as a clone) onto each blank row made by the parameterless AddRow.
        /// </summary>
        private AnalyzeRangeKind analyzeRangeKind = AnalyzeRangeKind.None;
        public AnalyzeRangeKind AnalyzeRangeKind {
            get { return analyzeRangeKind; }
            set { analyzeRangeKind = value; }
        }

        // 選択index
        public int SelectedIndex {
            get {
                if (selected != null) {
                    return selected.Index;
                }
                return -1;
            }
        }

        /// <summary>
        /// Replaces all rows with clones of the given items, so edits do not touch the caller's
        /// objects. On null the panel is left empty with no blank row and its height unchanged.
        /// </summary>
        public void SetList ( IList<AnalyzeRange> list ) {
            panel.Controls.Clear () ;
            if (list == null) {
                return;
            }

            foreach (var item in list) {
                AddRow ( item.Clone() , true ) ;
            }
            // 最後に一行追加
            AddRow () ;

            // Example: 3 items plus the blank row give 4 rows, so 116 pixels.
            panel.Height = 29 * panel.Controls.Count;
        }

        /// <summary>
        /// Blank input row: its delete button is hidden, which marks it as not yet part of the
        /// list.
        /// </summary>
        public void AddRow () {
            var added = new AnalyzeRange () ;
            added.AnalyzeRangeKind = this.analyzeRangeKind.Clone () ;
            AddRow ( added, false ) ;
        }

        public void AddRow ( AnalyzeRange analyzeRange, bool deleteButtonVisible ) {
            int width = 310;
            int height = 29;

            var ctrl = new AnalyzeRangeControl () ;
            ctrl.Size = new Size ( width, height ) ;
            ctrl.SetAnalyzeRange ( analyzeRange ) ;
            ctrl.DeleteButtonVisible = deleteButtonVisible;
            // Index and Y position come from the row count before the Add at the end of this
            // method, so the new row goes last.
            ctrl.Index = panel.Controls.Count;
            ctrl.Location = new Point ( 0, height * panel.Controls.Count ) ;
            ctrl.ValueChanged += new EventHandler ( value_Changed ) ;
            ctrl.ControlClick += ( c, e ) => {
                // The blank row cannot be selected, so MoveRow and SelectedIndex only ever see
                // data rows.
                if ( ! ctrl.DeleteButtonVisible )
                {
                    return;
                }
                if ( selected != null )
                {
                    selected.SetBackColor ( SalonFactoryCommon.Colors.CellUnSelected );
                }
                selected = ctrl;
                selected.SetBackColor ( SalonFactoryCommon.Colors.Slip_CellSelected );
                if ( SelectedRowChanged != null )
                {
                    SelectedRowChanged ( this, EventArgs.Empty );
                }
            };
            ctrl.Disposed += ( c, e ) => {
                // 設定変更する
                int j = 0;
                // Renumbers and repositions the rows still in the panel at 30-pixel steps, so
                // Index again matches the order in panel.Controls.
                foreach ( Control row in panel.Controls )
                {
                    row.Location = new System.Drawing.Point ( 0, ( height + 1 ) * j );
                    (row as AnalyzeRangeControl).Index = j;
                    j++;
                }

                // Keeps at least one row so there is always a place for new input.
                if ( panel.Controls.Count == 0 )
                {
                    AddRow ();
                }

                panel.Height -= 29;

                if ( ctrl == selected )
                {
                    selected = null;
                    if ( SelectedRowChanged != null )
                    {
                        SelectedRowChanged ( this, EventArgs.Empty );
                    }
                }
            };
            panel.Controls.Add ( ctrl ) ;
        }

        // 行数
        public int GetRowCount () {
            // Subtracts the trailing blank row: 3 data rows plus the blank row give 3. It gives -1
            // after SetList(null).
            return panel.Controls.Count - 1;
        }

        /// <summary>
        /// Swaps the selected row with the row above (isUp) or below, exchanging both Location and
        /// Index.
        /// </summary>
        public void MoveRow(bool isUp)
        {
            if (selected == null)
            {
                return;
            }
            var index = selected.Index;
            var selectedPoint = selected.Location;

            var afterIndex = isUp ? selected.Index - 1 : selected.Index + 1;
            var after = panel.Controls[afterIndex] as AnalyzeRangeControl;
            var afterPoint = after.Location;

            selected.Location = afterPoint;
            selected.Index = afterIndex;

            after.Index  = index;
            after.Location = selectedPoint;

            // Reorders panel.Controls as well, so GetAnalyzeRangeList returns the ranges in their
            // new order.
            panel.Controls.SetChildIndex ( selected, afterIndex );

            if ( SelectedRowChanged != null )
            {
                SelectedRowChanged ( this, EventArgs.Empty );
            }
        }

        private void value_Changed ( object sender, EventArgs e ) {
            AnalyzeRangeControl value = sender as AnalyzeRangeControl;
            // An edit in the blank row appends another blank row and grows the panel by one row
            // height.
            if ( ! value.DeleteButtonVisible ) {
                AddRow () ;

                panel.Height += 29;
            }

            if ( ValueChanged != null ) {
                ValueChanged ( this, EventArgs.Empty ) ;
            }
        }

        /// <summary>
        /// Only rows with a visible delete button are included, so the blank row is skipped. If any
        /// row yields null, the whole result is null rather than a partial list.
        /// </summary>
        public IList<AnalyzeRange> GetAnalyzeRangeList () {
            IList<AnalyzeRange> list = new List<AnalyzeRange> () ;
            foreach ( Control row in panel.Controls ) {
                if ( ( row as AnalyzeRangeControl ).DeleteButtonVisible ) {
                    var item = ( row as AnalyzeRangeControl ).GetAnalyzeRange () ;
                    if ( item == null ) {
                        return null;
                    }
                    list.Add ( item ) ;
                }
            }
            return list;
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectedRowChanged;
        private AnalyzeRangeControl selected;


        private void AnalyzeRangeList_SizeChanged ( object sender, EventArgs e ) {
            // The outer panel fills the area below the 20-pixel header. The inner panel keeps its
            // row-based height and is 20 pixels narrower than the control.
            panel2.Size = new System.Drawing.Size ( this.Width, this.Height - 20 );
            panel.Size = new Size ( this.Width - 20, panel.Height );
        }
    }
}
