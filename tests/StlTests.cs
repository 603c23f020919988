using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvraZoNet;
using Xunit;

public class StlTests
{
	static Part PartWithLevels(out string workpiece, out string stock, out string fixture)
	{
		var part = new Part("level WORKPIECE w.stl", "level FIXTURE f.stl");
		File.WriteAllText(Path.Combine(part.Dir, "w.stl"), "solid w\nendsolid w\n");
		File.WriteAllText(Path.Combine(part.Dir, "f.stl"), "solid f\nendsolid f\n");
		part.Machine("SHAFT");
		string machine = Path.Combine(part.Dorvabex, "machines", "SHAFT", "SHAFT");
		workpiece = machine + "-workpiece.stl";
		stock = machine + "-stock.stl";
		fixture = machine + "-fixture.stl";
		return part;
	}

	static List<Form> Choose(Form form, string combo, int index, params System.Action<Form>[] answers) =>
		Ui.Answer(() => Ui.Get<ComboBox>(form, combo).SelectedIndex = index, answers);

	/// <summary>
	/// From level writes the level's entities, Select details the selection (every level here)
	/// with the dialog hidden meanwhile, Stl file copies the picked file, Use old setting keeps
	/// the file, None and Use Mastercam remove it.
	/// </summary>
	[Fact]
	public void EachModeWritesKeepsOrRemovesTheMachineStl()
	{
		using (var part = PartWithLevels(out string workpiece, out string stock, out string fixture))
		{
			var form = new CFormHeader();
			form.Show();
			var visible = new List<bool>();
			form.VisibleChanged += (s, e) => visible.Add(form.Visible);

			Assert.Empty(Choose(form, "comboBoxWorkpieceType", 2));
			Assert.Equal("solid w\nendsolid w\n", File.ReadAllText(workpiece));

			Assert.Empty(Choose(form, "comboBoxFixtureType", 3));
			Assert.Equal("solid w\nendsolid w\nsolid f\nendsolid f\n", File.ReadAllText(fixture));
			Assert.Equal(new[] { false, true }, visible);

			string picked = Path.Combine(part.Dir, "picked.stl");
			File.WriteAllText(picked, "solid p\nendsolid p\n");
			Choose(form, "comboBoxStockType", 4, Ui.Pick(picked));
			Assert.Equal("solid p\nendsolid p\n", File.ReadAllText(stock));

			Choose(form, "comboBoxWorkpieceType", 1);
			Assert.True(File.Exists(workpiece));
			Choose(form, "comboBoxWorkpieceType", 0);
			Assert.False(File.Exists(workpiece));
			Choose(form, "comboBoxStockType", 5);
			Assert.False(File.Exists(stock));
		}
	}

	/// <summary>
	/// From level without a STOCK level, and Select details with nothing to select, show an error
	/// and write nothing.
	/// </summary>
	[Fact]
	public void MissingLevelOrEmptySelectionShowsError()
	{
		using (var part = PartWithLevels(out string workpiece, out string stock, out string fixture))
		{
			var form = new CFormHeader();
			form.Show();

			var forms = Choose(form, "comboBoxStockType", 2, Ui.Close);
			Assert.Equal("Level STOCK not found", Ui.Message(forms.Single()));
			Assert.False(File.Exists(stock));

			part.Write("post " + part.Post);
			forms = Choose(form, "comboBoxFixtureType", 3, Ui.Close);
			Assert.Equal("Nothing selected for FIXTURE", Ui.Message(forms.Single()));
			Assert.False(File.Exists(fixture));
			Assert.True(form.Visible);
		}
	}
}
