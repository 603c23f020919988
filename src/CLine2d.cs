/// <summary>
/// A line segment between two mutable points, with endpoint swapping and a lookup of the X where
/// the segment's line reaches a given Y.
/// </summary>
public class CLine2d
{
    private CPoint2d m_pP1;
    private CPoint2d m_pP2;

	/// <summary>
	/// Stores the given point objects themselves, so changing one of them through m_SetX or m_SetY
	/// also moves this line's endpoint.
	/// </summary>
	public CLine2d(CPoint2d pP1, CPoint2d pP2)
	{
        m_pP1 = pP1;
        m_pP2 = pP2;
	}

	public CLine2d()
	{
	}

    public CPoint2d m_GetP1()
    {
        return m_pP1;
    }

    public CPoint2d m_GetP2()
    {
        return m_pP2;
    }

    public void m_SetP1(CPoint2d pPoint)
    {
        m_pP1 = pPoint;
    }

    public void m_SetP2(CPoint2d pPoint)
    {
        m_pP2 = pPoint;
    }

    public void m_Reverse()
    {
        // Used by the segment-chaining code to put the joined or lower end in P1.
        CPoint2d d = m_pP1;
        m_pP1 = m_pP2;
        m_pP2 = d;
    }

    public CPoint2d m_GetPointAtY(double pY)
    {
        double x;
        double p = m_pP1.m_GetX();
        double q = m_pP1.m_GetY();
        double r = m_pP2.m_GetX();
        double s = m_pP2.m_GetY();

        // Linear interpolation: for P1 (0,0), P2 (4,2) and pY 1, x = 4·1/2 + 0 = 2; with equal
        // endpoint Y the double division gives infinity or NaN.
        x = (((r - p) * (pY - q)) / (s - q)) + p;

        return new CPoint2d(x, pY);
    }
}
