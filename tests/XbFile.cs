using System.Collections.Generic;
using System.Linq;
using EXBINEditor;
using Xunit;

// NodeEXBIN.topLvlBuffer is static: tests that open files must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EXBINEditor.Tests
{
    // Builds .xb bytes in the layout DatabaseEXBIN reads (../shared/NOTES.md).
    static class XbFile
    {
        public const int NameLen = 16;

        // Each node: name, level, offset, size, entryCount; the first is the root.
        public static byte[] Build(int type, byte[] topData, params (string name, ushort level, int offset, int size, int count)[] nodes)
        {
            var file = new List<byte>();
            file.AddRange(Words(1010, type, topData.Length + 16, -1));
            file.AddRange(topData);
            file.AddRange(Words(1, NameLen, nodes.Length, -1));
            foreach (var n in nodes)
            {
                var name = new byte[NameLen];
                ParameterConverter.JPN_ENCODING.GetBytes(n.name).CopyTo(name, 0);
                file.AddRange(name);
                file.AddRange(ParameterConverter.GetBytes(n.level));
                file.AddRange(new byte[] { 0xFF, 0xFF });
                file.AddRange(Words(n.offset, n.size, n.count));
            }
            return file.ToArray();
        }

        // A root "データ" of two 32-byte entries; Stats (two 8-byte entries) holds Slot (two 2-byte
        // entries at 4); Items (three 4-byte entries at 16) follows at level 2. Byte i holds i.
        public static byte[] Sample(int type = 1000)
        {
            return Build(type, Enumerable.Range(0, 64).Select(i => (byte)i).ToArray(),
                ("データ", 1, 0, 32, 2), ("Stats", 2, 0, 8, 2), ("Slot", 3, 4, 2, 2), ("Items", 2, 16, 4, 3));
        }

        static IEnumerable<byte> Words(params int[] values)
        {
            return values.SelectMany(ParameterConverter.GetBytes);
        }
    }
}
