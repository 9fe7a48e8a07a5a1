using System;

internal static class Base85Decoder
{
    private static readonly uint[] Multipliers = { 52200625u, 614125u, 7225u, 85u, 1u };

    /// <summary>
    /// Decodes base-85 text: each group of five characters from '!' to 'u' becomes four big-endian
    /// bytes. Null throws, and an empty string gives an empty array.
    /// </summary>
    public static byte[] Decode(string text)
    {
        int count = 0;
        uint tuple = 0u;
        if (text == null)
        {
            throw new Exception();
        }
        // This is only a capacity hint; 10 characters reserve 8 bytes.
        System.IO.MemoryStream output = new System.IO.MemoryStream(text.Length * 4 / 5);
        try
        {
            for (int index = 0; index < text.Length; index++)
            {
                char current = text[index];
                // 'z' stands for four zero bytes only at the start of a group. Inside a group it
                // is out of range and throws.
                if (current == 'z' && count == 0)
                {
                    WriteTuple(output, tuple, 0);
                }
                else
                {
                    // Only digits 0 to 84 are allowed, so whitespace and line breaks are rejected.
                    if (current < '!' || current > 'u')
                    {
                        throw new Exception();
                    }
                    // checked makes a group whose value exceeds uint throw OverflowException
                    // instead of wrapping.
                    tuple = checked(tuple + (uint)(Multipliers[count] * (current - 33)));
                    count++;
                    if (count == 5)
                    {
                        WriteTuple(output, tuple, 0);
                        count = 0;
                        tuple = 0u;
                    }
                }
            }
            // A single leftover character cannot encode a whole byte.
            if (count == 1)
            {
                throw new Exception();
            }
            // A group of n characters is padded with digit 84 and yields n - 1 bytes; 3 characters
            // give 2 bytes.
            if (count > 1)
            {
                for (int padding = count; padding < 5; padding++)
                {
                    tuple = checked(tuple + 84u * Multipliers[padding]);
                }
                WriteTuple(output, tuple, 5 - count);
            }
            return output.ToArray();
        }
        finally
        {
            output.Dispose();
        }
    }

    /// <summary>
    /// Writes the high byte first and drops as many trailing bytes as padding says.
    /// </summary>
    private static void WriteTuple(System.IO.Stream output, uint tuple, int padding)
    {
        output.WriteByte((byte)(tuple >> 24));
        if (padding == 3)
        {
            return;
        }
        output.WriteByte((byte)((tuple >> 16) & 255u));
        if (padding == 2)
        {
            return;
        }
        output.WriteByte((byte)((tuple >> 8) & 255u));
        if (padding == 1)
        {
            return;
        }
        output.WriteByte((byte)(tuple & 255u));
    }
}
