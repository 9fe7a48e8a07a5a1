using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

internal static partial class AssemblyKeyHasher
{
    /// <summary>
    /// The cipher keeps the key enciphered between calls. Its constructor enciphers zero, so the
    /// first decipher yields zero, which reads as "no key yet".
    /// </summary>
    private static TeaCipher cipher = new TeaCipher();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long ComputeKey()
    {
        // Callers from another assembly, or failing the stack check, get zero instead of the key.
        if (Assembly.GetCallingAssembly() != typeof(AssemblyKeyHasher).Assembly || !IsCallerVerified())
        {
            return 0L;
        }
        TeaCipher cipherLock = cipher;
        // The lock keeps the read, compute and store as one step, so the cipher's two halves are
        // never read while half-written.
        Monitor.Enter(cipherLock);
        try
        {
            long key = cipher.DecipherBlock();
            // A nonzero value is the stored key. A computed key of exactly zero would look
            // unstored and be recomputed on every call.
            if (key != 0L)
            {
                return key;
            }
            Assembly assembly = Assembly.GetExecutingAssembly();
            List<byte> data = new List<byte>();
            AssemblyName name;
            try
            {
                name = assembly.GetName();
            }
            catch
            {
                name = new AssemblyName(assembly.FullName);
            }
            byte[] token = name.GetPublicKeyToken();
            // An empty token is treated like a missing one; neither adds bytes.
            if (token != null && token.Length == 0)
            {
                token = null;
            }
            if (token != null)
            {
                data.AddRange(token);
            }
            data.AddRange(System.Text.Encoding.Unicode.GetBytes(name.Name));
            int typeToken = GetTypeToken(typeof(AssemblyKeyHasher));
            int seed = ParamTokenHasher.ComputeSeed();
            // Token and seed bytes are interleaved in the order bits 0, 16, 8, 24. Reordering
            // these lines changes the key.
            data.Add((byte)typeToken);
            data.Add((byte)seed);
            data.Add((byte)(typeToken >> 16));
            data.Add((byte)(seed >> 16));
            data.Add((byte)(typeToken >> 8));
            data.Add((byte)(seed >> 8));
            data.Add((byte)(typeToken >> 24));
            data.Add((byte)(seed >> 24));
            int count = data.Count;
            ulong hash = 0UL;
            for (int index = 0; index != count; index++)
            {
                hash += data[index];
                hash += hash << 20;
                hash ^= hash >> 12;
                // Each input byte is cleared from the list once it has been mixed in.
                data[index] = 0;
            }
            // The final mixing spreads the last bytes over all 64 bits; ulong arithmetic wraps
            // silently.
            hash += hash << 6;
            hash ^= hash >> 22;
            hash += hash << 30;
            key = (long)hash;
            // This constant is part of the key, so changing it changes every masked byte.
            key ^= 7755616518671218166L;
            cipher.CipherBlock(key);
            return key;
        }
        finally
        {
            Monitor.Exit(cipherLock);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ApplyMask(byte[] data)
    {
        if (Assembly.GetCallingAssembly() != typeof(AssemblyKeyHasher).Assembly || !IsCallerVerified())
        {
            return;
        }
        // Null data throws NullReferenceException, but only after the key has been computed.
        long key = ComputeKey();
        byte[] mask = new byte[8];
        // Mask bytes come from the key in a fixed, non-sequential byte order; both directions must
        // use the same order.
        mask[0] = (byte)key;
        mask[1] = (byte)(key >> 40);
        mask[2] = (byte)(key >> 56);
        mask[3] = (byte)(key >> 48);
        mask[4] = (byte)(key >> 32);
        mask[5] = (byte)(key >> 24);
        mask[6] = (byte)(key >> 16);
        mask[7] = (byte)(key >> 8);
        int length = data.Length;
        for (int index = 0; index != length; index++)
        {
            // The mask byte plus the index is truncated to a byte. For example, index 9 uses
            // mask[1] + 9. Applying the mask twice restores the data.
            data[index] ^= (byte)(mask[index & 7] + index);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsCallerVerified()
    {
        if (!IsCallerInAssembly())
        {
            return false;
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsCallerInAssembly()
    {
        System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace();
        // Frame 0 is this method, 1 is IsCallerVerified, 2 is the guarded method and 3 is its
        // caller. NoInlining on each keeps this depth fixed.
        System.Diagnostics.StackFrame frame = trace.GetFrame(3);
        MethodBase method = frame == null ? null : frame.GetMethod();
        Type declaringType = method == null ? null : method.DeclaringType;
        // Frames declared by RuntimeMethodHandle come from reflection invocation, so such calls
        // are refused.
        if (declaringType == typeof(RuntimeMethodHandle))
        {
            return false;
        }
        if (declaringType == null)
        {
            return false;
        }
        if (declaringType.Assembly != typeof(AssemblyKeyHasher).Assembly)
        {
            return false;
        }
        return true;
    }

    private static int GetTypeToken(Type type)
    {
        return type.MetadataToken;
    }

    private sealed class TypeTokenHasher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeTokenSeed()
        {
            // The result depends on the metadata tokens of the nested types. Adding, removing or
            // reordering them changes the seed and so the key.
            return MixOps.MixFirst(GetTypeToken(typeof(TypeTokenHasher)), MixOps.MixThird(MixOps.MixSecond(GetTypeToken(typeof(ModuleTokenHasher)), GetTypeToken(typeof(ParamTokenHasher))), MixOps.MixThird(GetTypeToken(typeof(NameTokenHasher)) ^ 1404036531, ModuleTokenHasher.ComputeHash())));
        }
    }
}
