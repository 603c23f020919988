using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The plug-in's settings: Dorvabex.ini beside its dll, a plain INI file of [section] headers and
/// key=value lines. Writing a value keeps every other line. A missing ini starts as a copy of
/// Dorvabex.default.ini.
/// </summary>
public static class CIniFile
{
	public static string m_GetPath()
	{
		return Path.Combine(Path.GetDirectoryName(typeof(CIniFile).Assembly.Location), "Dorvabex.ini");
	}

	/// <summary>
	/// The text after '=', or "" when the section or key is absent.
	/// </summary>
	public static string m_GetValueString(string pSection, string pKey)
	{
		List<string> pLines = m_Read();
		int pInsert;
		int i = m_Find(pLines, pSection, pKey, out pInsert);
		if (i < 0) return "";

		return pLines[i].Substring(pLines[i].IndexOf('=') + 1).Trim();
	}

	/// <summary>
	/// 0 when the value is absent or not a whole number.
	/// </summary>
	public static int m_GetValueInt(string pSection, string pKey)
	{
		int pValue;
		int.TryParse(m_GetValueString(pSection, pKey), out pValue);
		return pValue;
	}

	public static void m_SetValueString(string pSection, string pKey, string pValue)
	{
		List<string> pLines = m_Read();
		int pInsert;
		int i = m_Find(pLines, pSection, pKey, out pInsert);
		string pLine = pKey + "=" + pValue;

		if (i >= 0)
		{
			pLines[i] = pLine;
		}
		else if (pInsert >= 0)
		{
			pLines.Insert(pInsert, pLine);
		}
		else
		{
			pLines.Add("[" + pSection + "]");
			pLines.Add(pLine);
		}
		File.WriteAllLines(m_GetPath(), pLines);
	}

	public static void m_SetValueInt(string pSection, string pKey, int pValue)
	{
		m_SetValueString(pSection, pKey, Convert.ToString(pValue));
	}

	private static List<string> m_Read()
	{
		string pPath = m_GetPath();
		string pPathDefault = Path.ChangeExtension(pPath, "default.ini");

		if (!File.Exists(pPath) && File.Exists(pPathDefault)) File.Copy(pPathDefault, pPath);
		if (!File.Exists(pPath)) return new List<string>();

		return new List<string>(File.ReadAllLines(pPath));
	}

	/// <summary>
	/// Returns the key's line, or -1 when it is absent. pInsert is then the line after the last
	/// entry of the section, or -1 when the section is absent too. Names ignore case.
	/// </summary>
	private static int m_Find(List<string> pLines, string pSection, string pKey, out int pInsert)
	{
		bool pInSection = false;
		pInsert = -1;

		for (int i = 0; i < pLines.Count; i++)
		{
			string pText = pLines[i].Trim();
			if (pText.StartsWith("["))
			{
				pInSection = string.Compare(pText, "[" + pSection + "]", true) == 0;
				if (pInSection) pInsert = i + 1;
				continue;
			}
			if (!pInSection || pText.Length == 0) continue;

			pInsert = i + 1;
			int pEqual = pText.IndexOf('=');
			if (pEqual > 0 && string.Compare(pText.Substring(0, pEqual).Trim(), pKey, true) == 0) return i;
		}
		return -1;
	}
}
