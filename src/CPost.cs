using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

public class CPost
{
	/// <summary>
	/// Raw pointer to an OP_PAR_LIST; the constructor leaves it null.
	/// </summary>
	private unsafe OP_PAR_LIST* m_OpParams;

	public string m_pLastError;

	public CPost()
	{
	}

	/// <summary>
	/// Runs the host's post processor on the NCI. A missing NCI or post file, or no NC file
	/// afterwards, sets m_pLastError and returns false.
	/// </summary>
	public unsafe bool m_Run(string pPathNci, string pPathNc, string pPathPost, string pPathPar)
	{
		if (!File.Exists(pPathNci))
		{
			m_pLastError = "NCI file not found : " + pPathNci;
			return false;
		}
		if (!File.Exists(pPathPost))
		{
			m_pLastError = "Post file not found : " + pPathPost;
			return false;
		}

		// An old NC file must not pass for the output of this run.
		File.Delete(pPathNc);
		fixed (char* pNci = pPathNci, pNc = pPathNc, pPost = pPathPost, pPar = pPathPar)
		{
			Module1.run_post_exe_dll(pNci, pNc, pPost, pPar);
		}

		if (!File.Exists(pPathNc))
		{
			m_pLastError = "The post processor wrote no NC file : " + pPathNc;
			return false;
		}
		return true;
	}
}
