using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace StockLathe
{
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
		/// Stores the caller's group pointer as given, so it must stay valid while this object uses
		/// it.
		/// </summary>
		public unsafe CStockLathe(op_group* pGroup)
		{
			m_Group = pGroup;
		}

		/// <summary>
		/// Math.Round rounds halves to even by default, so 2.5 to 0 decimals gives 2.
		/// </summary>
		private double m_Round(double pValue, int pCount)
		{
			return Math.Round(pValue, pCount);
		}
	}
}
