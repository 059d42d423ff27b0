/*
 * Design-time support for Tab. Only TabPanel children may be dropped into it, and the designer's
 * verb menu offers previous-tab and next-tab commands that step the Tab's ActiveIndex. The verbs
 * are built once, on the first read of Verbs. Their Enabled flags are recomputed by CheckVerb on
 * every read of Verbs and after each step. ActiveIndex and Count read the Tab through
 * TypeDescriptor property lookups, and both yield -1 when the designed component is not a Tab,
 * which leaves both verbs disabled.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Cloud.SalonFactory.Client.Controls.Design
{
	/// <summary>
	/// Tabコントロールのデザイン用クラスです。
	/// </summary>
    public class TabDesigner : ParentControlDesigner
    {
		/// <summary>
		/// DesignerVerbCollection
		/// </summary>
		private DesignerVerbCollection verbs;
		/// <summary>
		/// 前のタブに切り替えるDesignerVerb
		/// </summary>
		private DesignerVerb prevVerb;
		/// <summary>
		/// 次のタブに切り替えるDesignerVerb
		/// </summary>
		private DesignerVerb nextVerb;

		#region オーバーライド
        /// <summary>
		/// コントロールを親に設定できるかを調べます。
		/// </summary>
		public override bool CanParent(Control control)
		{
			// A control is accepted only when it is a TabPanel and the base designer also allows
			// it.
			return (control is TabPanel) && base.CanParent(control);
		}

		/// <summary>
		/// DesignerVerbCollectionを取得します。
		/// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                if (this.verbs == null)
                {
					this.prevVerb = new DesignerVerb("前のタブ", new EventHandler(this.OnPrevTab));
					this.nextVerb = new DesignerVerb("次のタブ", new EventHandler(this.OnNextTab));

                    this.verbs = new DesignerVerbCollection();
                    this.verbs.Add(this.prevVerb);
                    this.verbs.Add(this.nextVerb);
                }

				// This runs on every read, not only on creation, so the enabled state matches the
				// current tab each time the verbs are fetched.
				this.CheckVerb();

                return this.verbs;
            }
        }
		#endregion

		/// <summary>
		/// 前のタブと次のタブがクリックできるかをチェックします。
		/// </summary>
        private void CheckVerb()
		{
			// With three panels, only the next-tab verb is enabled at index 0, both are enabled at
			// index 1, and only the previous-tab verb is enabled at index 2.
			this.prevVerb.Enabled = this.ActiveIndex > 0;
			this.nextVerb.Enabled = this.ActiveIndex < this.Count - 1;
		}

		/// <summary>
		/// 前のタブに切り替えます。
		/// </summary>
		private void OnPrevTab(object sender, EventArgs eevent)
		{
			if (this.ActiveIndex > 0)
			{
				this.ActiveIndex--;
				this.CheckVerb();
			}
		}

		/// <summary>
		/// 次のタブに切り替えます。
		/// </summary>
		private void OnNextTab(object sender, EventArgs eevent)
		{
			if (this.ActiveIndex < this.Count)
			{
				this.ActiveIndex++;
				this.CheckVerb();
			}
		}

		/// <summary>
		/// 現在アクティブになっているパネルのインデックスを取得または設定します。
		/// </summary>
		private int ActiveIndex
		{
			get
			{
				Tab tab = this.Component as Tab;
				if (tab == null)
				{
					return -1;
				}
				// The value is looked up by the property name ActiveIndex, so the Tab must expose
				// an int property with exactly that name.
				PropertyDescriptor prop = TypeDescriptor.GetProperties(tab)["ActiveIndex"];
				return (int)prop.GetValue(tab);
			}
			set
			{
				Tab tab = this.Component as Tab;
				if (tab != null)
				{
					PropertyDescriptor prop = TypeDescriptor.GetProperties(tab)["ActiveIndex"];
					prop.SetValue(tab, value);
				}
			}
		}

		/// <summary>
		/// Tab内のタブの数を取得します。
		/// </summary>
		private int Count
		{
			get
			{
				Tab tab = this.Component as Tab;
				if (tab != null)
				{
					PropertyDescriptor prop = TypeDescriptor.GetProperties(tab)["Controls"];
					Control.ControlCollection controls = prop.GetValue(tab) as Control.ControlCollection;
					if (controls != null)
					{
						return controls.Count;
					}
				}
				return -1;
			}
		}
    }
}
