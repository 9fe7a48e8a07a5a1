/// <summary>
/// Holds one bool.
/// </summary>
internal sealed class BoolVariant : BoxedDatum<bool>
{
    /// <summary>
    /// Reads the stored bool directly; a null assigned to Value leaves false here.
    /// </summary>
    public bool BoolValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Bool;
        }
    }
}
