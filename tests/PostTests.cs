using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvraZoNet;
using Xunit;

public class PostTests
{
	static readonly string[] Stock =
	{
		"stock BAR LEFT CYLINDER 50 0 120 -2.5 1 0.5 0 1 1",
		"stock BAR RIGHT SOLID",
		"stock CHUCK LEFT 12 3 8 25 4 15 60 -5",
		"stock TAILSTOCK RIGHT",
	};

	/// <summary>
	/// POST RUN with the paths the dialog fills in from the post: one .stock line for each BAR and
	/// CHUCK entry, values from the part, an NC computed from the NCI, and the dialog closes.
	/// </summary>
	[Fact]
	public void PostRunWritesStockAndNcAndCloses()
	{
		using (var part = new Part(Stock))
		{
			var form = new CFormHeader();
			form.Show();
			Assert.Equal(Path.ChangeExtension(part.Post, "nc"), Ui.Get<TextBox>(form, "textBoxNc").Text);
			Assert.Equal(part.Post, Ui.Get<TextBox>(form, "textBoxPost").Text);
			Assert.Equal(Path.ChangeExtension(part.Post, "par"), Ui.Get<TextBox>(form, "textBoxPar").Text);

			var forms = Ui.Answer(() => Ui.Click(form, "buttonPost_Click"));

			Assert.Empty(forms);
			Assert.False(form.Visible);
			Assert.Equal(new[]
			{
				"BAR LEFT CYLINDER 50 0 120 -2.5 1 0.5 0 1 1",
				"BAR RIGHT SOLID",
				"CHUCK LEFT 12 3 8 25 4 15 60 -5",
			}, File.ReadAllLines(Path.ChangeExtension(part.Post, "stock")));
			string[] nc = File.ReadAllLines(Path.ChangeExtension(part.Post, "nc"));
			Assert.Contains("N10 G0 X60.000 Y0.000 Z5.000", nc);
			Assert.Contains("N20 G1 X50.000 Y0.000 Z-100.000 F0.2", nc);
		}
	}

	/// <summary>
	/// Without the NCI the dialog shows the post's error; the stock is still written, no NC.
	/// With the post field cleared it says that no post is selected.
	/// </summary>
	[Fact]
	public void PostRunWithoutNciShowsErrorButWritesStock()
	{
		using (var part = new Part(Stock))
		{
			File.Delete(Path.ChangeExtension(part.Post, "nci"));
			var form = new CFormHeader();
			form.Show();

			var forms = Ui.Answer(() => Ui.Click(form, "buttonPost_Click"), Ui.Close);

			Assert.Single(forms);
			Assert.StartsWith("NCI file not found", Ui.Message(forms[0]));
			Assert.Equal(3, File.ReadAllLines(Path.ChangeExtension(part.Post, "stock")).Length);
			Assert.False(File.Exists(Path.ChangeExtension(part.Post, "nc")));

			form = new CFormHeader();
			form.Show();
			Ui.Get<TextBox>(form, "textBoxPost").Text = "";
			forms = Ui.Answer(() => Ui.Click(form, "buttonPost_Click"), Ui.Close);
			Assert.Equal("No post file is selected.", Ui.Message(forms.Single()));
		}
	}

	/// <summary>
	/// CPost.m_Run's other failures: a missing post, and a post run that leaves no NC file.
	/// </summary>
	[Fact]
	public void PostFailsWithoutPostOrWithoutNcAfterwards()
	{
		using (var part = new Part())
		{
			string nci = Path.ChangeExtension(part.Post, "nci");
			var post = new CPost();
			Assert.False(post.m_Run(nci, Path.Combine(part.Dir, "a.nc"), part.Post + ".missing", ""));
			Assert.StartsWith("Post file not found", post.m_pLastError);

			string unwritable = Path.Combine(part.Dir, "no-such-folder", "a.nc");
			Assert.False(post.m_Run(nci, unwritable, part.Post, ""));
			Assert.StartsWith("The post processor wrote no NC file", post.m_pLastError);
		}
	}

	/// <summary>
	/// STL tol: the text when it parses with a decimal point, else 0.03, or 0.03 / 25 for an inch
	/// part.
	/// </summary>
	[Theory]
	[InlineData("units mm", "0.07", 0.07)]
	[InlineData("units mm", "0,07", 0.03)]
	[InlineData("units inch", "abc", 0.0012)]
	public void StlTolFallsBackByUnits(string units, string text, double expected)
	{
		using (var part = new Part(units))
		{
			var form = new CFormHeader();
			Ui.Get<TextBox>(form, "textBoxStlTol").Text = text;
			Assert.Equal(expected, form.m_GetStlTol(), 6);
		}
	}
}
