using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// メニューを区分ごとの木で表示し、チェックで選ぶコントロールです。
	/// 区分のチェックはその区分のメニューすべてに、「すべて」「技術すべて」「物販すべて」のチェックボックスはそれぞれの範囲に及びます。
	/// </summary>
	public class MenuTreeViewCheckControl : TreeView
	{
		private CheckBox couplingAllCheckBox;
		private CheckBox couplingServiceAllCheckBox;
		private CheckBox couplingGoodsAllCheckBox;
		/// <summary>
		/// While true, AfterCheck and the coupled boxes' CheckedChanged do nothing. This way
		/// changes made in code neither cascade nor loop back into the tree.
		/// </summary>
		private bool changing;

		/// <summary>チェックが変わった後に発生します。</summary>
		public event EventHandler ItemChecked;

		/// <summary>
		/// MenuTreeViewCheckControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public MenuTreeViewCheckControl()
		{
			this.CheckBoxes = true;
		}

		/// <summary>全メニューと連動するチェックボックスを取得、設定します。</summary>
		[DefaultValue(null)]
		public CheckBox CouplingAllCheckBox
		{
			get { return this.couplingAllCheckBox; }
			set { this.couplingAllCheckBox = this.Couple(this.couplingAllCheckBox, value); }
		}

		/// <summary>技術メニューと連動するチェックボックスを取得、設定します。</summary>
		[DefaultValue(null)]
		public CheckBox CouplingServiceAllCheckBox
		{
			get { return this.couplingServiceAllCheckBox; }
			set { this.couplingServiceAllCheckBox = this.Couple(this.couplingServiceAllCheckBox, value); }
		}

		/// <summary>物販メニューと連動するチェックボックスを取得、設定します。</summary>
		[DefaultValue(null)]
		public CheckBox CouplingGoodsAllCheckBox
		{
			get { return this.couplingGoodsAllCheckBox; }
			set { this.couplingGoodsAllCheckBox = this.Couple(this.couplingGoodsAllCheckBox, value); }
		}

		/// <summary>
		/// The old box is unhooked before the new one is hooked, so a replaced box no longer drives
		/// the tree. Assigning the same box again still leaves one handler.
		/// </summary>
		private CheckBox Couple(CheckBox old, CheckBox value)
		{
			if (old != null) old.CheckedChanged -= new EventHandler(this.coupling_CheckedChanged);
			if (value != null) value.CheckedChanged += new EventHandler(this.coupling_CheckedChanged);
			return value;
		}

		/// <summary>
		/// チェックされているメニューを取得します。
		/// </summary>
		[Browsable(false)]
		public IList<Menu> CheckedItems
		{
			// Roots are kind nodes and their children are menu nodes. Every child's Tag must be a
			// Menu.
			get
			{
				List<Menu> menus = new List<Menu>();
				foreach (TreeNode kindNode in this.Nodes)
					foreach (TreeNode node in kindNode.Nodes)
						if (node.Checked) menus.Add((Menu)node.Tag);
				return menus;
			}
		}

		/// <summary>
		/// メニューを区分ごとに読み込み直します（チェックはすべて外れます）。
		/// </summary>
		public void SetMenuList()
		{
			// Kinds appear in MenuKinds order, and only when the result holds that kind. Inactive
			// menus are skipped, and a kind with no active menu gets no node. All new nodes start
			// unchecked.
			IDictionary<string, IDictionary<string, IList<Menu>>> menus = MenuDao.Create().GetAllMenus();
			this.BeginUpdate();
			this.Nodes.Clear();
			foreach (MenuKind kind in MenuKind.MenuKinds)
			{
				if (!menus.ContainsKey(kind.Kind)) continue;
				TreeNode kindNode = new TreeNode(kind.Name);
				kindNode.Tag = kind;
				foreach (IList<Menu> group in menus[kind.Kind].Values)
				{
					foreach (Menu menu in group)
					{
						if (!menu.ActiveKind.IsActive()) continue;
						TreeNode node = new TreeNode(menu.LongName);
						node.Tag = menu;
						kindNode.Nodes.Add(node);
					}
				}
				if (kindNode.Nodes.Count > 0) this.Nodes.Add(kindNode);
			}
			this.EndUpdate();
			// Re-syncs the coupled boxes with the fresh, unchecked tree.
			this.OnItemChecked(EventArgs.Empty);
		}

		/// <summary>すべてのメニューにチェックを付けます。</summary>
		public void AllCheck()
		{
			this.SetChecked(delegate(MenuKind kind) { return true; }, true);
		}

		/// <summary>
		/// チェックされているメニューの名称を「、」で区切って取得します。区分のすべてが選ばれているときは区分名にまとめます。
		/// </summary>
		public string GetText()
		{
			StringBuilder sb = new StringBuilder();
			foreach (TreeNode kindNode in this.Nodes)
			{
				int count = 0;
				foreach (TreeNode node in kindNode.Nodes) if (node.Checked) count++;
				if (count == 0) continue;
				// When every menu of a kind is checked, only the kind name is shown. For example,
				// the name is shown alone instead of listing all its menus.
				if (count == kindNode.Nodes.Count) { Append(sb, kindNode.Text); continue; }
				foreach (TreeNode node in kindNode.Nodes) if (node.Checked) Append(sb, node.Text);
			}
			return sb.ToString();
		}

		/// <summary>すべてのメニューのチェックを外します。</summary>
		public void NoCheck()
		{
			this.SetChecked(delegate(MenuKind kind) { return true; }, false);
		}

		/// <summary>指定したメニューのチェックを設定します。</summary>
		public void SetCheckedMenuList(IList<Menu> menuList, bool value)
		{
			List<string> codes = new List<string>();
			// A null list checks nothing, but ItemChecked is still raised.
			if (menuList != null) foreach (Menu menu in menuList) codes.Add(menu.MenuCode);
			this.SetCheckedCodes(codes, value);
		}

		/// <summary>チェックされているメニューのコードを「,」で区切って取得します。</summary>
		public string GetCheckedText()
		{
			List<string> codes = new List<string>();
			foreach (Menu menu in this.CheckedItems) codes.Add(menu.MenuCode);
			return string.Join(",", codes.ToArray());
		}

		/// <summary>「,」で区切ったコードのメニューだけにチェックを付けます。</summary>
		public void SetCheckedText(string checkedText)
		{
			// Clearing first leaves only the listed codes checked. ItemChecked is raised twice,
			// once per step.
			this.NoCheck();
			this.SetCheckedCodes(new List<string>(checkedText.Split(',')), true);
		}

		private void SetCheckedCodes(IList<string> codes, bool value)
		{
			this.changing = true;
			foreach (TreeNode kindNode in this.Nodes)
				foreach (TreeNode node in kindNode.Nodes)
					if (codes.Contains(((Menu)node.Tag).MenuCode)) node.Checked = value;
			this.changing = false;
			this.OnItemChecked(EventArgs.Empty);
		}

		private static void Append(StringBuilder sb, string text)
		{
			if (sb.Length > 0) sb.Append("、");
			sb.Append(text);
		}

		/// <summary>
		/// 区分の条件に合うメニューのチェックを設定します。
		/// </summary>
		private void SetChecked(Predicate<MenuKind> match, bool value)
		{
			this.changing = true;
			foreach (TreeNode kindNode in this.Nodes)
			{
				if (!match((MenuKind)kindNode.Tag)) continue;
				// The kind node is set while changing is true, so OnAfterCheck does not spread the
				// change a second time.
				kindNode.Checked = value;
				foreach (TreeNode node in kindNode.Nodes) node.Checked = value;
			}
			this.changing = false;
			this.OnItemChecked(EventArgs.Empty);
		}

		private static bool IsGoods(MenuKind kind)
		{
			// Anything that is not GOODS counts as a service menu.
			return kind.Kind == MenuKind.GOODS;
		}

		private void coupling_CheckedChanged(object sender, EventArgs e)
		{
			// Ignores the box changes that Sync makes while it updates the boxes.
			if (this.changing) return;
			CheckBox checkBox = (CheckBox)sender;
			if (checkBox == this.couplingAllCheckBox) this.SetChecked(delegate(MenuKind kind) { return true; }, checkBox.Checked);
			else if (checkBox == this.couplingServiceAllCheckBox) this.SetChecked(delegate(MenuKind kind) { return !IsGoods(kind); }, checkBox.Checked);
			else if (checkBox == this.couplingGoodsAllCheckBox) this.SetChecked(IsGoods, checkBox.Checked);
		}

		/// <summary>
		/// 区分のチェックを下のメニューに広げ、連動するチェックボックスを合わせます。
		/// </summary>
		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (this.changing) return;
			this.changing = true;
			// Only a kind node spreads to its menus. Checking a single menu never changes its kind
			// node.
			if (e.Node.Parent == null) foreach (TreeNode node in e.Node.Nodes) node.Checked = e.Node.Checked;
			this.changing = false;
			this.OnItemChecked(EventArgs.Empty);
		}

		private void OnItemChecked(EventArgs e)
		{
			// Sync sets the boxes' Checked with the flag raised, so coupling_CheckedChanged does
			// not re-check the tree. ItemChecked fires only after the flag is cleared.
			this.changing = true;
			this.Sync(this.couplingAllCheckBox, delegate(MenuKind kind) { return true; });
			this.Sync(this.couplingServiceAllCheckBox, delegate(MenuKind kind) { return !IsGoods(kind); });
			this.Sync(this.couplingGoodsAllCheckBox, IsGoods);
			this.changing = false;
			if (this.ItemChecked != null) this.ItemChecked(this, e);
		}

		/// <summary>範囲のメニューがすべてチェックされているときだけ、連動するチェックボックスにチェックを付けます。</summary>
		private void Sync(CheckBox checkBox, Predicate<MenuKind> match)
		{
			// A box is checked only when at least one menu matches and every one of them is
			// checked. For example, with 3 goods menus and 2 checked, the goods box is cleared. No
			// matching menus also clears it.
			if (checkBox == null) return;
			bool all = false;
			foreach (TreeNode kindNode in this.Nodes)
			{
				if (!match((MenuKind)kindNode.Tag)) continue;
				foreach (TreeNode node in kindNode.Nodes)
				{
					if (!node.Checked) { checkBox.Checked = false; return; }
					all = true;
				}
			}
			checkBox.Checked = all;
		}
	}
}
