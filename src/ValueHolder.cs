/// <summary>
/// Holds two ints and always reports itself as a Pair. Each value has an overloaded getter and
/// setter.
/// </summary>
internal sealed class ValueHolder : ValueBase
{
    private int primary;
    private int secondary;

    public int PrimaryValue()
    {
        return primary;
    }

    public void PrimaryValue(int value)
    {
        primary = value;
    }

    public int SecondaryValue()
    {
        return secondary;
    }

    public void SecondaryValue(int value)
    {
        secondary = value;
    }

    public override global::KindCode KindCode()
    {
        return global::KindCode.Pair;
    }
}
