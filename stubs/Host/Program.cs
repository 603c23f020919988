// Stand-in for Mastercam, the host program: opens a part (a text file read by the host functions
// of libMastercam.so through MASTERCAM_PART) and calls a plug-in's entries as Mastercam does:
// m_version, the entry, m_close.
//   Mastercam.exe <part file> <plug-in dll> [entry]     entry: m_main (default) or m_machines
using System;
using System.IO;
using System.Reflection;

static class Program
{
	[STAThread]
	static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Mastercam.exe <part file> <plug-in dll> [entry]");
			return 2;
		}
		Environment.SetEnvironmentVariable("MASTERCAM_PART", Path.GetFullPath(args[0]));
		Type module = Assembly.LoadFrom(Path.GetFullPath(args[1])).GetType("Module1", true);
		string entry = args.Length > 2 ? args[2] : "m_main";

		int version = Call(module, "m_version", 2100);
		Console.WriteLine("plug-in version " + version);
		int result = Call(module, entry, 0);
		Call(module, "m_close", 0);
		return result;
	}

	static int Call(Type module, string name, int argument)
	{
		MethodInfo method = module.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		if (method == null) throw new MissingMethodException("Module1", name);
		return (int)method.Invoke(null, new object[] { argument });
	}
}
