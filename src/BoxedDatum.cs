using System;

/// <summary>
/// Base of the kinds that hold one value of type T and convert into it with Convert.ChangeType;
/// null stores the default value.
/// </summary>
internal abstract class BoxedDatum<T> : Datum
{
    protected T held;

    public override object Value
    {
        get
        {
            return held;
        }
        set
        {
            held = value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public override Datum Clone()
    {
        return (Datum)MemberwiseClone();
    }

    /// <summary>
    /// The tag is taken over first, then the other value is converted like any value set here.
    /// </summary>
    public override Datum CopyFrom(Datum other)
    {
        Tag(other.Tag());
        Value = other.Value;
        return this;
    }
}
