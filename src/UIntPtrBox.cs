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

    protected override UIntPtr ConvertValue(object value)
    {
        // Convert.ToUInt64 throws OverflowException for negative input instead of wrapping it.
        return new UIntPtr(Convert.ToUInt64(value));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.UIntPtr;
        }
    }
}
