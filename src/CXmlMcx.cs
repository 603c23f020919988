/*
 * Writes an indented XML snapshot of the active machine group to a file. The root "mcx" element
 * holds the unit system, the group's post file string, and one "stock" element per lathe stock
 * entry. Each entry's fields become attributes on its element. Cylinder dimensions are written
 * only for cylinder bars, and chuck fields whenever chuck data is present.
 */
using System;
using System.Xml;

/// <summary>
/// The open part as the host reports it, for the simulator: units, the active group's post and
/// its lathe stock entries.
/// </summary>
public class CXmlMcx
{
	public unsafe bool m_Write(string pPath)
	{
		// The one group pointer feeds both the post lookup and the stock reader, so every value
		// written comes from the same group.
		op_group* pGroup = Module1.OMgetActiveMachineGroup(true);
		var pSettings = new XmlWriterSettings();
		pSettings.Indent = true;

		// Disposing the writer at the end of this block flushes and closes the file at pPath.
		using (XmlWriter pWriter = XmlWriter.Create(pPath, pSettings))
		{
			pWriter.WriteStartElement("mcx");
			pWriter.WriteElementString("units", Module1.IsMetric() ? "mm" : "inch");
			pWriter.WriteElementString("post", new string(Module1.PostProcFileStr(pGroup, null, null, null)));

			var pStockList = new StockLathe.CStockLathe(pGroup).GetStockList();
			// A null or empty list leaves an "mcx" element holding only units and post.
			if (pStockList != null)
			{
				foreach (var s in pStockList)
				{
					pWriter.WriteStartElement("stock");
					pWriter.WriteAttributeString("type", Convert.ToString(s.m_Type));
					if (s.m_BarStock != null)
					{
						pWriter.WriteAttributeString("direction", Convert.ToString(s.m_BarStock.m_Direction));
						// Convert.ToString writes an enum by its name, for example "CYLINDER".
						pWriter.WriteAttributeString("bar", Convert.ToString(s.m_BarStock.m_Type));
						if (s.m_BarStock.m_Type == StockLathe.BarStockType.CYLINDER)
						{
							var c = s.m_BarStock.m_Cylinder;
							pWriter.WriteAttributeString("dia-outside", Convert.ToString(c.m_DiaOutside));
							pWriter.WriteAttributeString("dia-inside", Convert.ToString(c.m_DiaInside));
							pWriter.WriteAttributeString("length", Convert.ToString(c.m_Length));
							pWriter.WriteAttributeString("position-z", Convert.ToString(c.m_PositionZ));
							pWriter.WriteAttributeString("direction-z", Convert.ToString(c.m_DirectionZ));
							pWriter.WriteAttributeString("margin-outside", Convert.ToString(c.m_MarginOutside));
							pWriter.WriteAttributeString("margin-inside", Convert.ToString(c.m_MarginInside));
							pWriter.WriteAttributeString("margin-right", Convert.ToString(c.m_MarginRight));
							pWriter.WriteAttributeString("margin-left", Convert.ToString(c.m_MarginLeft));
						}
					}
					if (s.m_ChuckStock != null)
					{
						var c = s.m_ChuckStock;
						pWriter.WriteAttributeString("direction", Convert.ToString(c.m_Direction));
						pWriter.WriteAttributeString("width", Convert.ToString(c.m_Width));
						pWriter.WriteAttributeString("width-step", Convert.ToString(c.m_WidthStep));
						pWriter.WriteAttributeString("thickness", Convert.ToString(c.m_Thickness));
						pWriter.WriteAttributeString("height", Convert.ToString(c.m_Height));
						pWriter.WriteAttributeString("height-step", Convert.ToString(c.m_HeightStep));
						pWriter.WriteAttributeString("grip-length", Convert.ToString(c.m_GripLength));
						pWriter.WriteAttributeString("diameter", Convert.ToString(c.m_Diameter));
						pWriter.WriteAttributeString("position-z", Convert.ToString(c.m_PositionZ));
					}
					// Each stock element carries only attributes, so it is closed right after
					// them.
					pWriter.WriteEndElement();
				}
			}
			pWriter.WriteEndElement();
		}
		// Reaching this point always returns true; a failed write throws instead of returning
		// false.
		return true;
	}
}
