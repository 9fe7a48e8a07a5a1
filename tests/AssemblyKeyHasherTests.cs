using System.Reflection;
using Xunit;

namespace Security.Tests
{
    public class AssemblyKeyHasherTests
    {
        [Fact]
        public void KeyIsKeptAndTheMaskUndoesItself()
        {
            long key = AssemblyKeyHasher.ComputeKey();
            // The key must be nonzero and identical on repeated calls.
            Assert.NotEqual(0L, key);
            Assert.Equal(key, AssemblyKeyHasher.ComputeKey());

            byte[] original = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 250, 251, 252, 253, 254, 255, 128 };
            byte[] data = (byte[])original.Clone();
            AssemblyKeyHasher.ApplyMask(data);
            // Masking must change the data, and masking twice must restore it, so the mask undoes
            // itself.
            Assert.NotEqual(original, data);
            AssemblyKeyHasher.ApplyMask(data);
            Assert.Equal(original, data);
        }

        [Fact]
        public void CallsThroughReflectionAreRefused()
        {
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
            MethodInfo computeKey = typeof(AssemblyKeyHasher).GetMethod("ComputeKey", flags);
            MethodInfo applyMask = typeof(AssemblyKeyHasher).GetMethod("ApplyMask", flags);
            byte[] data = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

            // When called through reflection, ComputeKey returns 0 and ApplyMask leaves the bytes
            // untouched.
            Assert.Equal(0L, computeKey.Invoke(null, null));
            applyMask.Invoke(null, new object[] { data });
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, data);
        }
    }
}
