using System;

/// <summary>
/// Holds one pointer-sized signed number.
/// </summary>
internal sealed class IntPtrBox : BoxedDatum<IntPtr>
{
    public IntPtr GetValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.IntPtr;
        }
    }
}
