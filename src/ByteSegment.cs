using System.ComponentModel;
using System.Drawing.Design;

namespace EXBINEditor
{
    [TypeConverter(typeof(ByteSegmentConverter))]
    public class ByteSegment
    {
        public System.ArraySegment<byte> value;

        public ByteSegment(System.ArraySegment<byte> _value) { value = _value; }

        /// <summary>
        /// Shows the type name "Byte[]" instead of the byte contents.
        /// </summary>
        public override string ToString()
        {
            return typeof(byte[]).Name;
        }

    }
};
