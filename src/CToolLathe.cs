/*
 * Holds a lathe tool's settings and insert and holder outlines as public fields. On construction
 * it allocates a native tool block through Module1 and picks an arc tolerance by unit system.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

public class CToolLathe
{
	public string m_pLastError;
	public int m_pType;
	public int m_pNumber;
	public int m_pNumberOffset;
	public int m_pStation;
	public string m_pName;
	public string m_pMfgCode;
	public double m_pRadius;
	public double m_pLength;
	public double m_pWidth;
	public double m_pHeightInsert;
	public double m_pHeightHolder;
	public string m_pPathStl;
	public int m_pInverted;
	public int m_pCCW;
	public int m_pPosition;
	public int m_pTurret;
	public double m_pAngleFree;
	public int m_pHolderDir;
	public List<CPoint2d> m_pPointListInsert;
	public List<CPoint2d> m_pPointListHolder;
	private double m_pArcTol;
	private unsafe Cnc.Tool.LATHETOOL* m_pTool;

	public unsafe CToolLathe()
	{
		// A 3784-byte block from the host allocator, cast to the native lathe tool structure and
		// kept in m_pTool.
		m_pTool = (Cnc.Tool.LATHETOOL*)Module1.@new(3784uL);
		m_pArcTol = 0.1;

		// In inch mode the 0.1 tolerance is divided by 25, giving 0.004.
		if (!Module1.IsMetric())
		{
			m_pArcTol /= 25.0;
		}
	}
}
