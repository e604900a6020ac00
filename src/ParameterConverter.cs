/*
 * Reads and writes big-endian numbers in byte buffers and holds the text encoding used for node
 * names. On a little-endian machine, readers copy the value's bytes, reverse them and convert from
 * index 0, while writers reverse the output of BitConverter, so each GetBytes overload round-trips
 * with its matching reader.
 */
using System;
using System.Linq;
using System.Text;

namespace EXBINEditor
{
    // ParameterConverter deals with converting byte values, namely endianness.
    public static class ParameterConverter
    {
        // For values that are stored backwards, like EXBIN.
        private static byte[] ToBigEndian(byte[] buffer, int index, int size)
        {
            // Skip and Take copy the slice, so the caller's buffer is never reversed in place; a
            // slice that runs past the end is too short, and the conversion then throws.
            return buffer.Skip(index).Take(size).Reverse().ToArray();
        }

        public static float GetFloat(byte[] buffer, int index)
        {
            // The byte array is handled backwards
            if (!BitConverter.IsLittleEndian)
                return BitConverter.ToSingle(buffer, index);
            return BitConverter.ToSingle(ToBigEndian(buffer, index, 4), 0);
        }

        public static ushort GetUShort(byte[] buffer, int index)
        {
            // The byte array is handled backwards
            if (!BitConverter.IsLittleEndian)
                return BitConverter.ToUInt16(buffer, index);
            return BitConverter.ToUInt16(ToBigEndian(buffer, index, 2), 0);
        }

        public static uint GetUInt(byte[] buffer, int index)
        {
            // The byte array is handled backwards
            if (!BitConverter.IsLittleEndian)
                return BitConverter.ToUInt32(buffer, index);
            // For example, bytes 00 00 03 F2 reverse to F2 03 00 00 and read as 1010.
            return BitConverter.ToUInt32(ToBigEndian(buffer, index, 4), 0);
        }

        private static byte[] Normalize(byte[] value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return value.Reverse().ToArray();
        }

        public static byte[] GetBytes(ushort value)
        {
            return Normalize(BitConverter.GetBytes(value));
        }

        public static byte[] GetBytes(int value)
        {
            return Normalize(BitConverter.GetBytes(value));
        }

        public static byte[] GetBytes(float value)
        {
            return Normalize(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// Code page 932 with exception fallbacks makes unmappable names throw rather than being
        /// silently replaced.
        /// </summary>
        public static readonly Encoding JPN_ENCODING = Encoding.GetEncoding(932,
                                new EncoderExceptionFallback(), new DecoderExceptionFallback());
    }
}
