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
}
