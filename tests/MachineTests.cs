using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvraZoNet;
using Xunit;

public class MachineTests
{
	static Part TwoMachines()
	{
		var part = new Part("machine old.mcam-lmd");
		part.Machine("SHAFT");
		part.Machine("MILL1", ".mcam-mmd");
		part.Machine("LONELY", null);
		string folder = Directory.CreateDirectory(Path.Combine(part.Cnc, "SHAFT")).FullName;
		File.WriteAllText(Path.Combine(folder, "HEAD.sof"), "G90");
		File.WriteAllText(Path.Combine(folder, "HEAD.eof"), "M30");
		File.WriteAllText(Path.Combine(folder, "LONE.sof"), "G91");
		File.WriteAllText(Path.Combine(folder, "LONE2.eof"), "M02");
		File.WriteAllText(Path.Combine(folder, "SHAFT.red"), "1#r");
		File.WriteAllText(Path.Combine(folder, "SHAFT.par"), "par");
		return part;
	}

	static DataGridViewRow Row(Form form, string name) =>
		Ui.Get<DataGridView>(form, "dataGridViewMachineList").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name);

	/// <summary>
	/// The list pairs XML files with definitions; the machine named like the post is selected at
	/// opening with its preview; clearing the selection changes nothing. Selecting the other
	/// enables OK, which sets the group's machine definition and, with Save MCX, writes the part.
	/// </summary>
	[Fact]
	public void ListSelectsPostMachineAndOkSetsAndSavesDefinition()
	{
		using (var part = TwoMachines())
		{
			var form = new CFormMachines();
			form.Show();
			var grid = Ui.Get<DataGridView>(form, "dataGridViewMachineList");
			Assert.Equal(new[] { "MILL1 MILL", "SHAFT LATHE" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).OrderBy(s => s));
			Assert.True(Row(form, "SHAFT").Selected);
			Assert.NotNull(Ui.Get<PictureBox>(form, "pictureBoxMachine").Image);
			Assert.False(Ui.Get<Button>(form, "buttonOk").Enabled);
			grid.ClearSelection();

			Ui.Get<PictureBox>(form, "pictureBoxMachine").Image = null;
			grid.CurrentCell = Row(form, "MILL1").Cells[0];
			Assert.NotNull(Ui.Get<PictureBox>(form, "pictureBoxMachine").Image);
			Assert.True(Ui.Get<Button>(form, "buttonOk").Enabled);
			Ui.Get<CheckBox>(form, "checkBoxSave").Checked = true;
			Ui.Click(form, "buttonOk_Click");

			Assert.False(form.Visible);
			Assert.Contains("machine " + Path.Combine(part.Cnc, "MILL1.mcam-mmd"), File.ReadAllLines(part.PartFile));
		}
	}

	/// <summary>
	/// Without Save MCX the part file stays as it was; a machine without preview shows none.
	/// </summary>
	[Fact]
	public void OkWithoutSaveLeavesPartFileAndMissingPreviewShowsNone()
	{
		using (var part = TwoMachines())
		{
			File.Delete(Path.Combine(part.Dorvabex, "machines", "MILL1", "MILL1.bmp"));
			string before = File.ReadAllText(part.PartFile);
			var form = new CFormMachines();
			form.Show();
			Ui.Get<DataGridView>(form, "dataGridViewMachineList").CurrentCell = Row(form, "MILL1").Cells[0];
			Assert.Null(Ui.Get<PictureBox>(form, "pictureBoxMachine").Image);

			Ui.Click(form, "buttonOk_Click");

			Assert.Equal(before, File.ReadAllText(part.PartFile));
		}
	}

	/// <summary>
	/// For the machine with its own folder, NC-HEADER opens the header dialog; its SAVE copies the
	/// chosen .sof/.eof and the machine's .red/.par beside the post, and OK is enabled after.
	/// A header with no twin of the same name keeps its preview while the other list goes to NONE.
	/// With no post, SAVE says so.
	/// </summary>
	[Fact]
	public void NcHeaderCopiesHeadersBesidePostAndEnablesOk()
	{
		using (var part = TwoMachines())
		{
			var form = new CFormMachines();
			form.Show();
			string loneSof = null, loneEof = null;

			var forms = Ui.Answer(() => Ui.Click(form, "buttonNcHeader_Click"), f =>
			{
				var sof = Ui.Get<ListBox>(f, "listBoxSof");
				var eof = Ui.Get<ListBox>(f, "listBoxEof");
				sof.SelectedIndex = sof.Items.IndexOf("HEAD");
				sof.SelectedIndex = sof.Items.IndexOf("LONE");
				loneSof = eof.SelectedIndex + Ui.Get<RichTextBox>(f, "richTextBoxSof").Text;
				eof.SelectedIndex = eof.Items.IndexOf("HEAD");
				eof.SelectedIndex = eof.Items.IndexOf("LONE2");
				loneEof = sof.SelectedIndex + Ui.Get<RichTextBox>(f, "richTextBoxEof").Text;
				sof.SelectedIndex = sof.Items.IndexOf("HEAD");
				Ui.Click(f, "buttonSave_Click");
			});

			Assert.IsType<CFormNcHeader>(forms.Single());
			Assert.Equal("0G91", loneSof);
			Assert.Equal("0M02", loneEof);
			Assert.Equal("G90", File.ReadAllText(Path.ChangeExtension(part.Post, "sof")));
			Assert.Equal("M30", File.ReadAllText(Path.ChangeExtension(part.Post, "eof")));
			Assert.Equal("1#r", File.ReadAllText(Path.ChangeExtension(part.Post, "red")));
			Assert.Equal("par", File.ReadAllText(Path.ChangeExtension(part.Post, "par")));
			Assert.True(Ui.Get<Button>(form, "buttonOk").Enabled);

			part.Write("machine old.mcam-lmd");
			form = new CFormMachines();
			form.Show();
			Ui.Get<DataGridView>(form, "dataGridViewMachineList").CurrentCell = Row(form, "SHAFT").Cells[0];
			forms = Ui.Answer(() => Ui.Click(form, "buttonNcHeader_Click"), f => f.BeginInvoke((MethodInvoker)(() =>
			{
				try { Ui.Click(f, "buttonSave_Click"); }
				finally { f.Close(); }
			})), Ui.Close);
			Assert.Equal("No post file is selected.", Ui.Message(forms[1]));
		}
	}
}
