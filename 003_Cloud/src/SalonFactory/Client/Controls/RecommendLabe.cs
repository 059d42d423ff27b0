/*
 * Red label in 7-point MS UI Gothic that always shows "※推奨".
 */
using System;

namespace Cloud.SalonFactory.Client.Controls
{
    public class RecommendLabe : ColorLabel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecommendLabe()
            : base()
        {
            this.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColorType = ColorLabel.ForeColorTypes.Red;
            // Written through base because the hidden Text setter below discards every assignment,
            // including designer-generated ones.
            base.Text = "※推奨";
        }

        /// <summary>
        /// ReadOnly and Browsable(false) keep the property out of the designer grid, so the fixed
        /// text is not edited there.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        new public String Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // なにもしない（表示文言は固定）
            }
        }
    }
}
