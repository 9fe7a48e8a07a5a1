using System.Runtime.CompilerServices;

internal static partial class AssemblyKeyHasher
{
    private sealed class ModuleTokenHasher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeHash()
        {
            // Argument order matters, because MixSecond and MixThird are not symmetric.
            return MixOps.MixSecond(MixOps.MixSecond(NameTokenHasher.ComputeOffset(), MixOps.MixFirst(GetTypeToken(typeof(ModuleTokenHasher)), ValueTokenHasher.ComputeBias())), GetTypeToken(typeof(TypeTokenHasher)));
        }
    }

    private sealed class FieldTokenHasher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeChecksum()
        {
            // This method uses only type tokens and calls no other hasher, so the chain of hashers
            // ends here. Calling back into any hasher in that chain would recurse without end.
            return MixOps.MixThird(GetTypeToken(typeof(FieldTokenHasher)), MixOps.MixFirst(GetTypeToken(typeof(ParamTokenHasher)), MixOps.MixSecond(GetTypeToken(typeof(ValueTokenHasher)), MixOps.MixThird(GetTypeToken(typeof(NameTokenHasher)), MixOps.MixFirst(GetTypeToken(typeof(ModuleTokenHasher)), GetTypeToken(typeof(TypeTokenHasher)))))));
        }
    }
}
