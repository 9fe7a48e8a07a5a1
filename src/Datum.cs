/// <summary>
/// Base of the interpreter's values: one boxed value, its kind, and a tag that clones and copies
/// carry along.
/// </summary>
internal abstract class Datum
{
    private int tag;

    public abstract object Value { get; set; }

    public abstract ValueKind Kind { get; }

    /// <summary>
    /// True where Value can be neither read nor written.
    /// </summary>
    public virtual bool IsReadOnly
    {
        get
        {
            return false;
        }
    }

    public int Tag()
    {
        return tag;
    }

    public void Tag(int newTag)
    {
        tag = newTag;
    }

    /// <summary>
    /// Returns an independent instance with the same value and tag.
    /// </summary>
    public abstract Datum Clone();

    /// <summary>
    /// Takes over the tag and the value of another kind, and returns this instance.
    /// </summary>
    public abstract Datum CopyFrom(Datum other);
}
