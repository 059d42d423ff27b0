namespace Cloud.SalonFactory.Client.Controls {

    public partial class EmployeeCheckedList {

        private void InitializeComponent() {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
