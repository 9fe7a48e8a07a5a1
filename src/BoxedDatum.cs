using System;

/// <summary>
/// Base of the kinds that hold one value of type T and convert into it with Convert.ChangeType;
/// null stores the default value. Pointers are not IConvertible, so they convert as long or ulong.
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
            if (value is IntPtr)
            {
                value = ((IntPtr)value).ToInt64();
            }
            else if (value is UIntPtr)
            {
                value = ((UIntPtr)value).ToUInt64();
            }
            held = value == null ? default(T) : ConvertValue(value);
        }
    }

    protected virtual T ConvertValue(object value)
    {
        return (T)Convert.ChangeType(value, typeof(T));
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
