using System.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;
using Xunit;

namespace SalonFactory.Tests
{
	/// <summary>
	/// Rules 002/003 hold for 006's screens: the member-code text limit and the field lists' default columns.
	/// </summary>
	public class ScreenGapsTests
	{
		/// <summary>
		/// This exposes the protected OnValidating, so the limit applies without a focus change.
		/// </summary>
		private class TestLimitTextBox : LimitTextBox
		{
			public void Validate() { OnValidating(new CancelEventArgs()); }
		}

		[Fact]
		public void AlphabetNumberOnlyKeepsHalfWidthLettersAndDigits()
		{
			TestLimitTextBox box = new TestLimitTextBox();
			box.LimitType = LimitType.AlphabetNumberOnly;
			// Full-width letters and digits become half-width, while the spaces, hyphen and
			// underscore are dropped: " ＡＢ-1２ c_" gives "AB12c".
			box.Text = " ＡＢ-1２ c_";
			box.Validate();
			Assert.Equal("AB12c", box.Text);
		}

		[Fact]
		public void DefaultColumnsTakenByKeyKeepTheirKeyAndValue()
		{
			HashtableList fields = new HashtableList();
			fields.Add("MCode", "会員番号");
			fields.Add("Name", "氏名");
			HashtableList defaults = new HashtableList();
			defaults.Add(fields.GetItem("Name"));
			Assert.Equal("Name", defaults.Keys[0]);
			Assert.Equal("氏名", defaults.GetValue("Name"));
			Assert.Null(fields.GetItem("Tel").Value);
		}
	}
}
