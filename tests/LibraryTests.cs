using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class LibraryTests
{
	/// <summary>
	/// An arc becomes joined segments from its start to its end point whose chords stay within
	/// the tolerance; a tighter tolerance gives more, a negative sweep runs the other way.
	/// </summary>
	[Fact]
	public void ArcSegmentsStayWithinTolerance()
	{
		var arc = new CArc2d(new CPoint2d(0, 0), 10, 0, 90);
		List<CLine2d> lines = arc.m_GetLineList(0.1);

		Assert.Equal(10, lines[0].m_GetP1().m_GetX(), 9);
		Assert.Equal(0, lines[0].m_GetP1().m_GetY(), 9);
		Assert.Equal(0, lines.Last().m_GetP2().m_GetX(), 9);
		Assert.Equal(10, lines.Last().m_GetP2().m_GetY(), 9);
		for (int i = 0; i < lines.Count; i++)
		{
			CPoint2d a = lines[i].m_GetP1(), b = lines[i].m_GetP2();
			var middle = new CPoint2d((a.m_GetX() + b.m_GetX()) / 2, (a.m_GetY() + b.m_GetY()) / 2);
			Assert.InRange(10 - middle.m_GetDistance(new CPoint2d()), 0, 0.1);
			if (i > 0) Assert.Same(lines[i - 1].m_GetP2(), a);
		}
		Assert.True(arc.m_GetLineList(0.01).Count > lines.Count);
		Assert.Equal(-10, new CArc2d(new CPoint2d(0, 0), 10, 0, -90).m_GetLineList(0.1).Last().m_GetP2().m_GetY(), 9);
	}

	/// <summary>
	/// Sim type 2 writes &lt;number&gt;.sim alone; another type tool_for_op_&lt;number&gt;.sim and
	/// its .trt, which moves the tool back by the arbor plus holder length.
	/// </summary>
	[Fact]
	public void SimFileAndTransformByType()
	{
		string dir = Path.Combine(Path.GetTempPath(), "dorvabex-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			var tool = new CToolMillX9();
			tool.m_pNumber = 7;
			tool.m_pArborLength = 40.5;
			tool.m_pHolderLength = 60;
			tool.m_pPointListCut = new List<CPoint2d> { new CPoint2d(5, 0) };
			tool.m_pPointListShank = new List<CPoint2d>();
			tool.m_pPointListArbor = new List<CPoint2d>();
			tool.m_pPointListHolder = new List<CPoint2d>();

			Assert.True(tool.m_WriteSimFile(dir, 1, 2));
			Assert.Equal(new[] { "7.sim" }, Directory.GetFiles(dir).Select(Path.GetFileName));
			Assert.Contains("#POINT X=5 Y=0", File.ReadAllText(Path.Combine(dir, "7.sim")));

			Assert.True(tool.m_WriteSimFile(dir, 1, 3));
			Assert.Equal("#TRANSFORM tool_transform (1,0,0,0,0,1,0,0,0,0,1,-100.5,0,0,0,1)\n", File.ReadAllText(Path.Combine(dir, "tool_for_op_7.trt")));
			Assert.True(File.Exists(Path.Combine(dir, "tool_for_op_7.sim")));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}

	/// <summary>
	/// Groove comments go to the operations by position, each rewritten to the host, and reach the
	/// part file when it is saved; a list of another length changes nothing.
	/// </summary>
	[Fact]
	public unsafe void OperationCommentsReachSavedPart()
	{
		using (var part = new Part("op 1 FACE", "op 2 ROUGH"))
		{
			var dorvabex = new CDorvabex();
			var first = new COperation();
			var second = new COperation();
			first.m_pOperation->op_idn = 1;
			second.m_pOperation->op_idn = 2;
			dorvabex.m_pOperationList = new List<COperation> { first, second };
			bool succ;

			Ui.Call(dorvabex, "m_SetGrooveComment2", new List<string> { "GROOVE A" });
			Module1.save_db(null, false, &succ, false, false);
			Assert.Contains("op 1 FACE", File.ReadAllLines(part.PartFile));

			Ui.Call(dorvabex, "m_SetGrooveComment2", new List<string> { "GROOVE A", "GROOVE B" });
			Module1.save_db(null, false, &succ, false, false);

			Assert.True(succ);
			Assert.Equal(new[] { "op 1 GROOVE A", "op 2 GROOVE B" }, File.ReadAllLines(part.PartFile).Where(l => l.StartsWith("op ")));
			Assert.Equal(2, second.m_GetId());
		}
	}
}
