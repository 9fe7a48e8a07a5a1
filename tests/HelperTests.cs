using System;
using System.Collections.Generic;
using Xunit;

namespace Security.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ArraysEqualComparesLengthsAndElements()
        {
            int[] array = { 1, 2, 3 };
            Assert.True(ArrayComparer.ArraysEqual(array, new[] { 1, 2, 3 }));
            Assert.True(ArrayComparer.ArraysEqual(array, array));
            // Two nulls count as equal; a single null never does.
            Assert.True(ArrayComparer.ArraysEqual(null, null));
            Assert.False(ArrayComparer.ArraysEqual(array, null));
            Assert.False(ArrayComparer.ArraysEqual(null, array));
            // Arrays of different lengths differ even when one is a prefix of the other.
            Assert.False(ArrayComparer.ArraysEqual(array, new[] { 1, 2 }));
            Assert.False(ArrayComparer.ArraysEqual(array, new[] { 1, 2, 4 }));
        }

        [Fact]
        public void OnlyGenericListsAreListTypes()
        {
            Assert.True(GenericTypeChecker.IsGenericOfListType(typeof(List<string>)));
            Assert.False(GenericTypeChecker.IsGenericOfListType(typeof(string)));
            // A generic type that is not a List returns false.
            Assert.False(GenericTypeChecker.IsGenericOfListType(typeof(Dictionary<int, int>)));
            // A null type is expected to throw NullReferenceException rather than return false.
            Assert.Throws<NullReferenceException>(() => GenericTypeChecker.IsGenericOfListType(null));
        }

        [Fact]
        public void MetricsHasChecksRejectNegatives()
        {
            Metrics metrics = new Metrics();
            metrics.Row(-1);
            // Zero counts as set; only negatives make the Has checks false.
            metrics.Padding(0);
            Assert.False(metrics.HasRow());
            Assert.True(metrics.HasPadding());
        }

        [Fact]
        public void ValueHolderIsAPair()
        {
            // A freshly created ValueHolder reports the Pair kind code.
            Assert.Equal(KindCode.Pair, new ValueHolder().KindCode());
        }
    }
}
