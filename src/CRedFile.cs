using System.Collections.Generic;
using System.IO;

/// <summary>
/// A post's remarks file (.red): 100 value lines "value#comment", then position lines of six
/// axis values "x y z a b c#comment".
/// </summary>
public class CRedFile
{
	public string m_pPath;

	/// <summary>
	/// A missing file is created with the default lines, since the editor's grids can't add rows.
	/// </summary>
	public CRedFile(string pPath)
	{
		m_pPath = pPath;

		if (!File.Exists(m_pPath))
		{
			var pList = new List<string>();
			for (int i = 0; i < 100; i++) pList.Add("0#");
			for (int i = 0; i < 100; i++) pList.Add("0 0 0 0 0 0#");
			m_Write(pList);
		}
	}

	/// <summary>
	/// Adds one entry a line of the file.
	/// </summary>
	public void m_Read(List<string> pList)
	{
		pList.AddRange(File.ReadAllLines(m_pPath));
	}

	public void m_Write(List<string> pList)
	{
		File.WriteAllLines(m_pPath, pList);
	}
}
