using System;

/// <summary>
/// Holds one pointer-sized unsigned number.
/// </summary>
internal sealed class UIntPtrBox : BoxedDatum<UIntPtr>
{
    public UIntPtr GetValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.UIntPtr;
        }
    }
}
