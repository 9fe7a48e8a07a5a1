/// <summary>
/// One entry of EntryCatalog. The interpreter creates and fills it; no member is used in this
/// source.
/// </summary>
internal sealed class EntryRecord
{
}
