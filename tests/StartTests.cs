using System.Linq;
using System.Windows.Forms;
using EvraZoNet;
using Xunit;

public class StartTests
{
	/// <summary>
	/// The host's licence check refuses: the licence dialog shows product, SIM number and id, the
	/// codes entered with OK are kept in the ini, the check runs again and its refusal is shown.
	/// Nothing behind the check opens.
	/// </summary>
	[Theory]
	[InlineData("m_main")]
	[InlineData("m_machines")]
	public void EntryBehindRefusedLicenceKeepsCodesAndShowsRefusal(string entry)
	{
		using (var part = new Part("sim 40217"))
		{
			string[] labels = null;
			var forms = Ui.Answer(
				() => Assert.Equal(0, entry == "m_main" ? Module1.m_main(0) : Module1.m_machines(0)),
				f =>
				{
					labels = new[] { "labelProductName", "labelSimNumber", "labelProductId" }
						.Select(n => Ui.Get<Label>(f, n).Text).ToArray();
					Ui.Get<TextBox>(f, "textBoxCode1").Text = "AB12";
					Ui.Get<TextBox>(f, "textBoxCode2").Text = "CD34";
					Ui.Click(f, "buttonOk_Click");
				},
				Ui.Close);

			Assert.Equal(2, forms.Count);
			Assert.IsType<CFormLicense>(forms[0]);
			Assert.Equal(new[] { "Dorvabex", "40217", "1" }, labels);
			Assert.Equal("AB12", CIniFile.m_GetValueString("license", "code1"));
			Assert.Equal("CD34", CIniFile.m_GetValueString("license", "code2"));
			Assert.Contains("No licence", Ui.Message(forms[1]));
		}
	}
}
