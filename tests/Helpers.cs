using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The plug-in's ini and the host's open part are one per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A part for the host stand-in in a folder of its own, with the ini beside the plug-in pointing
/// at that folder: post SHAFT.pst with its .nci, path-dorvabex, path-cnc and the simulator.
/// </summary>
public class Part : IDisposable
{
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "dorvabex-" + Guid.NewGuid().ToString("N"));
	public string PartFile => Path.Combine(Dir, "part.txt");
	public string Post => Path.Combine(Dir, "post", "SHAFT.pst");
	public string Dorvabex => Path.Combine(Dir, "dorvabex");
	public string Cnc => Path.Combine(Dir, "cnc");
	public static string Ini => CIniFile.m_GetPath();
	public static string Simulator => Path.Combine(Path.GetDirectoryName(Ini), "mwmachsim");

	public Part(params string[] lines)
	{
		Directory.CreateDirectory(Path.Combine(Dir, "post"));
		Directory.CreateDirectory(Dorvabex);
		Directory.CreateDirectory(Cnc);
		File.WriteAllText(Post, "post\n");
		File.WriteAllText(Path.ChangeExtension(Post, "nci"), "0\n60. 0. 5.\n1\n50. 0. -100. 0.2\n");
		Write(new[] { "post " + Post }.Concat(lines).ToArray());
		File.Delete(Ini);
		CIniFile.m_SetValueString("startup", "path-dorvabex", Dorvabex);
		CIniFile.m_SetValueString("startup", "path-cnc", Cnc);
		CIniFile.m_SetValueString("startup", "path-mwmachsim", Simulator);
	}

	public void Write(params string[] lines)
	{
		File.WriteAllLines(PartFile, lines);
		Environment.SetEnvironmentVariable("MASTERCAM_PART", PartFile);
	}

	/// <summary>A machine: its XML (and preview) under path-dorvabex, its definition in path-cnc.</summary>
	public void Machine(string name, string definition = ".mcam-lmd", bool preview = true)
	{
		string dir = Directory.CreateDirectory(Path.Combine(Dorvabex, "machines", name)).FullName;
		File.WriteAllText(Path.Combine(dir, name + ".xml"), "<machine/>");
		if (preview) new System.Drawing.Bitmap(4, 4).Save(Path.Combine(dir, name + ".bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
		if (definition != null) File.WriteAllText(Path.Combine(Cnc, name + definition), name);
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("MASTERCAM_PART", null);
		Directory.Delete(Dir, true);
		File.Delete(Ini);
	}
}

public static class Ui
{
	public static T Get<T>(object o, string name) => (T)Field(o.GetType(), name).GetValue(o);

	public static void Set(object o, string name, object value) => Field(o.GetType(), name).SetValue(o, value);

	public static object Call(object o, string name, params object[] args) =>
		o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);

	/// <summary>Calls a form's click handler as a click does.</summary>
	public static void Click(Form form, string handler) => Call(form, handler, form, EventArgs.Empty);

	static FieldInfo Field(Type type, string name)
	{
		for (; type != null; type = type.BaseType)
		{
			FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) return f;
		}
		throw new MissingFieldException(name);
	}

	/// <summary>
	/// Runs start while a timer answers each modal form that it opens, in order, and returns the
	/// forms it saw. A message box's text is read by Message.
	/// </summary>
	public static List<Form> Answer(Action start, params Action<Form>[] answers)
	{
		var before = Application.OpenForms.Cast<Form>().ToList();
		var seen = new List<Form>();
		var timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				if (before.Contains(f) || seen.Contains(f) || !f.Visible) continue;
				seen.Add(f);
				if (seen.Count <= answers.Length) answers[seen.Count - 1](f);
				else f.Close();
			}
		};
		timer.Start();
		try
		{
			start();
		}
		finally
		{
			timer.Dispose();
		}
		return seen;
	}

	public static string Message(Form box) => Get<string>(box, "msgbox_text");

	public static readonly Action<Form> Close = f => f.Close();

	/// <summary>Answers a file or folder dialog with the path, as typing it and pressing OK does.</summary>
	public static Action<Form> Pick(string file) => f =>
	{
		object dialog = Get<object>(f, "owner");
		if (dialog is FolderBrowserDialog folder)
		{
			folder.SelectedPath = file;
			Get<Button>(dialog, "okButton").PerformClick();
			return;
		}
		Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
		Get<Button>(dialog, "openSaveButton").PerformClick();
	};
}
