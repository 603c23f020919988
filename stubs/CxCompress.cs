// Stand-in for the maker's compression library CxCompress: the one member the simulation archive
// calls, handing on to System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace CxCompress
{
	public static class CZip
	{
		/// <summary>Writes a zip of the folder's whole tree, replacing an older archive.</summary>
		public static void m_CompressDirectory(string pPathDirectory, string pPathZip)
		{
			File.Delete(pPathZip);
			ZipFile.CreateFromDirectory(pPathDirectory, pPathZip);
		}
	}
}
