using System;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Expected bytes were worked out with python3's base64.a85decode.
    /// </summary>
    public class Base85DecoderTests
    {
        [Fact]
        public void DecodesBase85Text()
        {
            Assert.Equal(new byte[] { 75, 101, 121, 0, 1, 254, 112, 108, 97, 105, 110 }, Base85Decoder.Decode("94`AK!WI%S@;0T"));
        }

        [Fact]
        public void ZeroGroupsAndShortLastGroups()
        {
            // 'z' stands for four zero bytes, and a last group of n characters yields n-1 bytes.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 65, 66 }, Base85Decoder.Decode("z5sb"));
            Assert.Equal(new byte[] { 65 }, Base85Decoder.Decode("5l"));
            Assert.Equal(new byte[] { 65, 66, 67 }, Base85Decoder.Decode("5sdp"));
            Assert.Empty(Base85Decoder.Decode(""));
        }

        [Fact]
        public void RejectsWhatIsNotBase85()
        {
            // 'z' inside a group, a lone leftover character, a space, and null all fail; "uuuuu"
            // exceeds 32 bits and overflows.
            Assert.ThrowsAny<Exception>(() => Base85Decoder.Decode("5z"));
            Assert.ThrowsAny<Exception>(() => Base85Decoder.Decode("5sdp55"));
            Assert.ThrowsAny<Exception>(() => Base85Decoder.Decode("5s b"));
            Assert.ThrowsAny<Exception>(() => Base85Decoder.Decode(null));
            Assert.Throws<OverflowException>(() => Base85Decoder.Decode("uuuuu"));
        }
    }
}
