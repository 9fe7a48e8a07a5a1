/*
 * Stores one signed 64-bit number as a Datum that always reports ValueKind.Long. Writes through
 * the boxed Value property and through CopyFrom both end in SetValue, so the long field is the
 * only value state. Clone and CopyFrom carry the tag as well as the number, and the explicit casts
 * in the Value setter and CopyFrom truncate fractions toward zero instead of rounding.
 */
using System;

internal sealed class LongVariant : Datum
{
    private long value;

    public long GetValue()
    {
        return this.value;
    }

    public void SetValue(long newValue)
    {
        this.value = newValue;
    }

    public override object Value
    {
        get
        {
            return this.GetValue();
        }
        set
        {
            // ulong, float and double are cast directly instead of going through Convert.ToInt64,
            // which would throw for a ulong above long.MaxValue and would round fractions. Here a
            // double of 2.7 gives 2, and in an unchecked context a ulong of 18446744073709551615
            // gives -1.
            if (value is ulong)
            {
                this.SetValue((long)((ulong)value));
                return;
            }
            if (value is float)
            {
                this.SetValue((long)((float)value));
                return;
            }
            if (value is double)
            {
                this.SetValue((long)((double)value));
                return;
            }
            // Every other type goes through Convert.ToInt64: null gives 0, a decimal 2.5 rounds to
            // 2 and 3.5 to 4, and a value that does not fit or does not convert throws.
            this.SetValue(Convert.ToInt64(value));
        }
    }

    public override Datum Clone()
    {
        // The copy receives the number and the tag read through Tag(); the original is not
        // modified.
        LongVariant copy = new LongVariant();
        copy.SetValue(this.value);
        copy.Tag(this.Tag());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Long;
        }
    }

    public override Datum CopyFrom(Datum source)
    {
        // The tag is copied before the switch, so if the switch throws, the tag has changed but the
        // value has not.
        this.Tag(source.Tag());
        // Each case casts source to the class that matches its Kind, so a Datum whose Kind
        // disagrees with its class throws InvalidCastException. A true bool becomes 1 and a false
        // one 0.
        switch (source.Kind)
        {
            case ValueKind.Bool:
                this.SetValue(Convert.ToByte(((BoolVariant)source).BoolValue()));
                break;
            case ValueKind.Byte:
                this.SetValue(((ByteValue)source).GetByte());
                break;
            case ValueKind.Short:
                this.SetValue(((ShortVariant)source).ShortValue());
                break;
            case ValueKind.Integer:
                this.SetValue(((IntegerDatum)source).IntegerValue());
                break;
            case ValueKind.BoxedByte:
                this.SetValue((long)((ByteBox)source).GetValue());
                break;
            // The double and decimal casts truncate toward zero, so 7.9 becomes 7 and -7.9 becomes
            // -7; a decimal outside the long range throws OverflowException.
            case ValueKind.Double:
                this.SetValue((long)((DoubleVariant)source).DoubleValue());
                break;
            case ValueKind.Decimal:
                this.SetValue((long)((DecimalVariant)source).DecimalValue());
                break;
            case ValueKind.Long:
                this.SetValue(((LongVariant)source).GetValue());
                break;
            case ValueKind.UnsignedLong:
                this.SetValue((long)((UnsignedLongValue)source).GetUnsignedValue());
                break;
            case ValueKind.Date:
                this.SetValue(Convert.ToInt64(((DateDatum)source).DateValue()));
                break;
            case ValueKind.DateTime:
                this.SetValue(Convert.ToInt64(((DateTimeVariant)source).DateTimeValue()));
                break;
            case ValueKind.IntPtr:
                this.SetValue((long)((IntPtrBox)source).GetValue());
                break;
            case ValueKind.UIntPtr:
                this.SetValue((long)(ulong)((UIntPtrBox)source).GetValue());
                break;
            case ValueKind.BoxedBool:
                this.SetValue((long)((BoolBox)source).GetValue());
                break;
            case ValueKind.Empty:
                this.SetValue((long)((EmptyBox)source).GetValue());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // The receiver itself is returned, not a copy.
        return this;
    }
}
