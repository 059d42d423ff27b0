namespace Cloud.SalonFactory.Client.Controls {

    public partial class MenuCheckedList {

        private void InitializeComponent() {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
