// Stand-in for the C++/CLI runtime's module loader, which the decompiled loader code in Module1
// refers to. Only the members that Module1 names are here.
using System;

/// <summary>A GC handle's raw value, kept in 8 bytes of native memory.</summary>
public struct NativeGcHandle
{
	public long m_pHandle;
}

namespace ModuleLoading
{
	public enum Progress
	{
		NotStarted,
		Started,
		Finished
	}

	/// <summary>Native block whose first 8 bytes hold the load failure message's GC handle.</summary>
	public struct LanguageSupport
	{
		public NativeGcHandle m_pMessage;
	}

	/// <summary>Marks this module, so that Module1 can find its module handle.</summary>
	public class ThisModule
	{
	}

	public class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message) : base(message) { }

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
	}

	public class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public Exception NestedException;

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	/// <summary>Runs the registered handlers when the domain unloads or the process exits.</summary>
	public class ModuleUninitializer
	{
		public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		public void AddHandler(EventHandler handler)
		{
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}
	}
}
