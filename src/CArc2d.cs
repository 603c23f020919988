using System.Collections.Generic;

public partial class CArc2d
{
	private CPoint2d m_pPointCenter;
	private double m_pRadius;
	private double m_pAngleStart;
	private double m_pAngleSweep;

	public CArc2d(CPoint2d pPointCenter, double pRadius, double pAngleStart, double pAngleSweep)
	{
		m_pPointCenter = pPointCenter;
		m_pRadius = pRadius;
		m_pAngleStart = pAngleStart;
		m_pAngleSweep = pAngleSweep;
	}

	public CArc2d()
	{
		m_pPointCenter = new CPoint2d(0.0, 0.0);
		m_pRadius = 0.0;
		m_pAngleStart = 0.0;
		m_pAngleSweep = 0.0;
	}

	/// <summary>
	/// Joins consecutive points into segments. Each segment's end is the same CPoint2d object as
	/// the next segment's start, so moving one moves both. Fewer than two points gives an empty
	/// list.
	/// </summary>
	public List<CLine2d> m_GetLineList(double pArcTol)
	{
		int i;
        List<CLine2d> m_pLineList = new List<CLine2d>();
        List<CPoint2d> m_pPointList = m_GetPointList(pArcTol);

		for (i = 0; i < m_pPointList.Count - 1; i++)
		{
            int i2 = i + 1;
            m_pLineList.Add(new CLine2d(m_pPointList[i], m_pPointList[i2]));
        }

        return m_pLineList;
    }
}
