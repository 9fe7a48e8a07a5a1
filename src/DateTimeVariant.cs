using System;

/// <summary>
/// Holds one date and time.
/// </summary>
internal sealed class DateTimeVariant : BoxedDatum<DateTime>
{
    public DateTime DateTimeValue()
    {
        return held;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.DateTime;
        }
    }
}
