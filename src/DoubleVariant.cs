/// <summary>
/// Holds one double.
/// </summary>
internal sealed class DoubleVariant : BoxedDatum<double>
{
    /// <summary>
    /// IntegerDatum.CopyFrom truncates this toward zero, so -2.9 becomes -2.
    /// </summary>
    public double DoubleValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Double;
        }
    }
}
