using System;

internal sealed class ShortVariant : Datum
{
    private short value;

    public short ShortValue()
    {
        return value;
    }

    public void ShortValue(short newValue)
    {
        value = newValue;
    }

    public override object ObjectValue()
    {
        return ShortValue();
    }

    public override void ObjectValue(object newValue)
    {
        // Integral casts here are unchecked and keep only the low 16 bits; 70000 becomes 4464.
        if (newValue is int)
        {
            ShortValue((short)(int)newValue);
            return;
        }
        if (newValue is long)
        {
            ShortValue((short)(long)newValue);
            return;
        }
        if (newValue is ushort)
        {
            ShortValue((short)(ushort)newValue);
            return;
        }
        if (newValue is uint)
        {
            ShortValue((short)(uint)newValue);
            return;
        }
        if (newValue is ulong)
        {
            ShortValue((short)(ulong)newValue);
            return;
        }
        // A fraction truncates toward zero, so 3.9 gives 3. The result for values outside short
        // range is unspecified.
        if (newValue is float)
        {
            ShortValue((short)(float)newValue);
            return;
        }
        if (newValue is double)
        {
            ShortValue((short)(double)newValue);
            return;
        }
        // Unlike the casts above, Convert rounds decimals and throws OverflowException when a
        // value is out of range. Null gives 0.
        ShortValue(Convert.ToInt16(newValue));
    }

    public override Datum Clone()
    {
        ShortVariant copy = new ShortVariant();
        copy.ShortValue(value);
        // Clone carries the flags as well as the value.
        copy.Flags(Flags());
        return copy;
    }

    public override ValueKind Kind()
    {
        return ValueKind.Short;
    }

    public override Datum CopyFrom(Datum source)
    {
        // The flags are copied before the kind is checked, so an unsupported kind throws after the
        // flags have already changed.
        Flags(source.Flags());
        switch (source.Kind())
        {
            case ValueKind.Bool:
                // A bool becomes 0 or 1.
                ShortValue((short)Convert.ToByte(((BoolVariant)source).Value()));
                break;
            case ValueKind.Byte:
                ShortValue((short)((ByteValue)source).GetByte());
                break;
            case ValueKind.ByteBox:
                ShortValue((short)((ByteBox)source).Value());
                break;
            case ValueKind.Short:
                ShortValue(((ShortVariant)source).ShortValue());
                break;
            case ValueKind.Integer:
                ShortValue((short)((IntegerDatum)source).Value());
                break;
            case ValueKind.Long:
                ShortValue((short)((LongVariant)source).GetValue());
                break;
            case ValueKind.Date:
                ShortValue(Convert.ToInt16((object)((DateDatum)source).Value()));
                break;
            case ValueKind.Double:
                ShortValue((short)((DoubleVariant)source).Value());
                break;
            case ValueKind.Decimal:
                ShortValue((short)((DecimalVariant)source).Value());
                break;
            case ValueKind.UnsignedLong:
                // Like the other integral casts, this keeps only the low 16 bits.
                ShortValue((short)((UnsignedLongValue)source).GetUnsignedValue());
                break;
            case ValueKind.Empty:
                ShortValue((short)((EmptyBox)source).Value());
                break;
            case ValueKind.BoolBox:
                ShortValue((short)((BoolBox)source).Value());
                break;
            case ValueKind.IntPtr:
                // On a 64-bit process, converting an IntPtr that does not fit in an int throws
                // OverflowException.
                ShortValue((short)(int)(IntPtr)((IntPtrBox)source).Value());
                break;
            case ValueKind.DateTime:
                ShortValue(Convert.ToInt16(((DateTimeVariant)source).Value()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // Returns this instance so calls can be chained.
        return this;
    }
}
