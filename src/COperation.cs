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
}
