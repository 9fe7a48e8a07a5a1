/*
 * UnsignedLongValue is the ulong counterpart of ByteValue: a Datum of kind UnsignedLong that takes
 * values through SetUnsignedValue, the Value setter or CopyFrom, and copies its tag on Clone and
 * CopyFrom. Signed sources are cast unchecked, so negative numbers wrap around, with -1 becoming
 * 18446744073709551615, while the Convert.ToUInt64 paths throw OverflowException for negative
 * input instead.
 */
using System;

sealed class UnsignedLongValue : Datum {
    ulong unsignedValue;
    public ulong GetUnsignedValue() {
        return unsignedValue;
    }

    public void SetUnsignedValue(ulong value) {
        unsignedValue = value;
    }

    public override object Value {
        get {
            return GetUnsignedValue();
        }
        set {
            // Only signed integral and floating types are unboxed here; byte, ushort, uint and
            // ulong fall through to Convert.ToUInt64, which accepts them because they cannot be
            // negative.
            if (value is short) {
                SetUnsignedValue((ulong)(short)value);
            }
            else if (value is int) {
                SetUnsignedValue((ulong)(int)value);
            }
            else if (value is long) {
                SetUnsignedValue((ulong)(long)value);
            }
            else if (value is float) {
                // Floating values truncate toward zero, so 2.7f gives 2.
                SetUnsignedValue((ulong)(float)value);
            }
            else if (value is double) {
                SetUnsignedValue((ulong)(double)value);
            }
            else {
                // Convert.ToUInt64 returns 0 for null and throws OverflowException for a negative
                // decimal.
                SetUnsignedValue(Convert.ToUInt64(value));
            }
        }
    }

    public override Datum Clone() {
        var v = new UnsignedLongValue();
        v.SetUnsignedValue(unsignedValue);
        v.Tag(Tag());
        return v;
    }

    public override ValueKind Kind {
        get {
            return ValueKind.UnsignedLong;
        }
    }

    public override Datum CopyFrom(Datum other) {
        // The tag changes even when the switch then throws for an unsupported kind.
        Tag(other.Tag());
        switch (other.Kind) {
            case ValueKind.Bool:
                // Convert.ToByte maps true to 1 and false to 0, which then widens to ulong.
                SetUnsignedValue(Convert.ToByte(((BoolVariant)other).BoolValue()));
                break;
            case ValueKind.Byte:
                SetUnsignedValue(((ByteValue)other).GetByte());
                break;
            case ValueKind.Short:
                SetUnsignedValue((ulong)((ShortVariant)other).ShortValue());
                break;
            case ValueKind.Integer:
                // Under unchecked conversion an integer of -2 becomes 18446744073709551614.
                SetUnsignedValue((ulong)((IntegerDatum)other).IntegerValue());
                break;
            case ValueKind.BoxedByte:
                SetUnsignedValue((ulong)((ByteBox)other).GetValue());
                break;
            case ValueKind.Double:
                SetUnsignedValue((ulong)((DoubleVariant)other).DoubleValue());
                break;
            case ValueKind.Decimal:
                SetUnsignedValue((ulong)((DecimalVariant)other).DecimalValue());
                break;
            case ValueKind.Long:
                SetUnsignedValue((ulong)((LongVariant)other).GetValue());
                break;
            case ValueKind.UnsignedLong:
                SetUnsignedValue(((UnsignedLongValue)other).GetUnsignedValue());
                break;
            case ValueKind.Date:
                SetUnsignedValue(Convert.ToUInt64(((DateDatum)other).DateValue()));
                break;
            case ValueKind.DateTime:
                SetUnsignedValue(Convert.ToUInt64(((DateTimeVariant)other).DateTimeValue()));
                break;
            case ValueKind.IntPtr:
                // The pointer value is first converted to long, so a negative pointer wraps the
                // same way as the Long case.
                SetUnsignedValue((ulong)(long)((IntPtrBox)other).GetValue());
                break;
            case ValueKind.UIntPtr:
                SetUnsignedValue((ulong)((UIntPtrBox)other).GetValue());
                break;
            case ValueKind.BoxedBool:
                SetUnsignedValue((ulong)((BoolBox)other).GetValue());
                break;
            case ValueKind.Empty:
                SetUnsignedValue((ulong)((EmptyBox)other).GetValue());
                break;

            default:
                // Unlisted kinds throw; this switch accepts the same fifteen kinds as
                // ByteValue.CopyFrom.
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
