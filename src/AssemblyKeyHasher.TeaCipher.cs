using System.Reflection;
using System.Runtime.CompilerServices;

internal static partial class AssemblyKeyHasher
{
    /// <summary>
    /// A 64-bit block cipher with 32 TEA-style rounds and a fixed four-word key. It stores one
    /// enciphered block in two halves.
    /// </summary>
    private sealed class TeaCipher
    {
        private int left;
        private int right;

        internal TeaCipher()
        {
            CipherBlock(0L);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long DecipherBlock()
        {
            if (Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly)
            {
                // Refused callers get a fixed nonzero value instead of the stored block.
                return 2918384L;
            }
            if (!IsCallerVerified())
            {
                return 2918384L;
            }
            int[] keys = new int[4];
            // These must equal CipherBlock's key words by index; the assignment order does not
            // matter.
            keys[3] = 880301732;
            keys[1] = 883473968;
            keys[2] = -1891306066;
            keys[0] = -431060661;
            int first = left;
            int second = right;
            int delta = unchecked((int)0x9E3779B9);
            // This is delta × 32 truncated to 32 bits (0x9E3779B9 × 32 = 0xC6EF3720 mod 2^32), the
            // sum after 32 enciphering rounds.
            int sum = unchecked((int)0xC6EF3720);
            for (int round = 0; round != 32; round++)
            {
                // This undoes CipherBlock's rounds in reverse. Shifts, key indices and the order
                // of the two updates must mirror it exactly.
                second -= ((((first << 4) ^ (first >> 5)) + first) ^ (sum + keys[(sum >> 11) & 3]));
                sum -= delta;
                first -= ((((second << 4) ^ (second >> 5)) + second) ^ (sum + keys[sum & 3]));
            }
            for (int index = 0; index != 4; index++)
            {
                keys[index] = 0;
            }
            // The second word is the high half and the first the low half, matching how
            // CipherBlock splits its input.
            ulong block = (ulong)second << 32;
            block |= (uint)first;
            return (long)block;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CipherBlock(long block)
        {
            if (Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly)
            {
                return;
            }
            if (!IsCallerVerified())
            {
                return;
            }
            int[] keys = new int[4];
            keys[1] = 883473968;
            keys[0] = -431060661;
            keys[2] = -1891306066;
            keys[3] = 880301732;
            int delta = unchecked((int)0x9E3779B9);
            int first = (int)block;
            int second = (int)(block >> 32);
            int sum = 0;
            for (int round = 0; round != 32; round++)
            {
                first += ((((second << 4) ^ (second >> 5)) + second) ^ (sum + keys[sum & 3]));
                sum += delta;
                second += ((((first << 4) ^ (first >> 5)) + first) ^ (sum + keys[(sum >> 11) & 3]));
            }
            for (int index = 0; index != 4; index++)
            {
                keys[index] = 0;
            }
            left = first;
            right = second;
        }
    }
}
