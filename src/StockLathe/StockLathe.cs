/*
 * Copies lathe stock entries from a native operation group into managed objects. Each StockLathe
 * holds either a BarStock with a Cylinder or a ChuckStock, chosen by the entry's type. The values
 * come from a per-entry double array whose slot meaning depends on that type. CStockLathe keeps
 * the group pointer, and GetStockList walks the group's stock array in order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace StockLathe
{
	/// <summary>
	/// Native integers are cast straight to these enums, so the member order must match: 0 BAR, 1
	/// CHUCK, 2 TAILSTOCK.
	/// </summary>
	public enum StockType
	{
		BAR,
		CHUCK,
		TAILSTOCK
	}

	public enum BarStockType
	{
		CYLINDER,
		SOLID
	}

	public enum StockDirection
	{
		LEFT,
		RIGHT
	}

	public class Cylinder
	{
		public double m_DiaOutside;
		public double m_DiaInside;
		public double m_Length;
		public double m_PositionZ;
		public int m_DirectionZ;
		public double m_MarginOutside;
		public double m_MarginInside;
		public double m_MarginRight;
		public double m_MarginLeft;
	}

	public class ChuckStock
	{
		public StockDirection m_Direction;
		public double m_Width;
		public double m_WidthStep;
		public double m_Height;
		public double m_HeightStep;
		public double m_Thickness;
		public double m_Diameter;
		public double m_PositionZ;
		public double m_GripLength;
	}

	public class BarStock
	{
		public StockDirection m_Direction;
		public BarStockType m_Type;
		public Cylinder m_Cylinder;
	}

	/// <summary>
	/// At most one of m_BarStock and m_ChuckStock is set; a TAILSTOCK entry leaves both null.
	/// </summary>
	public class StockLathe
	{
		public StockType m_Type;
		public BarStock m_BarStock;
		public ChuckStock m_ChuckStock;
	}

	public class CStockLathe
	{
		private unsafe op_group* m_Group;

		/// <summary>
		/// Keeps the pointer without copying, so the group must still be valid when GetStockList
		/// runs.
		/// </summary>
		public unsafe CStockLathe(op_group* pGroup)
		{
			m_Group = pGroup;
		}

		/// <summary>
		/// The group's lathe stock entries in the host's order; null without a group.
		/// </summary>
		public unsafe List<StockLathe> GetStockList()
		{
			if (m_Group == null) return null;

			var pList = new List<StockLathe>();
			for (int i = 0; i < m_Group->stock_count; i++)
			{
				lathe_stock* s = &m_Group->stock[i];
				// Bar slots 0–7 are outer and inner diameter, length, Z position, then outer,
				// inner, right and left margins. Chuck slots are width, width step, thickness,
				// height, height step, grip length, diameter and Z position, which is not the
				// field order.
				double* v = s->value;
				var pStock = new StockLathe();
				// A type value outside 0–2 still casts, matches neither branch, and is added with
				// both parts null.
				pStock.m_Type = (StockType)s->type;

				if (pStock.m_Type == StockType.BAR)
				{
					pStock.m_BarStock = new BarStock();
					pStock.m_BarStock.m_Direction = (StockDirection)s->direction;
					pStock.m_BarStock.m_Type = (BarStockType)s->bar_type;
					var c = new Cylinder();
					// Values are kept to 4 decimals; 25.40004 becomes 25.4.
					c.m_DiaOutside = m_Round(v[0], 4);
					c.m_DiaInside = m_Round(v[1], 4);
					c.m_Length = m_Round(v[2], 4);
					c.m_PositionZ = m_Round(v[3], 4);
					c.m_DirectionZ = s->direction_z;
					c.m_MarginOutside = m_Round(v[4], 4);
					c.m_MarginInside = m_Round(v[5], 4);
					c.m_MarginRight = m_Round(v[6], 4);
					c.m_MarginLeft = m_Round(v[7], 4);
					pStock.m_BarStock.m_Cylinder = c;
				}
				if (pStock.m_Type == StockType.CHUCK)
				{
					var c = new ChuckStock();
					c.m_Direction = (StockDirection)s->direction;
					c.m_Width = m_Round(v[0], 4);
					c.m_WidthStep = m_Round(v[1], 4);
					c.m_Thickness = m_Round(v[2], 4);
					c.m_Height = m_Round(v[3], 4);
					c.m_HeightStep = m_Round(v[4], 4);
					c.m_GripLength = m_Round(v[5], 4);
					c.m_Diameter = m_Round(v[6], 4);
					c.m_PositionZ = m_Round(v[7], 4);
					pStock.m_ChuckStock = c;
				}
				pList.Add(pStock);
			}
			return pList;
		}

		/// <summary>
		/// Math.Round with its default midpoint-to-even rule.
		/// </summary>
		private double m_Round(double pValue, int pCount)
		{
			return Math.Round(pValue, pCount);
		}
	}
}
