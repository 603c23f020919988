using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvraZoNet;
using Xunit;

public class ParameterTests
{
	/// <summary>
	/// PARAM. on a post without .red creates it with 100 value and 100 position rows; edits are
	/// saved in the form they load from, so a new editor shows them in the same cells, and lines
	/// from 101 on keep their six axis values and comment; SET DEFAULT brings the default rows back.
	/// </summary>
	[Fact]
	public void RedFileSaveReloadAndSetDefault()
	{
		using (var part = new Part())
		{
			string red = Path.ChangeExtension(part.Post, "red");
			var header = new CFormHeader();
			var forms = Ui.Answer(() => Ui.Click(header, "buttonEditParan_Click"), f =>
			{
				var values = Ui.Get<DataGridView>(f, "dataGridView1");
				var positions = Ui.Get<DataGridView>(f, "dataGridView2");
				Assert.Equal(100, values.Rows.Count);
				Assert.Equal(100, positions.Rows.Count);
				Assert.Equal("101", positions.Rows[0].Cells[0].Value);
				values.Rows[4].Cells[1].Value = "2.5";
				values.Rows[4].Cells[2].Value = "feed";
				for (int i = 1; i <= 6; i++) positions.Rows[1].Cells[i].Value = (10 * i).ToString();
				positions.Rows[1].Cells[7].Value = "home";
				Ui.Click((Form)f, "buttonSave_Click");
			});
			Assert.IsType<CFormParameter>(forms[0]);

			string[] lines = File.ReadAllLines(red);
			Assert.Equal(200, lines.Length);
			Assert.Equal("2.5#feed", lines[4]);
			Assert.Equal("10 20 30 40 50 60#home", lines[101]);
			Assert.Equal("0 0 0 0 0 0#", lines[199]);

			var editor = new CFormParameter(red);
			var grid = Ui.Get<DataGridView>(editor, "dataGridView2");
			Assert.Equal(new object[] { "102", "10", "20", "30", "40", "50", "60", "home" }, Cells(grid.Rows[1]));
			Assert.Equal("feed", Ui.Get<DataGridView>(editor, "dataGridView1").Rows[4].Cells[2].Value);

			Ui.Click(editor, "buttonDelete_Click");

			Assert.Equal("0", Ui.Get<DataGridView>(editor, "dataGridView1").Rows[4].Cells[1].Value);
			Assert.Equal("0 0 0 0 0 0#", File.ReadAllLines(red)[101]);
		}
	}

	static object[] Cells(DataGridViewRow row)
	{
		var cells = new object[row.Cells.Count];
		for (int i = 0; i < cells.Length; i++) cells[i] = row.Cells[i].Value;
		return cells;
	}

	/// <summary>
	/// Replace PAR copies the chosen parameter file and its .red twin beside the post under the
	/// post's name; Replace PST takes the chosen post. With no post, Replace PAR says so.
	/// </summary>
	[Fact]
	public void ReplaceParCopiesParAndRedBesidePost()
	{
		using (var part = new Part())
		{
			string other = Path.Combine(part.Dir, "other.par");
			File.WriteAllText(other, "par");
			File.WriteAllText(Path.ChangeExtension(other, "red"), "1#red");
			var form = new CFormHeader();

			Ui.Answer(() => Ui.Click(form, "buttonReplacePar_Click"), Ui.Pick(other));

			Assert.Equal("par", File.ReadAllText(Path.ChangeExtension(part.Post, "par")));
			Assert.Equal("1#red", File.ReadAllText(Path.ChangeExtension(part.Post, "red")));

			Ui.Answer(() => Ui.Click(form, "buttonReplacePost_Click"), Ui.Pick(other));
			Assert.Equal(other, Ui.Get<TextBox>(form, "textBoxPost").Text);

			Ui.Get<TextBox>(form, "textBoxPost").Text = "";
			var boxes = Ui.Answer(() => Ui.Click(form, "buttonReplacePar_Click"), Ui.Close);
			Assert.Equal("No post file is selected.", Ui.Message(boxes.Single()));
		}
	}
}
