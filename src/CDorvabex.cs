using System;
using System.Collections.Generic;
using System.IO;

using System.Xml;

public class CDorvabex {
	public unsafe op_group* m_pGroup = null;
	public string m_pLastError = null;

	public short m_pCamType = 0;
	public double m_pStlTol;
	public List<CMachine> m_pMachineList = null;
	public List<COperation> m_pOperationList = null;
	public CMachine m_pMachine = null;
	//
	public string m_pPathMastercam = null;
	public string m_pPathShared = null;
	public string m_pPathCnc = null;
	public string m_pPathDorvabex = null;
	public string m_pPathMachines = null;
	public string m_pPathMcamTools = null;
	public string m_pPathNcX2CheckIni = null;
	public string m_pPathNcX2Check = null;
	public string m_pPathMachSim = null;
	public string m_pPathMachSimIni = null;
	public string m_pPathSim = null;
	public string m_pPathSimNc = null;
	public string m_pPathPost = null;
	public string m_pPathPostNci = null;
	public string m_pPathPostNc = null;
	public string m_pPathPostPar = null;
	public string m_pPathPostRed = null;
	public string m_pPathMachDef = null;
	public string m_pPathMachName = null;
	public string m_pPathMachXml = null;
	public string m_pPathMachBmp = null;
	public string m_pPathMachRed = null;
	public string m_pPathMachStlWorkpiece = null;
	public string m_pPathMachStlStock = null;
	public string m_pPathMachStlFixture = null;
	public string m_pPathToolDb = null;
	public int m_pShowSimulation = 0;
	public int m_pShowInterface = 0;
	public bool m_pActiveMachine = false;

	// methodes
	public CDorvabex() { }

	public string m_GetLastError() { return m_pLastError; }

	public bool m_RunPost(string pPathNci, string pPathNc, string pPathPost, string pPathPar)
	{
		var pList = new List<string>();

		// rm old file
		var path_stock = Path.ChangeExtension(pPathPost, "stock");
		File.Delete(path_stock);
		// One line is appended per stock entry. Entries of a type other than BAR or CHUCK append a
		// null text, which adds nothing. The file is written before the post runs, so it exists by
		// the time the post processor starts.
		var stock = new StockLathe.CStockLathe(Module1.OMgetActiveMachineGroup(true)).GetStockList();
		if (stock != null)
		{
			for (var i = 0; i < stock.Count; ++i)
			{
				string text = null;
				var s = stock[i];

				if (s.m_Type == StockLathe.StockType.BAR)
				{
					text += Convert.ToString(s.m_Type) + " ";
					text += Convert.ToString(s.m_BarStock.m_Direction);
					text += " " + Convert.ToString(s.m_BarStock.m_Type);

					var b = s.m_BarStock;
					// For bar stock that is not a cylinder, only the type, direction and bar type
					// are written on the line.
					if (b.m_Type == StockLathe.BarStockType.CYLINDER)
					{
						text += " " + Convert.ToString(b.m_Cylinder.m_DiaOutside);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_DiaInside);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_Length);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_PositionZ);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_DirectionZ);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_MarginOutside);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_MarginInside);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_MarginRight);
						text += " " + Convert.ToString(s.m_BarStock.m_Cylinder.m_MarginLeft);
					}
					text += "\n";
				}
				if (s.m_Type == StockLathe.StockType.CHUCK)
				{
					text += Convert.ToString(s.m_Type) + " ";
					text += Convert.ToString(s.m_ChuckStock.m_Direction);
					text += " " + Convert.ToString(s.m_ChuckStock.m_Width);
					text += " " + Convert.ToString(s.m_ChuckStock.m_WidthStep);
					text += " " + Convert.ToString(s.m_ChuckStock.m_Thickness);
					text += " " + Convert.ToString(s.m_ChuckStock.m_Height);
					text += " " + Convert.ToString(s.m_ChuckStock.m_HeightStep);
					text += " " + Convert.ToString(s.m_ChuckStock.m_GripLength);
					text += " " + Convert.ToString(s.m_ChuckStock.m_Diameter);
					text += " " + Convert.ToString(s.m_ChuckStock.m_PositionZ);
					text += "\n";
				}

				// Numbers are converted with the current culture, so the decimal separator in this
				// file follows the Windows regional settings.
				File.AppendAllText(path_stock, text);
			}
		}

		CPost xpost = new CPost();
		// The post's own error text is handed on so that m_GetLastError reports why it failed. The
		// stock file stays written even when the post fails.
		if (!xpost.m_Run(pPathNci, pPathNc, pPathPost, pPathPar)) {
			m_pLastError = xpost.m_pLastError;
			return false;
		}

		return true;
	}

	bool m_WriteMachRedFile()
	{
		// Returns false without touching the machine remarks file when there is no post remarks
		// file to read.
		if (!File.Exists(m_pPathPostRed) ) return false;

		var pList = new List<string>();

		StreamReader pReader = File.OpenText(m_pPathPostRed);
		string pLine = pReader.ReadLine();
		if (pLine != null)
		{
			do
			{
				pList.Add(pLine);
				pLine = pReader.ReadLine();
			}
			while (pLine != null);
		}
		pReader.Close();

		// destil remarks
		var pRemarks = new List<string>();
		foreach (string pText in pList)
		{
			// Only the text before the first '#' is kept, so everything after it on a line is
			// dropped. Split always returns at least one element, so every line gives one entry,
			// possibly empty, and the line count stays the same.
			var pArr = pText.Split('#');
			if (pArr.Length > 0) pRemarks.Add(pArr[0]);
		}

		// machining remarks
		StreamWriter pWriter = new StreamWriter(m_pPathMachRed);
		foreach (string pRem in pRemarks)
		{
			pWriter.WriteLine(pRem);
		}
		pWriter.Close();

		return true;
	}

	void m_SetGrooveComment2(List<string> pList)
	{
		// Comments are matched to operations by position. When the counts differ, nothing is
		// changed at all rather than assigning comments partly or out of step.
		if (m_pOperationList.Count == pList.Count)
		{
			for (int i = 0; i < m_pOperationList.Count; i++)
			{
				var pOperation = m_pOperationList[i];
				pOperation.m_SetComment(pList[i]);
				pOperation.m_Rewrite();
			}
		}
	}


	void m_WriteToolNode(CToolLathe pTool, XmlWriter pWriter)
	{
		pWriter.WriteStartElement("tool");
		pWriter.WriteElementString("name", pTool.m_pName);
		pWriter.WriteElementString("number", Convert.ToString(pTool.m_pNumber));
		pWriter.WriteElementString("duplo", Convert.ToString(pTool.m_pNumberOffset));
		pWriter.WriteElementString("station", Convert.ToString(pTool.m_pStation));

		var pDict = new Dictionary<String, String>();
		pDict.Add("X", "0.0");
		pDict.Add("Y", "0.0");
		pDict.Add("Z", "0.0");
		pDict.Add("N", "");
		pDict.Add("G", "");

		// The defaults must be in the dictionary before the split, because the lookups below use
		// the indexer and would throw for a letter the mfg code does not mention. With no X, Y or
		// Z token the offset is written as 0.0.
		m_SplitToolMfg(pDict, pTool.m_pMfgCode);

		string lNose = pDict["N"];
		var lGrind = pDict["G"];
		var lX = pDict["X"];
		var lY = pDict["Y"];
		var lZ = pDict["Z"];
		pWriter.WriteElementString("nose", lNose);
		pWriter.WriteStartElement("offset");
		pWriter.WriteAttributeString("x", lX);
		pWriter.WriteAttributeString("y", lY);
		pWriter.WriteAttributeString("z", lZ);
		pWriter.WriteEndElement();

		// lathe or grind
		if (String.IsNullOrEmpty(lGrind))
		{
			pWriter.WriteStartElement("lathe");
			pWriter.WriteElementString("type", "500");
			pWriter.WriteElementString("orient", "4");
			pWriter.WriteElementString("ccw", Convert.ToString(pTool.m_pCCW));
			pWriter.WriteElementString("position", Convert.ToString(pTool.m_pPosition));
			pWriter.WriteElementString("invert", Convert.ToString(pTool.m_pInverted));
			pWriter.WriteElementString("turret", Convert.ToString(pTool.m_pTurret));
			pWriter.WriteElementString("heightholder", Convert.ToString(pTool.m_pHeightHolder));
			pWriter.WriteElementString("heightinsert", Convert.ToString(pTool.m_pHeightInsert));
			pWriter.WriteElementString("anglefree", Convert.ToString(pTool.m_pAngleFree));
			pWriter.WriteElementString("holderdir", Convert.ToString(pTool.m_pHolderDir));
			pWriter.WriteElementString("holdertype", Convert.ToString(pTool.m_pType));
			// insert
			pWriter.WriteStartElement("cut");
			// A null insert or holder point list still writes an empty element, so the XML always
			// has the same structure.
			var lList = pTool.m_pPointListInsert;
			if (lList != null)
			{
				for (int i = 0; i < lList.Count; i++)
				{
					var lMove = pTool.m_pPointListInsert[i];
					pWriter.WriteStartElement("point");
					// Lathe tool points are rounded to 3 decimals, while mill tools use 5.
					pWriter.WriteAttributeString("x", Convert.ToString(Math.Round(lMove.m_GetX(), 3)));
					pWriter.WriteAttributeString("y", Convert.ToString(Math.Round(lMove.m_GetY(), 3)));
					pWriter.WriteEndElement();
				}
			}
			pWriter.WriteEndElement();
			// holder
			pWriter.WriteStartElement("holder");
			var pList = pTool.m_pPointListHolder;
			if (pList != null)
			{
				for (int i = 0; i < pList.Count; i++)
				{
					var pMove = pTool.m_pPointListHolder[i];
					pWriter.WriteStartElement("point");
					pWriter.WriteAttributeString("x", Convert.ToString(Math.Round(pMove.m_GetX(), 3)));
					pWriter.WriteAttributeString("y", Convert.ToString(Math.Round(pMove.m_GetY(), 3)));
					pWriter.WriteEndElement();
				}
			}
			pWriter.WriteEndElement();
			// end
			pWriter.WriteEndElement();
		}
		else
		{
			pWriter.WriteStartElement("grind");
			pWriter.WriteElementString("type", "403");
			pWriter.WriteElementString("disc", lGrind);
			pWriter.WriteEndElement();
		}
		pWriter.WriteEndElement(); // tool
	}
		

	void m_WriteToolNode(CToolMillX9 pTool, XmlWriter pWriter)
	{
		// tool
		var lLength = (float)Math.Round(pTool.m_pHolderLength + pTool.m_pArborLength, 5);
		pWriter.WriteStartElement("tool");
		pWriter.WriteElementString("name", pTool.m_pName);
		pWriter.WriteElementString("number", Convert.ToString(pTool.m_pNumber));
		pWriter.WriteElementString("duplo", Convert.ToString(pTool.m_pNumberOffset));
		pWriter.WriteElementString("station", Convert.ToString(pTool.m_pStation));
		pWriter.WriteStartElement("offset");
		pWriter.WriteAttributeString("x", Convert.ToString(0));
		pWriter.WriteAttributeString("y", Convert.ToString(lLength));
		pWriter.WriteAttributeString("z", Convert.ToString(0));
		pWriter.WriteEndElement();
		// cutter
		pWriter.WriteStartElement("mill");
		pWriter.WriteElementString("type", "120");
		pWriter.WriteElementString("length", Convert.ToString(lLength));
		pWriter.WriteElementString("radius", Convert.ToString(Math.Round(pTool.m_pCutRadius, 5)));
		// cutter
		pWriter.WriteStartElement("cut");
		// Unlike the lathe tool, these point lists are not checked for null, so each one must
		// exist before the mill tool is written.
		for (int i = 0; i < pTool.m_pPointListCut.Count; i++)
		{
			var lPoint = pTool.m_pPointListCut[i];
			pWriter.WriteStartElement("point");
			pWriter.WriteAttributeString("x", Convert.ToString(Math.Round(lPoint.m_GetX(), 5)));
			pWriter.WriteAttributeString("y", Convert.ToString(Math.Round(lPoint.m_GetY(), 5)));
			pWriter.WriteEndElement();
		}
		pWriter.WriteEndElement();
		// shank
		pWriter.WriteStartElement("shank");
		for (int i = 0; i < pTool.m_pPointListShank.Count; i++)
		{
			var lPoint = pTool.m_pPointListShank[i];
			pWriter.WriteStartElement("point");
			pWriter.WriteAttributeString("x", Convert.ToString(Math.Round(lPoint.m_GetX(), 5)));
			pWriter.WriteAttributeString("y", Convert.ToString(Math.Round(lPoint.m_GetY(), 5)));
			pWriter.WriteEndElement();
		}
		pWriter.WriteEndElement();
		// arbor
		pWriter.WriteStartElement("arbor");
		for (int i = 0; i < pTool.m_pPointListArbor.Count; i++)
		{
			var lPoint = pTool.m_pPointListArbor[i];
			pWriter.WriteStartElement("point");
			pWriter.WriteAttributeString("x", Convert.ToString(Math.Round(lPoint.m_GetX(), 5)));
			pWriter.WriteAttributeString("y", Convert.ToString(Math.Round(lPoint.m_GetY(), 5)));
			pWriter.WriteEndElement();
		}
		pWriter.WriteEndElement();
		// holder
		pWriter.WriteStartElement("holder");
		for (int i = 0; i < pTool.m_pPointListHolder.Count; i++)
		{
			var lPoint = pTool.m_pPointListHolder[i];
			pWriter.WriteStartElement("point");
			pWriter.WriteAttributeString("x", Convert.ToString(Math.Round(lPoint.m_GetX(), 5)));
			pWriter.WriteAttributeString("y", Convert.ToString(Math.Round(lPoint.m_GetY(), 5)));
			pWriter.WriteEndElement();
		}
		pWriter.WriteEndElement();

		// cutter
		pWriter.WriteEndElement();
		// tool
		pWriter.WriteEndElement();
	}

	void m_SplitToolMfg(Dictionary<String, String> pDict, String pText)
	{
		// Splitting on spaces with empty entries removed means every token has at least one
		// character, so Substring(0, 1) never throws. A null mfg code would throw here, though.
		var pList = new List<String>(pText.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries));
		if (pList.Count == 0 ) return;

		foreach (var lText in pList)
		{
			// Each token is read as a letter, one skipped character, the value, and one trailing
			// character, so "X(1.5)" gives "1.5". Tokens of three characters or fewer are ignored,
			// and a later token with the same letter overwrites an earlier one.
			if ((lText.Substring(0, 1).ToUpper() == "X") && (lText.Length > 3)) pDict["X"] = lText.Substring(2, lText.Length - 3);
			if ((lText.Substring(0, 1).ToUpper() == "Y") && (lText.Length > 3)) pDict["Y"] = lText.Substring(2, lText.Length - 3);
			if ((lText.Substring(0, 1).ToUpper() == "Z") && (lText.Length > 3)) pDict["Z"] = lText.Substring(2, lText.Length - 3);

			if ((lText.Substring(0, 1).ToUpper() == "N") && (lText.Length > 3)) pDict["N"] = lText.Substring(2, lText.Length - 3);
			if ((lText.Substring(0, 1).ToUpper() == "G") && (lText.Length > 3)) pDict["G"] = lText.Substring(2, lText.Length - 3);
		}
	}
}
