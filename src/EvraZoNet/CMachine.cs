/*
 * Holds a machine's name, type and three file paths as fields.
 */
namespace EvraZoNet
{
	public class CMachine
	{
		public string m_pName;

		public string m_pType;

		public string m_pPathXml;

		public string m_pPathMd;

		public string m_pPathBmp;
	}
}
