/// <summary>
/// Holds one signed byte.
/// </summary>
internal sealed class EmptyBox : BoxedDatum<sbyte>
{
    public sbyte GetValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Empty;
        }
    }
}
