/// <summary>
/// Holds one decimal.
/// </summary>
internal sealed class DecimalVariant : BoxedDatum<decimal>
{
    /// <summary>
    /// Casting this to int drops the fraction and throws OverflowException outside the int range.
    /// </summary>
    public decimal DecimalValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Decimal;
        }
    }
}
