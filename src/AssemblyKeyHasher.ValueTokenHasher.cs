using System.Runtime.CompilerServices;

internal static partial class AssemblyKeyHasher
{
    private sealed class ValueTokenHasher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeBias()
        {
            // This calls FieldTokenHasher.ComputeChecksum, which ends the chain of hasher calls.
            return MixOps.MixFirst(GetTypeToken(typeof(NameTokenHasher)), GetTypeToken(typeof(FieldTokenHasher)) ^ MixOps.MixSecond(GetTypeToken(typeof(ValueTokenHasher)), MixOps.MixThird(GetTypeToken(typeof(TypeTokenHasher)), FieldTokenHasher.ComputeChecksum())));
        }
    }
}
