/*
 * A colored label holding a decimal value that is capped at Max and raises ValueChanged when the
 * stored value changes. In Currency mode it also rewrites its Text in a currency format with no
 * decimals.
 */
namespace Cloud.SalonFactory.Main.Slips.Controls {
    using System;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.Globalization;
    using Cloud.SalonFactory;
    using Cloud.SalonFactory.Client.Controls;

    public class NumericLabel : ColorLabel {
        private decimal numericValue;

        private TextType textType;

        public event EventHandler ValueChanged;

        private NumberFormatInfo currencyFormat = new NumberFormatInfo();

        private decimal maximum = decimal.MaxValue;

        public NumericLabel() : base() {
            this.BackColorType = BackColorTypes.BlueGray;

            // With this format, 1234 becomes "\1,234" and -1234 becomes "-\1,234", because
            // negative pattern 1 puts the sign before the symbol.
            this.currencyFormat.CurrencyDecimalDigits = 0;
            this.currencyFormat.CurrencySymbol = "\\";
            this.currencyFormat.CurrencyNegativePattern = 1;
        }

        /// <summary>
        /// Lowering Max does not re-clamp a value that is already stored.
        /// </summary>
        public decimal Max {
            get { return this.maximum; }
            set { this.maximum = value; }
        }

        public new TextType TextType {
            get {
                return this.textType;
            }
            set {
                this.textType = value;
            }
        }

        public decimal Value {
            get {
                return this.numericValue;
            }
            set {
                // Only the upper bound is enforced, and there is no minimum. With Max at 100,
                // setting 150 stores 100.
                value = this.maximum < value ? this.maximum : value;
                if (this.numericValue != value) {
                    this.numericValue = value;
                    // In any other text type, Text is left unchanged.
                    if (this.textType == TextType.Currency) {
                        this.Text = value.ToString("C", this.currencyFormat);
                    }
                    if (this.ValueChanged != null) {
                        // The event is raised with a null sender.
                        this.ValueChanged(null, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
