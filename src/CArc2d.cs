using System;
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
	/// Points from the start angle over the sweep (degrees), both ends included, so many that no
	/// chord's sagitta exceeds pArcTol.
	/// </summary>
	public List<CPoint2d> m_GetPointList(double pArcTol)
	{
		var pList = new List<CPoint2d>();
		// Largest angle whose chord stays within the tolerance: r (1 - cos(a / 2)) = tol.
		double pCos = Math.Max(-1.0, 1.0 - (pArcTol / m_pRadius));
		double pStepMax = 2.0 * Math.Acos(pCos);
		double pSweep = m_pAngleSweep * Math.PI / 180.0;
		int pCount = Math.Max(1, (int)Math.Ceiling(Math.Abs(pSweep) / pStepMax));

		for (int i = 0; i <= pCount; i++)
		{
			double pAngle = (m_pAngleStart * Math.PI / 180.0) + (pSweep * i / pCount);
			pList.Add(new CPoint2d(m_pPointCenter.m_GetX() + (m_pRadius * Math.Cos(pAngle)), m_pPointCenter.m_GetY() + (m_pRadius * Math.Sin(pAngle))));
		}
		return pList;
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
            m_pLineList.Add(new CLine2d(m_pPointList[i], m_pPointList[i + 1]));
        }

        return m_pLineList;
    }
}
