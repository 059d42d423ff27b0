/*
 * Carries the condition value being removed when a condition is deleted, held in one field behind
 * a plain read-write property.
 */
namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	/// <summary>
	/// 条件が一つ減るときのイベントが受け取る
	/// </summary>
	public sealed class ConditionDeletedEventArgs
	{
		CustomerAnalyzeForm.ConditionValue conditionValue;

		/// <summary>
		/// 削除した条件
		/// </summary>
		public CustomerAnalyzeForm.ConditionValue ConditionValue
		{
			get { return this.conditionValue; }
			set { this.conditionValue = value; }
		}
	}
}
