/// <summary>
/// Holds one unsigned 16-bit number.
/// </summary>
internal sealed class BoolBox : BoxedDatum<ushort>
{
    public ushort GetValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.BoxedBool;
        }
    }
}
