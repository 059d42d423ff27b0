using System.ComponentModel;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main
{
	/// <summary>
	/// 明細画面（登録・変更・詳細）の基底クラスです。
	/// </summary>
	public class SalonFactoryDetailFormBase : SalonFactoryFormBase
	{
		/// <summary>
		/// 明細の動作モード。
		/// </summary>
		protected DetailMode detailMode = DetailMode.New;

		/// <summary>
		/// 起動モード。
		/// </summary>
		protected EntranceMode entranceMode = EntranceMode.MenuBar;

		/// <summary>
		/// 呼出元への戻り値。
		/// </summary>
		protected DetailResult detailResult = DetailResult.Cancel;

		/// <summary>
		/// 値が変更されたかどうか。
		/// </summary>
		protected bool valueChanged = false;

		/// <summary>
		/// 明細の動作モードを設定・取得します。
		/// </summary>
		public DetailMode DetailMode
		{
			get { return detailMode; }
			set { detailMode = value; }
		}

		/// <summary>
		/// 明細の動作モード（DetailMode と同じ値）。
		/// </summary>
		protected DetailMode mode
		{
			get { return detailMode; }
			set { detailMode = value; }
		}

		/// <summary>
		/// 呼出元への戻り値を設定・取得します。
		/// </summary>
		public DetailResult Result
		{
			get { return detailResult; }
			set { detailResult = value; }
		}

		/// <summary>
		/// 動作モードに合わせたタイトルを取得します。
		/// </summary>
		/// <param name="word">対象の名前（例：顧客）</param>
		/// <returns>タイトル（例：顧客の新規登録）</returns>
		protected string GetTitle(string word)
		{
			switch (detailMode)
			{
				case DetailMode.Update:
					return word + "の編集";
				case DetailMode.Info:
				case DetailMode.Info2:
				case DetailMode.Inspection:
					return word + "の詳細";
				default:
					return word + "の新規登録";
			}
		}

		/// <summary>
		/// 編集中の内容を破棄してよいかを確認します。
		/// </summary>
		/// <returns>変更がないか破棄してよい時は Yes、破棄しない時は No</returns>
		protected DialogResult ValueChangedCancelCheck()
		{
			if (!valueChanged)
			{
				return DialogResult.Yes;
			}
			return MessageForm.ShowQuestion(SalonFactoryCommon.Messages.QUESTION_CANCEL);
		}

		/// <summary>
		/// 閉じる前に編集中の内容を破棄してよいかを確認します。
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (!e.Cancel && ValueChangedCancelCheck() == DialogResult.No)
			{
				e.Cancel = true;
			}
		}
	}
}
