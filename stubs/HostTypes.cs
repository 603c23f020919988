// Stand-in declarations of the host's native types (Mastercam, MFC, ATL, the C runtime).
// Module1 uses them only through pointers, so each is an empty struct, except op_group and
// operation, which carry just the fields that the plug-in reads or writes, laid out as the
// host stand-in (stubs/Mastercam.c) lays them out, and MC_PRESEL, which is passed by value.

/// <summary>The machine group: the lathe stock entries that CStockLathe reads.</summary>
public unsafe struct op_group
{
	public int stock_count;
	public lathe_stock* stock;
}

/// <summary>One lathe stock entry of a group, values in the order of the part file's line.</summary>
public unsafe struct lathe_stock
{
	public int type;
	public int direction;
	public int bar_type;
	public int direction_z;
	public fixed double value[8];
}

/// <summary>An operation block: its id in the first four bytes, then its comment.</summary>
public unsafe struct operation
{
	public int op_idn;
	public fixed char comment[256];
}

/// <summary>Preselection mode of select_ents, passed by value.</summary>
public enum MC_PRESEL { }

public struct AFX_MODULE_STATE { }
public struct CArchive { }
public struct CCNCControl { }
public struct CDumpContext { }
public struct CFileDialog { }
public struct CFileException { }
public struct CFileFind { }
public struct CHAIN { }
public struct CHAIN_ENT { }
public struct CLicense { }
public struct CMastercamInterface { }
public struct CObject { }
public struct CSolid { }
public struct CStdioFile { }
public struct CStock { }
public struct CStringArray { }
public struct CWnd { }
public struct CtrlDefLoadData { }
public struct DB_LIST_ENT { }
public struct HWND__ { }
public struct IDArray { }
public struct MCFile { }
public struct MastercamPlanes { }
public struct OP_PAR_LIST { }
public struct P3D { }
public struct Plane { }
public struct PlaneBase { }
public struct PlaneType { }
public struct SLD_EXTRUDE_PARAMS { }
public struct SLD_PRIMITIVE_PARAMS { }
public struct SysFile { }
public struct TlCornerType { }
public struct TlDisplayType { }
public struct TlRadiusType { }
public struct TlShankType { }
public struct ToolsUsed { }
public struct TpGrpList { }
public struct TpGrpMgr { }
public struct TpOpList { }
public struct TpOpMgr { }
public struct _EXCEPTION_POINTERS { }
public struct _PROCESS_INFORMATION { }
public struct _RTL_CRITICAL_SECTION { }
public struct _SECURITY_ATTRIBUTES { }
public struct _STARTUPINFOW { }
public struct __std_exception_data { }
public struct _bstr_t { public struct Data_t { } }
public struct _iobuf { }
public struct _s__ThrowInfo { }
public struct attributes { }
public struct dp { public enum SortMode { } }
public struct dx { }
public struct ent { }
public struct ent_tp { }
public struct fh { }
public struct fi { }
public struct file_postlist_ctrl { }
public struct gt { }
public struct p_2d { }
public struct p_3d { }
public struct tagOFNW { }
public struct tm { }
public struct tp_ent { }
public struct tp_tool { }
public struct type_info { }

namespace ATL
{
	public struct CAtlComModule { }
	public struct CAtlTransactionManager { }
	public struct IAtlStringMgr { }
	public struct ba { }
	public struct bb { }
}

namespace Cnc.Tool
{
	public struct LATHETOOL { }
	public struct TlAssembly { }
	public struct TlAssemblyItem { }
	public struct TlID { }
	public struct TlMgr { }
	public struct TlObject { }
	public struct TlProfile { }
	public struct TlTool { }
	public struct TlToolBarrelMill { }
	public struct TlToolBoring { }
	public struct TlToolCenterDrill { }
	public struct TlToolDrill { }
	public struct TlToolEndmill { }
	public struct TlToolMill { }
	public struct TlToolReamer { }
	public struct TlToolSlotMill { }
	public struct TlToolThreading { }
	public struct TpPartOpList { }
	public struct TpPartToolList { }
	public struct TpToolList { }
}

namespace std
{
	public struct _Ref_count_base { }
	public struct dq { }
	public struct dr { }
	public struct ds { }
	public struct dt { }
	public struct du { }
	public struct dv { }
	public struct ea { }
	public struct eg { }
	public struct et { }
	public struct eu { }
	public struct ex { }
	public struct fg { }
}
