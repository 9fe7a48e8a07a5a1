/// <summary>
/// The kind of value a Datum holds; each kind has one Datum class.
/// </summary>
internal enum ValueKind
{
    Bool,
    Byte,
    BoxedByte,
    Short,
    BoxedBool,
    Integer,
    Long,
    UnsignedLong,
    Empty,
    Double,
    Decimal,
    Date,
    DateTime,
    IntPtr,
    UIntPtr
}
