/*
 * A mutable 2D point of doubles with getters, setters and Euclidean distance; the default
 * constructor gives the origin.
 */
using System;

public class CPoint2d
{
	private double m_pX;
	private double m_pY;

	public CPoint2d(double pX, double pY)
	{
		m_pX = pX;
		m_pY = pY;
	}

	public CPoint2d()
	{
		m_pX = 0;
		m_pY = 0;
	}

	public double m_GetX()
	{
		return m_pX;
	}

	public double m_GetY()
	{
		return m_pY;
	}

    public void m_SetX(double pValue)
    {
        m_pX = pValue;
    }

    public void m_SetY(double pValue)
    {
        m_pY = pValue;
    }

    /// <summary>
    /// Reads the other point's private fields directly; (0,0) to (3,4) gives 5.
    /// </summary>
    public double m_GetDistance(CPoint2d pPoint)
    {
        double h = pPoint.m_pY - m_pY;
        double w = pPoint.m_pX - m_pX;

        return Math.Sqrt((w * w) + (h * h));
    }
}
