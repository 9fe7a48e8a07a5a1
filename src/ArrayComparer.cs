internal static class ArrayComparer
{
    public static bool ArraysEqual(int[] first, int[] second)
    {
        // Reference equality also covers both arrays being null.
        if (first == second)
        {
            return true;
        }
        if (first == null || second == null)
        {
            return false;
        }
        if (first.Length != second.Length)
        {
            return false;
        }
        // The lengths are known to be equal here, so indexing the second array stays in range.
        for (int index = 0; index < first.Length; index++)
        {
            if (first[index] != second[index])
            {
                return false;
            }
        }
        return true;
    }
}
