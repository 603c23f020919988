/*
 * Turns a milling tool's four outlines (holder, cut, shank, arbor) into simulation text and writes
 * it to a .sim file, and for most sim types also a .trt transform file. The four point lists must
 * be assigned before m_WriteSimFile, since it reads each one's Count. The private helpers pick
 * segments from a list: m_GetFirstLine takes the one with the lowest Y, then m_GetNextLine follows
 * the ones that join it by Y, removing each from the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

public partial class CToolMillX9
{
	public string m_pStringSim;
	public List<CPoint2d> m_pPointListCut;
	public List<CPoint2d> m_pPointListShank;
	public List<CPoint2d> m_pPointListArbor;
	public List<CPoint2d> m_pPointListHolder;
	public string m_pLastError;
	public double m_pArcTol;
	public short m_pType;
	public int m_pNumber;
	public int m_pNumberOffset;
	public int m_pStation;
	public int m_pSlot;
	public int m_pFluteCount;
	public string m_pName;
	public string m_pPathStl;
	public double m_pHolderLength;
	public double m_pArborLength;
	public double m_pArborRadius;
	public double m_pShankLength;
	public double m_pShankRadius;
	public double m_pCutRadius;
	public double m_pCutLength;
	public double m_pCornRadius;

	public CToolMillX9()
	{
		// Metric tolerance 0.01; in inch mode 0.01 / 25.4 ≈ 0.000394.
		m_pArcTol = 0.01;

		if (!Module1.IsMetric())
		{
			m_pArcTol = m_pArcTol / 25.4;
		}
	}

	public bool m_WriteSimFile(string pPath, int pOpId, int pSimType)
	{
		// Cleared first so a repeated call does not append to the previous text.
		m_pStringSim = string.Empty;

		// Convert.ToString follows the current culture, so a decimal comma such as "0,01" is
		// turned into "0.01".
		m_pStringSim += "#TOOLCHANGE tool 10 " + Convert.ToString(m_pArcTol).Replace(',', '.') + " 0. 0. 0. 0. 0. 0." + "\n";
		// The last value is arbor plus holder length, the same offset the .trt transform uses.
		m_pStringSim += "#TOOLPARAMS 0 " + Convert.ToString(m_pStation) + " " + Convert.ToString(m_pNumber) + " " + Convert.ToString(pOpId) + " " + Convert.ToString(m_pArborLength + m_pHolderLength).Replace(',', '.') + "\n";
		m_pStringSim += "#TOOLCOMMENT " + m_pName + "\n";

		for (int i = 0; i < m_pPointListHolder.Count; i++)
		{
			CPoint2d pPoint = m_pPointListHolder[i];
			// Coordinates are rounded to 4 decimals before being written.
			double pX = Math.Round(pPoint.m_GetX(), 4);
			double pY = Math.Round(pPoint.m_GetY(), 4);
			m_pStringSim += "#HOLDER X=" + Convert.ToString(pX).Replace(',', '.') + " Y=" + Convert.ToString(pY).Replace(',', '.') + "\n";
		}

		m_pStringSim += "#CUTTINGPART\n";

		for (int i = 0; i < m_pPointListCut.Count; i++)
		{
			CPoint2d pPoint = m_pPointListCut[i];
			double pX = Math.Round(pPoint.m_GetX(), 4);
			double pY = Math.Round(pPoint.m_GetY(), 4);
			m_pStringSim += "#POINT X=" + Convert.ToString(pX).Replace(',', '.') + " Y=" + Convert.ToString(pY).Replace(',', '.') + "\n";
		}

		// Shank points follow this marker, and arbor points come after them with their own #ARBOR
		// tag.
		m_pStringSim += "#NONCUTTINGPART\n";

		for (int i = 0; i < m_pPointListShank.Count; i++)
		{
			CPoint2d pPoint = m_pPointListShank[i];
			double pX = Math.Round(pPoint.m_GetX(), 4);
			double pY = Math.Round(pPoint.m_GetY(), 4);
			m_pStringSim += "#POINT X=" + Convert.ToString(pX).Replace(',', '.') + " Y=" + Convert.ToString(pY).Replace(',', '.') + "\n";
		}

		for (int i = 0; i < m_pPointListArbor.Count; i++)
		{
			CPoint2d pPoint = m_pPointListArbor[i];
			double pX = Math.Round(pPoint.m_GetX(), 4);
			double pY = Math.Round(pPoint.m_GetY(), 4);
			m_pStringSim += "#ARBOR X=" + Convert.ToString(pX).Replace(',', '.') + " Y=" + Convert.ToString(pY).Replace(',', '.') + "\n";
		}

		m_pStringSim += "#TOOLCOMMENT TOOL USED\n";

		// Sim type 2 writes "<tool number>.sim" and no transform; any other type writes
		// "tool_for_op_<tool number>.sim" plus a matching .trt. pOpId appears only in the
		// TOOLPARAMS line.
		if (pSimType == 2)
		{
			System.IO.File.WriteAllText(pPath + "\\" + Convert.ToString(m_pNumber) + ".sim", m_pStringSim);
			return true;
		}

		System.IO.File.WriteAllText(pPath + "\\tool_for_op_" + Convert.ToString(m_pNumber) + ".sim", m_pStringSim);
		m_WriteTrtFile(pPath + "\\tool_for_op_" + Convert.ToString(m_pNumber) + ".trt");
		return true;
	}

	/// <summary>
	/// Writes the tool's transform: the tool is moved back by the arbor plus holder length.
	/// </summary>
	public bool m_WriteTrtFile(string pPath)
	{
		// With arbor 50 and holder 100 this gives "150", written as -150 in the matrix's twelfth
		// entry.
		string pLength = Convert.ToString(m_pArborLength + m_pHolderLength).Replace(',', '.');
		System.IO.File.WriteAllText(pPath, "#TRANSFORM tool_transform (1,0,0,0,0,1,0,0,0,0,1,-" + pLength + ",0,0,0,1)\n");
		return true;
	}

	/// <summary>
	/// Converts degrees to radians before the tangent; 45 gives about 1.
	/// </summary>
	private double m_GetTangensAngle(double pAngle)
	{
		return Math.Tan(pAngle * 0.017453292519943295);
	}

	/// <summary>
	/// Takes the segment holding the lowest endpoint Y, rounded to 5 decimals; ties keep the
	/// earlier segment. It turns the segment so P1 is the lower end, removes it from the caller's
	/// list and returns it. An empty list makes pList[index] throw.
	/// </summary>
	private CLine2d m_GetFirstLine(List<CLine2d> pList)
	{
		int x;
		int index = 0;

		CLine2d m_pLine;
		double m_Y;
		// If every Y is 9999 or more, index stays 0 and the first segment is taken.
		double m_YMin = 9999.0;

		for (x = 0; x < pList.Count; x++)
		{
			m_Y = Math.Round(pList[x].m_GetP1().m_GetY(), 5);
			double m_Y2 = Math.Round(pList[x].m_GetP2().m_GetY(), 5);

			if (m_Y < m_YMin)
			{
				m_YMin = m_Y;
				index = x;
			}

			if (m_Y2 < m_YMin)
			{
				m_YMin = m_Y2;
				index = x;
			}
		}

		m_pLine = pList[index];
		m_Y = Math.Round(m_pLine.m_GetP1().m_GetY(), 5);

		if (m_Y > Math.Round(m_pLine.m_GetP2().m_GetY(), 5))
		{
			m_pLine.m_Reverse();
		}

		pList.RemoveAt(index);
		return m_pLine;
	}

	/// <summary>
	/// Returns the first remaining segment with an endpoint Y equal to the previous segment's P2 Y,
	/// both rounded to 5 decimals so tiny float differences still match. X is not compared. A match
	/// on P2 is reversed so P1 is the joined end, and the segment is removed from the list; null
	/// means no segment joins.
	/// </summary>
	private CLine2d m_GetNextLine(List<CLine2d> pList, CLine2d pLinePrev)
	{
		int i;
		CLine2d m_pLine;
		double m_Y = Math.Round(pLinePrev.m_GetP2().m_GetY(), 5);

        for (i = 0; i < pList.Count; i++)
        {
            m_pLine = pList[i];
            double m_Y2 = Math.Round(m_pLine.m_GetP1().m_GetY(), 5);
            double m_Y3 = Math.Round(m_pLine.m_GetP2().m_GetY(), 5);

            if (m_Y2 == m_Y)
            {
				pList.RemoveAt(i);
				return m_pLine;
			}

			if (m_Y3 == m_Y)
			{
				pList.RemoveAt(i);
				m_pLine.m_Reverse();
				return m_pLine;
			}
		}

        return null;
	}

	/// <summary>
	/// Appends the given text to a fixed file, between an axis header and a holder transform of
	/// -150 with a closing move.
	/// </summary>
	private bool m_WriteTestFile(string pText)
	{
		string m_pStringTool = "#AXISNAME 'BLK  X Y Z  '\n";

        m_pStringTool += pText;
        m_pStringTool += "#TRANSFORM holder_transform (1,0,0,0,0,1,0,0,0,0,1,-150,0,0,0,1)\n";
		m_pStringTool += "#MOVE X=0 \n";

		System.IO.File.AppendAllText(@"D:\temp\tool_for_op_1.sim", m_pStringTool);
		return true;
	}
}
