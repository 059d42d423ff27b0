/*
 * Declares the form's display modes and a private cell layout for a three-column choice grid.
 * FormMode covers single, multiple, DM and e-mail-only DM selection, plus editing. PanelMode
 * switches between the easy and detailed panels.
 */
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Customers
{
    using SalonFactory.Common.Types;
    using Client.Controls;
    using DM;
    using System.Runtime.CompilerServices;
    using SalonFactory.Client;

    /// <summary>
    /// 顧客情報をコントロールするフォームです。
    /// </summary>
    public partial class CustomerInfoForm : SalonFactoryFormBase
    {
        #region 表示モード

        /// <summary>
        /// フォームモードです。
        /// </summary>
        public enum FormMode
        {
            /// <summary>
            /// 単体選択モードです。
            /// </summary>
            Select=0,

            /// <summary>
            /// 複数選択モードです。
            /// </summary>
            MultiSelect,

            /// <summary>
            /// DM選択モードです。
            /// </summary>
            DMSelect,

            /// <summary>
            /// Eメール(だけ)が送信できる顧客の選択モードです。
            /// </summary>
            DMOnlyEMailSelect,

            /// <summary>
            /// 編集モードです。
            /// </summary>
            Edit
        }
        

        /// <summary>
        /// パネルモードです。
        /// </summary>
        public enum PanelMode
        {
            /// <summary>
            /// 簡易モードです。
            /// </summary>
            Easy=0,

            /// <summary>
            /// 詳細モードです。
            /// </summary>
            Detail
        }

        #endregion

        #region ChoiceCellLayout

        /// <summary>
        /// Cell layout for the choice grid. It overrides only InitializeLayoutList.
        /// </summary>
        private class ChoiceCellLayout : Common.CellLayoutBase
        {
            #region 初期化

            protected override void InitializeLayoutList()
            {
                base.InitializeLayoutList();

                // This replaces whatever list the base call built, so only the three entries added
                // below apply.
                layoutList = new HashtableList();

                // index++ keys the entries 0, 1 and 2 in the order they are added, so inserting a
                // line shifts the key of every later entry.
                int index = 0;
                layoutList.Add(index++, new Layout(75.0f, false));
                layoutList.Add(index++, new Layout(70.0f, true));
                layoutList.Add(index++, new Layout(20.0f, false));

                // These are assigned after the base call, so these values override any that the
                // base set.
                rowHeight = 20.0f;
                rowPad = true;
            }

            #endregion
        }

        #endregion
	}

}
