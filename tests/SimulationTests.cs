using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvraZoNet;
using Xunit;

public class SimulationTests
{
	static readonly string Log = Path.Combine(Path.GetDirectoryName(Part.Ini), "mwmachsim.log");
	static readonly string[] Radios = { "radioButtonNcx2check", "radioButtonSimPost", "radioButtonVnck", "radioButtonVtnc" };

	static Part PartWithMachine()
	{
		var part = new Part("units inch", "stock CHUCK RIGHT 12 3 8 25 4 15 60 -5");
		part.Machine("SHAFT");
		File.WriteAllLines(Path.ChangeExtension(part.Post, "red"), new[] { "5#feed", "1 2 3 0 0 0#home" });
		File.Delete(Log);
		return part;
	}

	static string WaitForLog()
	{
		var watch = Stopwatch.StartNew();
		while (!File.Exists(Log) && watch.ElapsedMilliseconds < 10000) Thread.Sleep(50);
		return File.ReadAllText(Log);
	}

	/// <summary>
	/// SIM. RUN with each simulator: the part's XML and the [interface] values beside the ini, the
	/// posted NC in path-dorvabex\sim, the machine's .red without comments, the archive when
	/// asked, and the simulator started with the ini, seeing all of them.
	/// </summary>
	[Theory]
	[InlineData(0, false)]
	[InlineData(1, true)]
	[InlineData(2, false)]
	[InlineData(3, false)]
	public void SimRunStartsSimulatorWithIniXmlAndNc(int simType, bool archive)
	{
		using (var part = PartWithMachine())
		{
			var form = new CFormHeader();
			form.Show();
			Ui.Get<RadioButton>(form, Radios[simType]).Checked = true;
			Ui.Get<TextBox>(form, "textBoxStlTol").Text = "0.02";
			Ui.Get<CheckBox>(form, "checkBoxWcs").Checked = true;
			Ui.Get<CheckBox>(form, "checkBoxWriteArchiv").Checked = archive;

			Assert.Empty(Ui.Answer(() => Ui.Click(form, "buttonSimulation_Click")));

			string log = WaitForLog();
			Assert.Contains("argument: " + Part.Ini, log);
			Assert.Contains("sim-type: " + simType + "\nstl-tol: 0.02\nuse-wcs: 1", log);
			Assert.Contains("<units>inch</units>", log);
			Assert.Contains("<post>" + part.Post + "</post>", log);
			Assert.Contains("<stock type=\"CHUCK\" direction=\"RIGHT\" width=\"12\"", log);
			Assert.Contains("nc: " + Path.Combine(part.Dorvabex, "sim", "SHAFT.nc") + "\n%", log);
			Assert.Equal(new[] { "5", "1 2 3 0 0 0" }, File.ReadAllLines(Path.Combine(part.Dorvabex, "machines", "SHAFT", "SHAFT.red")));
			string zip = Path.Combine(part.Dorvabex, "sim.zip");
			Assert.Equal(archive, File.Exists(zip));
			if (archive)
			{
				using (var entries = ZipFile.OpenRead(zip)) Assert.Equal("SHAFT.nc", entries.Entries.Single().FullName);
			}
		}
	}

	/// <summary>
	/// A simulator that isn't there: m_RunSimulation fails with its error, which SIM. RUN shows.
	/// </summary>
	[Fact]
	public void SimRunWithoutSimulatorShowsError()
	{
		using (var part = PartWithMachine())
		{
			CIniFile.m_SetValueString("startup", "path-mwmachsim", Path.Combine(part.Dir, "nowhere"));
			var form = new CFormHeader();
			form.Show();

			var forms = Ui.Answer(() => Ui.Click(form, "buttonSimulation_Click"), Ui.Close);

			Assert.StartsWith("Simulator not found", Ui.Message(forms.Single()));
			Thread.Sleep(200);
			Assert.False(File.Exists(Log));
		}
	}

	/// <summary>
	/// Without a machine named like the post SIM. RUN is disabled, and its handler only posts.
	/// </summary>
	[Fact]
	public void NoActiveMachineStartsNoSimulation()
	{
		using (var part = PartWithMachine())
		{
			File.Delete(Path.Combine(part.Cnc, "SHAFT.mcam-lmd"));
			var form = new CFormHeader();
			form.Show();
			Assert.False(Ui.Get<Button>(form, "buttonSimulation").Enabled);

			Assert.Empty(Ui.Answer(() => Ui.Click(form, "buttonSimulation_Click")));

			Assert.True(File.Exists(Path.ChangeExtension(part.Post, "nc")));
			Thread.Sleep(200);
			Assert.False(File.Exists(Log));
		}
	}
}
