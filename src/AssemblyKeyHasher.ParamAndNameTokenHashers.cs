using System.Runtime.CompilerServices;

internal static partial class AssemblyKeyHasher
{
    private sealed class ParamTokenHasher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeed()
        {
            // This seed is mixed into the key bytes, so any change along this chain changes every
            // masked result.
            return MixOps.MixThird(MixOps.MixSecond(GetTypeToken(typeof(ValueTokenHasher)), MixOps.MixThird(GetTypeToken(typeof(ParamTokenHasher)), GetTypeToken(typeof(ModuleTokenHasher)))), TypeTokenHasher.ComputeTokenSeed());
        }
    }

    private sealed class NameTokenHasher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeOffset()
        {
            // unchecked lets the additions and subtractions inside the mixers wrap even in a
            // checked build.
            return unchecked(MixOps.MixThird(MixOps.MixFirst(ValueTokenHasher.ComputeBias() ^ 527758446, GetTypeToken(typeof(FieldTokenHasher))), MixOps.MixSecond(GetTypeToken(typeof(ParamTokenHasher)) ^ GetTypeToken(typeof(TypeTokenHasher)), 1555901775)));
        }
    }
}
