using System;
using System.Runtime.CompilerServices;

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

    [SpecialName]
    public override object GetBoxedValue()
    {
        return this.GetValue();
    }

    [SpecialName]
    public override void SetBoxedValue(object obj)
    {
        // The cast avoids Convert.ToInt64, which throws above long.MaxValue. Unchecked, it wraps
        // instead: 18446744073709551615 becomes -1.
        if (obj is ulong)
        {
            this.SetValue((long)((ulong)obj));
            return;
        }
        // The cast truncates toward zero (2.7 gives 2, -2.7 gives -2), whereas Convert.ToInt64
        // would round. NaN or out-of-range input gives an unspecified value, not an exception.
        if (obj is float)
        {
            this.SetValue((long)((float)obj));
            return;
        }
        if (obj is double)
        {
            this.SetValue((long)((double)obj));
            return;
        }
        // null gives 0, strings parse with the current culture, and a non-IConvertible throws
        // InvalidCastException.
        this.SetValue(Convert.ToInt64(obj));
    }

    public override Datum Clone()
    {
        LongVariant copy = new LongVariant();
        copy.SetValue(this.value);
        copy.fc(this.fc());
        return copy;
    }

    [SpecialName]
    public override ValueKind GetKind()
    {
        return ValueKind.Int64;
    }

    public override Datum AssignFrom(Datum source)
    {
        // fc is copied before the switch, so if the switch throws, fc has changed but the value
        // has not.
        this.fc(source.fc());
        // Each case casts source to its kind's type; a kind that disagrees with the runtime type
        // throws InvalidCastException.
        switch (source.GetKind())
        {
            case ValueKind.Boolean:
                this.SetValue((long)Convert.ToByte(((BoolVariant)source).wu()));
                break;
            case ValueKind.Byte:
                this.SetValue((long)((ByteValue)source).GetByte());
                break;
            case ValueKind.Int16:
                this.SetValue((long)((ShortVariant)source).ShortValue());
                break;
            case ValueKind.Int32:
                this.SetValue((long)((IntegerDatum)source).Value());
                break;
            case ValueKind.Single:
                this.SetValue((long)((ByteBox)source).zd());
                break;
            case ValueKind.Double:
                this.SetValue((long)((DoubleVariant)source).aie());
                break;
            case ValueKind.Decimal:
                this.SetValue((long)((DecimalVariant)source).alq());
                break;
            case ValueKind.Int64:
                this.SetValue(((LongVariant)source).GetValue());
                break;
            case ValueKind.UInt64:
                this.SetValue((long)((UnsignedLongValue)source).GetUnsignedValue());
                break;
            case ValueKind.Date:
                this.SetValue(Convert.ToInt64(((DateDatum)source).zb()));
                break;
            case ValueKind.DateTime:
                this.SetValue(Convert.ToInt64(((DateTimeVariant)source).alt()));
                break;
            case ValueKind.IntPtr:
                this.SetValue((long)((IntPtrBox)source).wz());
                break;
            case ValueKind.UIntPtr:
                // Going through ulong makes values above long.MaxValue wrap to negative.
                this.SetValue((long)(ulong)((UIntPtrBox)source).afp());
                break;
            case ValueKind.UInt16:
                this.SetValue((long)((BoolBox)source).alo());
                break;
            case ValueKind.SByte:
                this.SetValue((long)((EmptyBox)source).aic());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
