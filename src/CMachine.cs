/// <summary>
/// Separate from EvraZoNet.CMachine; it adds control, post and stock paths.
/// </summary>
public class CMachine
{
	public string m_pName;
	public string m_pPathXml;
	public string m_pPathMd;
	public string m_pPathControl;
	public string m_pPathPost;
	public string m_pPathPar;
	public string m_pPathBmp;
	public string m_pPathRed;
	public string m_pPathStlWorkpiece;
	public string m_pPathStlStock;
	public string m_pPathStlFixture;
}
