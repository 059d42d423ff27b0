/*
 * Shows one customer as a single line of text with a button that opens that customer's detail
 * form. SetCustomer is the one place that sets the label text and the button state. The button
 * handler reloads the customer by code through the DAO, shows the detail dialog modally, and
 * passes the returned customer back through SetCustomer unless the dialog was cancelled.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main.Customers.Controls {
    /// <summary>
    /// 顧客ラベル。
    /// </summary>
    public partial class CustomerLabel : UserControl {

        private Customer customer;

        public CustomerLabel() {
            InitializeComponent();
            label.Text = "（なし）";
            customer = new Customer();
        }

        /// <summary>
        /// 顧客を取得。
        /// </summary>
        public Customer GetCustomer() {
            return customer;
        }

        /// <summary>
        /// 顧客を設定。
        /// </summary>
        public void SetCustomer(Customer value) {
            customer = value;

            // A null customer and a customer with an empty code are treated alike: the label shows
            // the "none" text and the button is disabled, so no lookup can start for that value.
            if ((customer != null) && !string.IsNullOrEmpty(customer.CustomerCode)) {
                label.Text = customer.GetIdentifyCode() + "　" + customer.Name;
                detailButton.Enabled = true;
            } else {
                label.Text = "（なし）";
                detailButton.Enabled = false;
            }
        }

        /// <summary>
        /// 詳細画面。
        /// </summary>
        private void detailButton_Click(object sender, EventArgs e) {
            CustomerDao cDao = CustomerDao.Create();
            // The customer is fetched again by code, so the detail form gets stored data rather
            // than the object this control holds.
            Customer newCustomer = cDao.GetCustomer(customer.CustomerCode);
            if (cDao.IsError()) {
                // The generic unexpected-error message is shown only when SearchError returns
                // false.
                if (!SalonFactoryFormBase.SearchError(cDao)) {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }
            // 詳細画面。
            CustomerDetailForm f = new CustomerDetailForm(DetailMode.Info, newCustomer, EntranceMode.OtherDetail);
            // If the form failed to initialize, the label is left unchanged.
            if (f.IsInitializeError()) {
                return;
            }
            f.ShowDialog();
            // Any result other than Cancel replaces the shown customer with the form's Customer.
            if (f.Result != DetailResult.Cancel) {
                SetCustomer(f.Customer);
            }
        }
    }
}
