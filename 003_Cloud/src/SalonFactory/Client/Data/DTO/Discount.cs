/*
 * Holds one discount line: a flat price, a percent, a code and reason, plus the target, unit price
 * and count used in the calculations. GetPercentPrice turns the percent into a negative amount of
 * TargetPrice, and GetDiscountPrice multiplies the unit price by the count. GetPriceText formats a
 * price for display. Copy writes every field into another instance and returns it, so Clone is
 * just Copy into a fresh object.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    public sealed class Discount
    {
        private decimal price;
        private decimal percent;

        private string code = "";
        private string reason = "";
        private decimal targetPrice;
        private decimal unitPrice;
        /// <summary>
        /// Starts at 1 so a new discount counts once even if Count is never set.
        /// </summary>
        private decimal count = 1;

        public decimal Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }

        public decimal Percent
        {
            get
            {
                return this.percent;
            }
            set
            {
                this.percent = value;
            }
        }

        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        public string Reason
        {
            get
            {
                return this.reason;
            }
            set
            {
                this.reason = value;
            }
        }

        public decimal TargetPrice
        {
            get
            {
                return this.targetPrice;
            }
            set
            {
                this.targetPrice = value;
            }
        }

        public decimal UnitPrice
        {
            get
            {
                return this.unitPrice;
            }
            set
            {
                this.unitPrice = value;
            }
        }

        public decimal Count
        {
            get
            {
                return this.count;
            }
            set
            {
                // Clamps below 1, so 0 or 0.5 are stored as 1; a discount never applies less than
                // once.
                this.count = value < 1 ? 1 : value;
            }
        }
        public Discount Clone()
        {
            return this.Copy(new Discount());
        }

        /// <summary>
        /// Copies through the property setters and returns the target so calls can be chained.
        /// </summary>
        public Discount Copy(Discount discount)
        {
            discount.Code = this.Code;
            discount.Percent = this.Percent;
            discount.Price = this.Price;
            discount.Reason = this.Reason;
            discount.TargetPrice = this.TargetPrice;
            discount.UnitPrice = this.UnitPrice;
            discount.Count = this.Count;
            return discount;
        }

        public decimal GetPercentPrice(RoundKind roundKind)
        {
            // Negated so the result subtracts from a total: TargetPrice 5000 and Percent 10 give
            // -500 before rounding. A zero percent returns 0 without calling ToRound.
            return this.Percent != 0 ? (roundKind.ToRound((double)(0 - (this.TargetPrice * this.Percent / 100)))) : 0;
        }

        public decimal GetDiscountPrice()
        {
            // Count is at least 1, so UnitPrice 300 with Count 2 gives 600, and Count 0 gives 300.
            return this.UnitPrice * this.Count;
        }

        public string GetPriceText(bool isUnit)
        {
            System.Globalization.NumberFormatInfo numberFormatInfo
                = new System.Globalization.NumberFormatInfo();
            // Zero decimal digits makes the "C" format round to whole currency units.
            numberFormatInfo.CurrencyDecimalDigits = 0;
            numberFormatInfo.CurrencySymbol = "\\";
            // Pattern 1 puts the minus sign before the currency symbol.
            numberFormatInfo.CurrencyNegativePattern = 1;

            string result = isUnit ? this.UnitPrice.ToString("C", numberFormatInfo)
                        : this.Price.ToString("C", numberFormatInfo);
            return this.Percent == 0 ? result : result + "(" + this.Percent + "％引)";
        }

    }
}
