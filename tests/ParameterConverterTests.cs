/*
 * Checks big-endian reads at a byte offset and the matching writes.
 */
using EXBINEditor;
using Xunit;

namespace EXBINEditor.Tests
{
    public class ParameterConverterTests
    {
        [Fact]
        public void ReadsAndWritesBigEndian()
        {
            var buffer = new byte[] { 0xEE, 0x00, 0x00, 0x03, 0xF2, 0x3F, 0xC0, 0x00, 0x00 };
            // The bytes 00 00 03 F2 from offset 1 read as 0x3F2 = 1010. The bytes 3F C0 00 00 are
            // the IEEE 754 pattern of 1.5.
            Assert.Equal(1010u, ParameterConverter.GetUInt(buffer, 1));
            Assert.Equal((ushort)0x03F2, ParameterConverter.GetUShort(buffer, 3));
            Assert.Equal(1.5f, ParameterConverter.GetFloat(buffer, 5));

            Assert.Equal(new byte[] { 0x00, 0x00, 0x03, 0xF2 }, ParameterConverter.GetBytes(1010));
            Assert.Equal(new byte[] { 0x03, 0xF2 }, ParameterConverter.GetBytes((ushort)1010));
            Assert.Equal(new byte[] { 0x3F, 0xC0, 0x00, 0x00 }, ParameterConverter.GetBytes(1.5f));
        }
    }
}
