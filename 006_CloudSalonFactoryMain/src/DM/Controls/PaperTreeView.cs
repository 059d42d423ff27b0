using System;
using System.IO;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.DM.Controls
{
    /// <summary>
    /// ラベル用紙（会社・用紙種類・製品）を選ぶツリーです。製品を選ぶと SelectedProductChanged が起きます。
    /// </summary>
    public class PaperTreeView : TreeView
    {
        /// <summary>選択中の製品が変わった時に発生します。</summary>
        public event EventHandler SelectedProductChanged;

        /// <summary>
        /// 選択中の製品を取得します。製品以外の節が選ばれている時は null です。
        /// </summary>
        public LabelProductConfig._Company._PaperKind._Product Selected
        {
            // Only product nodes carry a Tag, so company and paper-kind nodes give null here.
            get { return this.SelectedNode == null ? null : this.SelectedNode.Tag as LabelProductConfig._Company._PaperKind._Product; }
        }

        /// <summary>
        /// ラベル製品設定（labelProduct.config）を読み、ツリーを作ります。
        /// </summary>
        public void SetControl()
        {
            // The file is read from the application base directory, not the current directory.
            LabelProductConfig config = LabelProductConfig.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LabelProductConfig.FILE_NAME));
            this.BeginUpdate();
            // Clearing first means calling this again rebuilds the tree instead of adding a second
            // copy.
            this.Nodes.Clear();
            foreach (var company in config.Companys)
            {
                TreeNode companyNode = this.Nodes.Add(company.CompanyName);
                foreach (var kind in company.PaperKinds)
                {
                    TreeNode kindNode = companyNode.Nodes.Add(kind.PaperKindName);
                    foreach (var product in kind.Producs)
                    {
                        kindNode.Nodes.Add(new TreeNode(product.ProductName) { Tag = product });
                    }
                }
            }
            this.EndUpdate();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // Selecting a company or paper-kind node raises no event.
            if (this.Selected != null && this.SelectedProductChanged != null)
            {
                this.SelectedProductChanged(this, EventArgs.Empty);
            }
        }
    }
}
