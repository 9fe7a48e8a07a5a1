/// <summary>
/// Holds one float.
/// </summary>
internal sealed class ByteBox : BoxedDatum<float>
{
    /// <summary>
    /// IntegerDatum.CopyFrom casts this float to int, dropping the fraction.
    /// </summary>
    public float GetValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            // IntegerDatum.CopyFrom picks its cast by this kind, so it must match the class.
            return ValueKind.BoxedByte;
        }
    }
}
