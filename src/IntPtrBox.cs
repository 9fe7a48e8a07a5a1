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

    /// <summary>
    /// The value widens through Int64 first, so any number that converts to long is accepted.
    /// </summary>
    protected override IntPtr ConvertValue(object value)
    {
        return new IntPtr(Convert.ToInt64(value));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.IntPtr;
        }
    }
}
