/// <summary>
/// What kind of holder a ValueBase is.
/// </summary>
internal enum KindCode
{
    Pair
}
