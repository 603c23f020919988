/*
 * Collects paths from the ini file and the host's active machine group, picks the machine whose
 * files share the post's base name, and then prepares and launches machining work. m_Init must run
 * first, because every other step reads the paths it fills in: m_RunSimulation,
 * m_WriteMachRedFile, m_FindMachineFile (through m_pPathMachName) and the STL writer (through the
 * built CMachine). m_RunPost writes a lathe stock description next to the post and then runs
 * CPost. m_RunSimulation turns the post's .red file into machine remarks, copies the NC file into
 * the sim folder and starts the simulator. The two m_WriteToolNode overloads write one lathe or
 * mill tool element for an XML writer, and lathe offsets and the nose value come from
 * m_SplitToolMfg.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using System.Xml;

public class CDorvabex {
	/// <summary>
	/// Set by m_Init to the host's active machine group. The pointer belongs to the host and is
	/// only held here.
	/// </summary>
	public unsafe op_group* m_pGroup = null;
	/// <summary>
	/// Set by whichever method returns false. It is never cleared on success, so read it only right
	/// after a false result.
	/// </summary>
	public string m_pLastError = null;

	public short m_pCamType = 0;
	/// <summary>
	/// Holds the tolerance passed to the last m_RunSimulation call.
	/// </summary>
	public double m_pStlTol;
	public List<CMachine> m_pMachineList = null;
	/// <summary>
	/// Starts null and must be assigned before m_SetGrooveComment2 runs, which indexes it in step
	/// with its argument.
	/// </summary>
	public List<COperation> m_pOperationList = null;
	/// <summary>
	/// Built by m_Init. It stays null when the machine XML or the machine definition file is
	/// missing.
	/// </summary>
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
	/// <summary>
	/// First holds the post's base name, which m_FindMachineFile uses as its search key. After a
	/// successful lookup it holds the XML file's own base name.
	/// </summary>
	public string m_pPathMachName = null;
	public string m_pPathMachXml = null;
	public string m_pPathMachBmp = null;
	public string m_pPathMachRed = null;
	public string m_pPathMachStlWorkpiece = null;
	public string m_pPathMachStlStock = null;
	public string m_pPathMachStlFixture = null;
	public string m_pPathToolDb = null;
	/// <summary>
	/// Read from the ini. Only zero has an effect: it hides the simulator window, and any other
	/// value shows it.
	/// </summary>
	public int m_pShowSimulation = 0;
	public int m_pShowInterface = 0;
	/// <summary>
	/// True only after m_Init has found both machine files and built m_pMachine.
	/// </summary>
	public bool m_pActiveMachine = false;

	// methodes
	public CDorvabex() { }

	/// <summary>
	/// Returns the message from the most recent failure, which may be stale.
	/// </summary>
	public string m_GetLastError() { return m_pLastError; }

	/// <summary>
	/// Reads [startup] from the ini and the active group's post; the post's .nci, .nc, .par and
	/// .red share its folder and base name. The active machine is the one named like the post:
	/// its XML anywhere under path-dorvabex and its machine definition in path-cnc. Without
	/// both, m_pMachine stays null.
	/// </summary>
	public unsafe void m_Init()
	{
		// The ini values are read first because path-dorvabex and path-cnc are the search roots
		// used further down.
		m_pShowInterface = CIniFile.m_GetValueInt("startup", "show-interface");
		m_pShowSimulation = CIniFile.m_GetValueInt("startup", "show-simulation");
		m_pPathDorvabex = CIniFile.m_GetValueString("startup", "path-dorvabex");
		m_pPathCnc = CIniFile.m_GetValueString("startup", "path-cnc");
		m_pPathMachSim = CIniFile.m_GetValueString("startup", "path-mwmachsim");

		m_pGroup = Module1.OMgetActiveMachineGroup(true);
		// new string(char*) copies the host's null-terminated post path into a managed string. The
		// four sibling paths below only swap the extension, for example C:\post\Lathe1.pst becomes
		// C:\post\Lathe1.nci.
		m_pPathPost = new string(Module1.PostProcFileStr(m_pGroup, null, null, null));
		m_pPathPostNci = Path.ChangeExtension(m_pPathPost, "nci");
		m_pPathPostNc = Path.ChangeExtension(m_pPathPost, "nc");
		m_pPathPostPar = Path.ChangeExtension(m_pPathPost, "par");
		m_pPathPostRed = Path.ChangeExtension(m_pPathPost, "red");
		// With root D:\dvx and post Lathe1.pst, the NC copy goes to D:\dvx\sim\Lathe1.nc.
		m_pPathSim = m_pPathDorvabex + "\\sim";
		m_pPathSimNc = m_pPathSim + "\\" + Path.GetFileName(m_pPathPostNc);

		// active machine
		m_pMachine = null;
		// The machine and the flag are reset so that a failed lookup on a repeated call does not
		// leave the previous machine active.
		m_pActiveMachine = false;
		// Must be set before the two searches, because m_FindMachineFile compares file names
		// against this field.
		m_pPathMachName = Path.GetFileNameWithoutExtension(m_pPathPost);
		// The XML is searched in all subfolders of path-dorvabex. The definition is searched only
		// at the top level of path-cnc and may use any of three extensions.
		m_pPathMachXml = m_FindMachineFile(m_pPathDorvabex, SearchOption.AllDirectories, ".xml");
		m_pPathMachDef = m_FindMachineFile(m_pPathCnc, SearchOption.TopDirectoryOnly, ".mcam-mmd", ".mcam-lmd", ".mcam-wmd");
		// On this early return the bmp, red and STL paths keep whatever values they held before.
		if (m_pPathMachXml == null || m_pPathMachDef == null) return;

		// The name is re-read from the found file so the on-disk spelling wins. A post named
		// LATHE1 with a file Lathe1.xml yields Lathe1.
		m_pPathMachName = Path.GetFileNameWithoutExtension(m_pPathMachXml);
		m_pPathMachBmp = Path.ChangeExtension(m_pPathMachXml, "bmp");
		m_pPathMachRed = Path.ChangeExtension(m_pPathMachXml, "red");
		// The STL paths sit beside the XML. D:\dvx\m\Lathe1.xml gives
		// D:\dvx\m\Lathe1-workpiece.stl, -stock.stl and -fixture.stl.
		string pPathStl = Path.Combine(Path.GetDirectoryName(m_pPathMachXml), m_pPathMachName);
		m_pPathMachStlWorkpiece = pPathStl + "-workpiece.stl";
		m_pPathMachStlStock = pPathStl + "-stock.stl";
		m_pPathMachStlFixture = pPathStl + "-fixture.stl";

		// The machine record takes the same path strings worked out above, so later changes to
		// these fields do not reach it.
		m_pMachine = new CMachine();
		m_pMachine.m_pName = m_pPathMachName;
		m_pMachine.m_pPathXml = m_pPathMachXml;
		m_pMachine.m_pPathMd = m_pPathMachDef;
		m_pMachine.m_pPathPost = m_pPathPost;
		m_pMachine.m_pPathPar = m_pPathPostPar;
		m_pMachine.m_pPathBmp = m_pPathMachBmp;
		m_pMachine.m_pPathRed = m_pPathMachRed;
		m_pMachine.m_pPathStlWorkpiece = m_pPathMachStlWorkpiece;
		m_pMachine.m_pPathStlStock = m_pPathMachStlStock;
		m_pMachine.m_pPathStlFixture = m_pPathMachStlFixture;
		m_pActiveMachine = true;
	}

	/// <summary>
	/// The first file in the folder named like the machine, ignoring case, with one of the
	/// extensions; null when there is none or the folder is missing.
	/// </summary>
	string m_FindMachineFile(string pPath, SearchOption pOption, params string[] pExtensions)
	{
		if (!Directory.Exists(pPath)) return null;

		// The match is the first hit in the order the file system lists files, so with duplicates
		// in several subfolders the chosen one is not fixed.
		foreach (string pFile in Directory.GetFiles(pPath, "*", pOption))
		{
			// The name compare ignores case, but the extension test does not: GetExtension keeps
			// the dot and IndexOf matches exactly, so Lathe1.XML is not found for ".xml".
			if (string.Compare(Path.GetFileNameWithoutExtension(pFile), m_pPathMachName, true) == 0 && Array.IndexOf(pExtensions, Path.GetExtension(pFile)) >= 0)
			{
				return pFile;
			}
		}
		return null;
	}

	/// <summary>
	/// Writes the machine remarks, copies the posted NC into the simulation folder, archives that
	/// folder when asked and starts the simulator with the ini as its argument. The simulator
	/// must exist.
	/// </summary>
	public bool m_RunSimulation(CMachine pMachine, int pSimType, double pStlTol, bool pWriteArchiv)
	{
		if (!File.Exists(m_pPathMachSim))
		{
			m_pLastError = "Simulator not found : " + m_pPathMachSim;
			return false;
		}
		m_pStlTol = pStlTol;
		// The field is switched to the given machine's path so that m_WriteMachRedFile writes that
		// machine's remarks.
		m_pPathMachRed = pMachine.m_pPathRed;
		// The result is ignored. Without a post .red file no remarks are written, and the
		// simulation still runs.
		m_WriteMachRedFile();

		// CreateDirectory does nothing if the folder exists. The copy overwrites an earlier NC
		// file and throws if the posted .nc file is missing.
		Directory.CreateDirectory(m_pPathSim);
		File.Copy(m_pPathPostNc, m_pPathSimNc, true);
		if (pWriteArchiv)
		{
			// Runs after the copy so the archive holds the current NC file. The zip is placed
			// beside the folder as sim.zip.
			CxCompress.CZip.m_CompressDirectory(m_pPathSim, m_pPathSim + ".zip");
		}

		// The simulator reads [interface] from the ini and the part's XML beside it.
		ProcessStartInfo pInfo = new ProcessStartInfo(m_pPathMachSim, "\"" + CIniFile.m_GetPath() + "\"");
		// Shell execution is turned off so that CreateNoWindow can take effect.
		pInfo.UseShellExecute = false;
		if (m_pShowSimulation == 0)
		{
			pInfo.CreateNoWindow = true;
			pInfo.WindowStyle = ProcessWindowStyle.Hidden;
		}
		// The process is not awaited, so true only means it started. A failure to start throws
		// instead of returning false.
		Process.Start(pInfo);
		return true;
	}

	/// <summary>
	/// Writes the machine's workpiece (part 1), stock (2) or fixture (3) STL as the mode says:
	/// 0 None and 5 Use Mastercam delete it, 2 takes the level named WORKPIECE, STOCK or FIXTURE,
	/// 3 what the user selects in the host, 4 copies a file picked in a dialog.
	/// </summary>
	public unsafe bool m_WriteStlFile(CMachine pMachine, int pPart, int pMode, bool pUseWcs, double pStlTol, CWnd* pWnd)
	{
		// Any part number other than 2 or 3 falls back to the workpiece.
		string pPath = pMachine.m_pPathStlWorkpiece;
		string pLevel = "WORKPIECE";
		if (pPart == 2)
		{
			pPath = pMachine.m_pPathStlStock;
			pLevel = "STOCK";
		}
		if (pPart == 3)
		{
			pPath = pMachine.m_pPathStlFixture;
			pLevel = "FIXTURE";
		}

		if (pMode == 0 || pMode == 5)
		{
			// File.Delete raises no error when the file is already absent.
			File.Delete(pPath);
		}
		if (pMode == 2)
		{
			int pLevelNumber;
			// fixed pins the managed string so the native call receives a stable char pointer. A
			// level number of zero or less is treated as not found.
			fixed (char* pName = pLevel) pLevelNumber = Module1.get_level_number_from_name(pName);
			if (pLevelNumber <= 0)
			{
				m_pLastError = "Level " + pLevel + " not found";
				return false;
			}
			fixed (char* pFile = pPath) Module1.wr_stl(pStlTol, null, pFile, pLevelNumber, pUseWcs, false, false, false, false);
		}
		if (pMode == 3)
		{
			bool pSucc = false;
			int pCount = 0;
			DB_LIST_ENT** pList = null;
			// Level 0 writes the selected entities.
			int pState = Module1.AfxSuspendWindow(pWnd, 0, 0, null);
			// Zero picked entities skips the write and fails below.
			fixed (char* pPrompt = "Select " + pLevel) Module1.select_ents(pPrompt, 0, &pSucc, default(MC_PRESEL), &pList, &pCount, false);
			if (pCount > 0)
			{
				fixed (char* pFile = pPath) Module1.wr_stl(pStlTol, null, pFile, 0, pUseWcs, false, false, false, false);
			}
			Module1.AfxResumeWindow(pState, 0);
			if (pCount == 0)
			{
				m_pLastError = "Nothing selected for " + pLevel;
				return false;
			}
		}
		if (pMode == 4)
		{
			OpenFileDialog pDialog = new OpenFileDialog();
			pDialog.Filter = "STL (*.stl)|*.stl";
			// Cancelling the dialog leaves any existing file in place and still returns true.
			if (pDialog.ShowDialog() == DialogResult.OK) File.Copy(pDialog.FileName, pPath, true);
		}
		// Modes not handled above, such as 1, change nothing and report success.
		return true;
	}

	public unsafe bool m_RunPost(string pPathNci, string pPathNc, string pPathPost, string pPathPar)
	{
		var pList = new List<string>();

		// The stock file takes the post's path, so with no post there is nowhere to write it.
		if (pPathPost.Length == 0)
		{
			m_pLastError = "No post file is selected.";
			return false;
		}

		// rm old file
		var path_stock = Path.ChangeExtension(pPathPost, "stock");
		// The stock file is built by appending, so it is deleted first. Otherwise entries from
		// earlier runs would pile up.
		File.Delete(path_stock);
		// A null list leaves no stock file at all.
		var stock = new StockLathe.CStockLathe(Module1.OMgetActiveMachineGroup(true)).GetStockList();
		if (stock != null)
		{
			for (var i = 0; i < stock.Count; ++i)
			{
				string text = null;
				var s = stock[i];

				// Each stock adds at most one line of space-separated fields starting with the
				// type name. A bar adds its direction and bar type, plus nine cylinder values only
				// for a CYLINDER bar.
				if (s.m_Type == StockLathe.StockType.BAR)
				{
					text += Convert.ToString(s.m_Type) + " ";
					text += Convert.ToString(s.m_BarStock.m_Direction);
					text += " " + Convert.ToString(s.m_BarStock.m_Type);

					var b = s.m_BarStock;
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
				// A chuck line carries its direction followed by eight size and position values.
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

				File.AppendAllText(path_stock, text);
			}
		}

		CPost xpost = new CPost();
		// The post runs only after the stock file is rewritten. On failure CPost's own message is
		// passed on.
		if (!xpost.m_Run(pPathNci, pPathNc, pPathPost, pPathPar)) {
			m_pLastError = xpost.m_pLastError;
			return false;
		}

		return true;
	}

	bool m_WriteMachRedFile()
	{
		// Without the post's .red file nothing is written and false is returned.
		if (!File.Exists(m_pPathPostRed) ) return false;

		var pList = new List<string>();

		// The whole file is read and closed before any writing starts, so the source and target
		// could even be the same path.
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
			// Split always yields at least one piece, so every line becomes one remark holding the
			// text before its first '#'. For example, "G0 X10 # rapid" becomes "G0 X10 ", and a
			// line that starts with '#' becomes empty.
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
		// Operations and texts are paired by index. When the counts differ, nothing is changed and
		// no error is reported.
		if (m_pOperationList.Count == pList.Count)
		{
			for (int i = 0; i < m_pOperationList.Count; i++)
			{
				var pOperation = m_pOperationList[i];
				pOperation.m_SetComment(pList[i]);
				// Each operation is rewritten right after its comment is set.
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

		// These defaults stand when the manufacturer code lacks a key: the offsets become 0.0, and
		// the nose and grind values stay empty.
		var pDict = new Dictionary<String, String>();
		pDict.Add("X", "0.0");
		pDict.Add("Y", "0.0");
		pDict.Add("Z", "0.0");
		pDict.Add("N", "");
		pDict.Add("G", "");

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
			var lList = pTool.m_pPointListInsert;
			// A null point list still writes an empty cut element. The holder list below is
			// handled the same way.
			if (lList != null)
			{
				for (int i = 0; i < lList.Count; i++)
				{
					var lMove = pTool.m_pPointListInsert[i];
					pWriter.WriteStartElement("point");
					// Lathe points are rounded to 3 decimals, while mill points use 5.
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
		// Splitting on spaces with empty entries removed means an empty or all-space code returns
		// at once with the defaults kept.
		var pList = new List<String>(pText.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries));
		if (pList.Count == 0 ) return;

		foreach (var lText in pList)
		{
			// A token starting with X, Y, Z, N or G in either case and longer than three
			// characters loses its first two characters and its last one. For example, X(1.5)
			// gives 1.5. A later token with the same letter overwrites an earlier one, and shorter
			// tokens are ignored.
			if ((lText.Substring(0, 1).ToUpper() == "X") && (lText.Length > 3)) pDict["X"] = lText.Substring(2, lText.Length - 3);
			if ((lText.Substring(0, 1).ToUpper() == "Y") && (lText.Length > 3)) pDict["Y"] = lText.Substring(2, lText.Length - 3);
			if ((lText.Substring(0, 1).ToUpper() == "Z") && (lText.Length > 3)) pDict["Z"] = lText.Substring(2, lText.Length - 3);

			if ((lText.Substring(0, 1).ToUpper() == "N") && (lText.Length > 3)) pDict["N"] = lText.Substring(2, lText.Length - 3);
			if ((lText.Substring(0, 1).ToUpper() == "G") && (lText.Length > 3)) pDict["G"] = lText.Substring(2, lText.Length - 3);
		}
	}
}
