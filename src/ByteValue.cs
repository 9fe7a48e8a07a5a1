/*
 * ByteValue is a Datum holding one byte and reporting ValueKind.Byte. A value arrives through
 * SetByte directly, through the Value setter from an arbitrary object, or through CopyFrom from
 * another Datum, chosen by that Datum's Kind. Casts to byte in the default unchecked context keep
 * the low eight bits, so int 300 becomes 44, while paths through Convert.ToByte throw
 * OverflowException on out-of-range input instead. Clone and CopyFrom both carry the tag across
 * along with the value.
 */
using System;

sealed class ByteValue : Datum {
    byte byteValue;
    public byte GetByte() {
        return byteValue;
    }
    public void SetByte(byte value) {
        byteValue = value;
    }
    public override Datum Clone() {
        var v = new ByteValue();
        v.SetByte(byteValue);
        // The tag is copied too, so the clone matches the original on both value and tag.
        v.Tag(Tag());
        return v;
    }

    public override object Value {
        get {
            return GetByte();
        }
        set {
            // Each type is unboxed to its exact type before narrowing, because unboxing a boxed
            // int straight to byte would throw InvalidCastException.
            if (value is short) {
                SetByte((byte)(short)value);
            }
            else if (value is int) {
                SetByte((byte)(int)value);
            }
            else if (value is long) {
                SetByte((byte)(long)value);
            }
            else if (value is ushort) {
                SetByte((byte)(ushort)value);
            }
            else if (value is uint) {
                SetByte((byte)(uint)value);
            }
            else if (value is ulong) {
                SetByte((byte)(ulong)value);
            }
            else if (value is float) {
                // Floating values truncate toward zero, so 3.9f becomes 3.
                SetByte((byte)(float)value);
            }
            else if (value is double) {
                SetByte((byte)(double)value);
            }
            else {
                // Everything else, including byte, decimal, bool and strings, goes through
                // Convert.ToByte, which returns 0 for null, throws OverflowException when out of
                // range and FormatException for unparsable strings.
                SetByte(Convert.ToByte(value));
            }
        }
    }

    public override ValueKind Kind {
        get {
            return ValueKind.Byte;
        }
    }

    public override Datum CopyFrom(Datum other) {
        // The tag is copied before the switch, so it has already changed even if an unsupported
        // kind then throws.
        Tag(other.Tag());
        switch (other.Kind) {
            case ValueKind.Bool:
                // Convert.ToByte gives 1 for true and 0 for false.
                SetByte(Convert.ToByte(((BoolVariant)other).BoolValue()));
                break;
            case ValueKind.Byte:
                SetByte(((ByteValue)other).GetByte());
                break;
            case ValueKind.Short:
                SetByte((byte)((ShortVariant)other).ShortValue());
                break;
            case ValueKind.Integer:
                // Unchecked narrowing keeps the low eight bits, so 258 gives 2 and -1 gives 255.
                SetByte((byte)((IntegerDatum)other).IntegerValue());
                break;
            case ValueKind.Long:
                SetByte((byte)((LongVariant)other).GetValue());
                break;
            case ValueKind.BoxedByte:
                SetByte((byte)((ByteBox)other).GetValue());
                break;
            case ValueKind.Date:
                SetByte(Convert.ToByte(((DateDatum)other).DateValue()));
                break;
            case ValueKind.Empty:
                SetByte((byte)((EmptyBox)other).GetValue());
                break;
            case ValueKind.BoxedBool:
                SetByte((byte)((BoolBox)other).GetValue());
                break;
            case ValueKind.IntPtr:
                SetByte((byte)(int)((IntPtrBox)other).GetValue());
                break;
            case ValueKind.UIntPtr:
                SetByte((byte)(uint)((UIntPtrBox)other).GetValue());
                break;
            case ValueKind.Double:
                SetByte((byte)((DoubleVariant)other).DoubleValue());
                break;
            case ValueKind.Decimal:
                SetByte((byte)((DecimalVariant)other).DecimalValue());
                break;
            case ValueKind.UnsignedLong:
                SetByte((byte)((UnsignedLongValue)other).GetUnsignedValue());
                break;
            case ValueKind.DateTime:
                SetByte(Convert.ToByte(((DateTimeVariant)other).DateTimeValue()));
                break;

            default:
                // Any kind without a case above ends here with ArgumentOutOfRangeException.
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
