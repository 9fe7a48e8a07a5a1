/// <summary>
/// Base of values that report what kind of holder they are.
/// </summary>
internal abstract class ValueBase
{
    public abstract global::KindCode KindCode();
}
