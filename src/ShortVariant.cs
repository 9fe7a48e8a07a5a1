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

    public override object Value
    {
        get
        {
            return ShortValue();
        }
        set
        {
            // Integral casts here are unchecked and keep only the low 16 bits; 70000 becomes 4464.
            if (value is int)
            {
                ShortValue((short)(int)value);
                return;
            }
            if (value is long)
            {
                ShortValue((short)(long)value);
                return;
            }
            if (value is ushort)
            {
                ShortValue((short)(ushort)value);
                return;
            }
            if (value is uint)
            {
                ShortValue((short)(uint)value);
                return;
            }
            if (value is ulong)
            {
                ShortValue((short)(ulong)value);
                return;
            }
            // A fraction truncates toward zero, so 3.9 gives 3. The result for values outside short
            // range is unspecified.
            if (value is float)
            {
                ShortValue((short)(float)value);
                return;
            }
            if (value is double)
            {
                ShortValue((short)(double)value);
                return;
            }
            // Unlike the casts above, Convert rounds decimals and throws OverflowException when a
            // value is out of range. Null gives 0.
            ShortValue(Convert.ToInt16(value));
        }
    }

    public override Datum Clone()
    {
        ShortVariant copy = new ShortVariant();
        copy.ShortValue(value);
        // Clone carries the tag as well as the value.
        copy.Tag(Tag());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Short;
        }
    }

    public override Datum CopyFrom(Datum source)
    {
        // The tag is copied before the kind is checked, so an unsupported kind throws after the
        // tag has already changed.
        Tag(source.Tag());
        switch (source.Kind)
        {
            case ValueKind.Bool:
                // A bool becomes 0 or 1.
                ShortValue(Convert.ToByte(((BoolVariant)source).BoolValue()));
                break;
            case ValueKind.Byte:
                ShortValue(((ByteValue)source).GetByte());
                break;
            case ValueKind.BoxedByte:
                ShortValue((short)((ByteBox)source).GetValue());
                break;
            case ValueKind.Short:
                ShortValue(((ShortVariant)source).ShortValue());
                break;
            case ValueKind.Integer:
                ShortValue((short)((IntegerDatum)source).IntegerValue());
                break;
            case ValueKind.Long:
                ShortValue((short)((LongVariant)source).GetValue());
                break;
            case ValueKind.Date:
                ShortValue(Convert.ToInt16(((DateDatum)source).DateValue()));
                break;
            case ValueKind.Double:
                ShortValue((short)((DoubleVariant)source).DoubleValue());
                break;
            case ValueKind.Decimal:
                ShortValue((short)((DecimalVariant)source).DecimalValue());
                break;
            case ValueKind.UnsignedLong:
                // Like the other integral casts, this keeps only the low 16 bits.
                ShortValue((short)((UnsignedLongValue)source).GetUnsignedValue());
                break;
            case ValueKind.Empty:
                ShortValue((short)((EmptyBox)source).GetValue());
                break;
            case ValueKind.BoxedBool:
                ShortValue((short)((BoolBox)source).GetValue());
                break;
            case ValueKind.IntPtr:
                // On a 64-bit process, converting an IntPtr that does not fit in an int throws
                // OverflowException.
                ShortValue((short)(int)((IntPtrBox)source).GetValue());
                break;
            case ValueKind.UIntPtr:
                ShortValue((short)(uint)((UIntPtrBox)source).GetValue());
                break;
            case ValueKind.DateTime:
                ShortValue(Convert.ToInt16(((DateTimeVariant)source).DateTimeValue()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // Returns this instance so calls can be chained.
        return this;
    }
}
