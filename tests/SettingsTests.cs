using System.IO;
using System.Windows.Forms;
using EvraZoNet;
using Xunit;

public class SettingsTests
{
	/// <summary>
	/// A missing ini starts from the default file; values round-trip, absent ones read "" and 0,
	/// a new key lands in its own section, a new section at the end, and other lines stay.
	/// </summary>
	[Fact]
	public void IniStartsFromDefaultAndKeepsOtherLines()
	{
		File.Delete(Part.Ini);
		try
		{
			Assert.Equal(2, CIniFile.m_GetValueInt("interface", "sim-type"));
			Assert.Equal(File.ReadAllText(Path.ChangeExtension(Part.Ini, "default.ini")), File.ReadAllText(Part.Ini));

			File.WriteAllLines(Part.Ini, new[] { "; kept", "[startup]", "path-cnc = /cnc", "", "[other]", "x=1" });
			CIniFile.m_SetValueInt("Startup", "show-interface", 1);
			CIniFile.m_SetValueString("startup", "PATH-CNC", "/cnc2");
			CIniFile.m_SetValueString("license", "code1", "A=B");

			Assert.Equal(new[] { "; kept", "[startup]", "PATH-CNC=/cnc2", "show-interface=1", "", "[other]", "x=1", "[license]", "code1=A=B" }, File.ReadAllLines(Part.Ini));
			Assert.Equal("A=B", CIniFile.m_GetValueString("license", "code1"));
			Assert.Equal(1, CIniFile.m_GetValueInt("startup", "show-interface"));
			Assert.Equal("", CIniFile.m_GetValueString("startup", "x"));
			Assert.Equal(0, CIniFile.m_GetValueInt("license", "code1"));
		}
		finally
		{
			File.Delete(Part.Ini);
		}
	}

	/// <summary>
	/// The dialog shows the ini; SAVE writes the changed boxes and the picked paths, which a
	/// new dialog shows; CANCEL writes nothing.
	/// </summary>
	[Fact]
	public void SaveWritesChangesAndCancelDoesNot()
	{
		using (var part = new Part())
		{
			var form = new CFormSettings();
			form.Show();
			Assert.True(Ui.Get<CheckBox>(form, "checkBoxShowInterface").Checked);
			Assert.Equal(part.Dorvabex, Ui.Get<TextBox>(form, "textBoxPathDorvabex").Text);
			Assert.Equal(part.Cnc, Ui.Get<TextBox>(form, "textBoxPathCncMachines").Text);

			Ui.Get<CheckBox>(form, "checkBoxShowInterface").Checked = false;
			Ui.Answer(() => Ui.Click(form, "buttonSelectPathMwmachsim_Click"), Ui.Pick(part.Post));
			string before = File.ReadAllText(Part.Ini);
			Ui.Click(form, "buttonCancel_Click");
			Assert.Equal(before, File.ReadAllText(Part.Ini));

			form = new CFormSettings();
			form.Show();
			Ui.Get<CheckBox>(form, "checkBoxShowInterface").Checked = false;
			Ui.Answer(() => Ui.Click(form, "buttonSelectPathMwmachsim_Click"), Ui.Pick(part.Post));
			Ui.Answer(() => Ui.Click(form, "buttonSelectPathDorvabex_Click"), Ui.Pick(part.Cnc));
			Ui.Answer(() => Ui.Click(form, "buttonSelectPathCnc_Click"), Ui.Pick(part.Dorvabex));
			Ui.Click(form, "buttonSave_Click");

			Assert.Equal(0, CIniFile.m_GetValueInt("startup", "show-interface"));
			Assert.Equal(part.Post, CIniFile.m_GetValueString("startup", "path-mwmachsim"));
			Assert.Equal(part.Cnc, CIniFile.m_GetValueString("startup", "path-dorvabex"));
			Assert.Equal(part.Dorvabex, CIniFile.m_GetValueString("startup", "path-cnc"));
			var again = new CFormSettings();
			Assert.False(Ui.Get<CheckBox>(again, "checkBoxShowInterface").Checked);
			Assert.Equal(part.Post, Ui.Get<TextBox>(again, "textBoxPathMwmachsim").Text);
		}
	}

	/// <summary>
	/// SET DEFAULT puts the default file's values in place and shows them; CREATE INFO leaves the
	/// ini and the path-dorvabex tree in info beside the ini and says where.
	/// </summary>
	[Fact]
	public void SetDefaultAndCreateInfo()
	{
		using (var part = new Part())
		{
			Directory.CreateDirectory(Path.Combine(part.Dorvabex, "machines", "A"));
			File.WriteAllText(Path.Combine(part.Dorvabex, "machines", "A", "A.xml"), "<a/>");
			string info = Path.Combine(Path.GetDirectoryName(Part.Ini), "info");
			if (Directory.Exists(info)) Directory.Delete(info, true);
			var form = new CFormSettings();

			var forms = Ui.Answer(() => Ui.Click(form, "buttonCreateInfo_Click"), Ui.Close);

			Assert.Contains(info, Ui.Message(forms[0]));
			Assert.Equal(File.ReadAllText(Part.Ini), File.ReadAllText(Path.Combine(info, "Dorvabex.ini")));
			Assert.Equal("<a/>", File.ReadAllText(Path.Combine(info, "dorvabex", "machines", "A", "A.xml")));
			Directory.Delete(info, true);

			Ui.Click(form, "buttonsetDefault_Click");

			Assert.Equal("", CIniFile.m_GetValueString("startup", "path-dorvabex"));
			Assert.Equal("", Ui.Get<TextBox>(form, "textBoxPathDorvabex").Text);
			Assert.True(Ui.Get<CheckBox>(form, "checkBoxShowSimulation").Checked);
		}
	}
}
