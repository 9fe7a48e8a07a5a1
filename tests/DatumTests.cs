using System;
using Xunit;

namespace Security.Tests
{
    public class DatumTests
    {
        [Fact]
        public void NumberKindsSetCloneAndCopyFromAnotherKind()
        {
            Datum[] values = { new ByteValue(), new ShortVariant(), new IntegerDatum(), new LongVariant(), new UnsignedLongValue() };
            // Value reads back in each class's own type, so the expected values are typed to
            // match.
            object[] sevens = { (byte)7, (short)7, 7, 7L, 7UL };
            object[] fives = { (byte)5, (short)5, 5, 5L, 5UL };
            for (int index = 0; index < values.Length; index++)
            {
                Datum value = values[index];
                // Assigning a string makes the setter parse it.
                value.Value = "7";
                value.Tag(3);
                Assert.Equal(sevens[index], value.Value);

                Datum clone = value.Clone();
                value.Value = "8";
                // The clone keeps 7 after the original is set to 8.
                Assert.Equal(sevens[index], clone.Value);
                Assert.Equal(3, clone.Tag());
                Assert.Equal(value.Kind, clone.Kind);

                // Each kind copies from the next one in the list, so each takes another case.
                Datum source = values[(index + 1) % values.Length].Clone();
                source.Value = 5;
                source.Tag(2);
                Assert.Same(value, value.CopyFrom(source));
                Assert.Equal(fives[index], value.Value);
                Assert.Equal(2, value.Tag());
            }
        }

        [Fact]
        public void CastsNarrowAndWrapWhileConvertChecksTheRange()
        {
            ByteValue byteValue = new ByteValue();
            byteValue.Value = 300;
            // An int is narrowed by a wrapping cast, 300 - 256 = 44, while a decimal is
            // range-checked and throws.
            Assert.Equal((byte)44, byteValue.Value);
            Assert.Throws<OverflowException>(() => byteValue.Value = 300m);

            ShortVariant shortValue = new ShortVariant();
            shortValue.Value = 70000;
            // 70000 - 65536 = 4464.
            Assert.Equal((short)4464, shortValue.Value);

            LongVariant longValue = new LongVariant();
            longValue.Value = ulong.MaxValue;
            // ulong.MaxValue read as a long is -1, and null sets 0.
            Assert.Equal(-1L, longValue.Value);
            longValue.Value = null;
            Assert.Equal(0L, longValue.Value);

            UnsignedLongValue unsignedValue = new UnsignedLongValue();
            unsignedValue.Value = -1;
            // -1 wraps to ulong.MaxValue.
            Assert.Equal(ulong.MaxValue, unsignedValue.Value);

            IntegerDatum integerValue = new IntegerDatum();
            integerValue.Value = -2.9;
            Assert.Equal(-2, integerValue.Value);
            // Copying a long narrows it the same way as setting one.
            longValue.Value = 4294967301L;
            // 4294967301 - 4294967296 = 5.
            Assert.Equal(5, integerValue.CopyFrom(longValue).Value);
        }

        [Fact]
        public void CopyFromTakesTheTagBeforeAFailingCase()
        {
            ShortVariant target = new ShortVariant();
            target.Value = 4;
            Datum source = new SealedValue();
            source.Tag(6);

            // SealedValue reports the Empty kind but is no EmptyBox, so the case's cast fails.
            Assert.Throws<InvalidCastException>(() => target.CopyFrom(source));
            // The tag changed even though the copy threw, and the value kept 4.
            Assert.Equal(6, target.Tag());
            Assert.Equal((short)4, target.Value);
        }

        [Fact]
        public void PointerKindsCopyToAndFromOtherKinds()
        {
            UIntPtrBox unsignedPointer = new UIntPtrBox();
            unsignedPointer.Value = new UIntPtr(9);
            // A UIntPtr source copies into both short and double.
            Assert.Equal((short)9, new ShortVariant().CopyFrom(unsignedPointer).Value);
            Assert.Equal(9.0, new DoubleVariant().CopyFrom(unsignedPointer).Value);

            LongVariant number = new LongVariant();
            number.Value = 12L;
            Assert.Equal(new IntPtr(12), new IntPtrBox().CopyFrom(number).Value);
            Assert.Equal(new UIntPtr(12), unsignedPointer.CopyFrom(number).Value);
        }

        [Fact]
        public void ReadOnlyValueRefusesBothGetAndSet()
        {
            Datum value = new SealedValue();

            Assert.True(value.IsReadOnly);
            // Both reading and writing Value throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => value.Value);
            Assert.Throws<InvalidOperationException>(() => value.Value = 1);
        }

        /// <summary>
        /// The program has no ReadOnlyValue of its own; this is the least one that can be made.
        /// </summary>
        private sealed class SealedValue : ReadOnlyValue
        {
            public override ValueKind Kind => ValueKind.Empty;

            public override Datum Clone() => this;

            public override Datum CopyFrom(Datum other) => this;
        }
    }
}
