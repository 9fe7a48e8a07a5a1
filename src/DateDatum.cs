using System;

/// <summary>
/// Holds one date.
/// </summary>
internal sealed class DateDatum : BoxedDatum<DateTime>
{
    /// <summary>
    /// The returned date is handed to Convert.ToInt32 by IntegerDatum.CopyFrom.
    /// </summary>
    public DateTime DateValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            // IntegerDatum.CopyFrom picks its cast by this kind, so it must match the class.
            return ValueKind.Date;
        }
    }
}
