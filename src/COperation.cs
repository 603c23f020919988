using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

public class COperation
{
    public unsafe operation* m_pOperation;

    public unsafe COperation()
    {
        m_pOperation = (operation*)(void*)Module1.@new(12104uL);
    }

    public unsafe int m_GetId()
    {
        // The id is read from the first four bytes of the operation block.
        return *(int*)m_pOperation;
    }

    /// <summary>
    /// Writes the comment into the operation block, cut to the block's 255 characters.
    /// </summary>
    public unsafe void m_SetComment(string pText)
    {
        int n = System.Math.Min(pText.Length, 255);
        for (int i = 0; i < n; i++)
        {
            m_pOperation->comment[i] = pText[i];
        }
        m_pOperation->comment[n] = '\0';
    }

    /// <summary>
    /// Hands the block back to the host's operation manager (code 1: rewrite).
    /// </summary>
    public unsafe bool m_Rewrite()
    {
        bool pSucc = false;
        DB_LIST_ENT* pEntity = null;
        Module1.operation_manager(m_pOperation, 1, &pEntity, &pSucc);
        return pSucc;
    }
}
