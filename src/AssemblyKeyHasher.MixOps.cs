internal static partial class AssemblyKeyHasher
{
    /// <summary>
    /// All arithmetic is unchecked int and wraps. Any change here alters the derived key.
    /// </summary>
    private static class MixOps
    {
        internal static int MixFirst(int first, int second)
        {
            return first ^ (second + 1088221921);
        }

        internal static int MixSecond(int first, int second)
        {
            return (first + 641892330) ^ (second + 418641925);
        }

        internal static int MixThird(int first, int second)
        {
            // This is not symmetric; swapping the arguments gives a different result.
            return first ^ ((second - 165499718) ^ (first - second));
        }
    }
}
