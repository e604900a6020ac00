/*
 * Checks that DatabaseEXBIN turns the XbFile sample into labelled tree nodes and writes the same
 * bytes back, and that broken files fail with set messages. Patched writes one big-endian int into
 * a fresh sample at a byte offset, and Reject returns the constructor's exception message.
 */
using System;
using EXBINEditor;
using Xunit;

namespace EXBINEditor.Tests
{
    public class DatabaseEXBINTests
    {
        [Fact]
        public void OpensTheTreeAndSavesTheSameBytes()
        {
            var file = XbFile.Sample();
            var database = new DatabaseEXBIN(file);

            var root = database.topLevel.ToTreeNode();
            Assert.Equal("データ[0]", root.Text);
            Assert.Same(database.topLevel, root.Tag);
            Assert.Equal(2, root.Nodes.Count);
            Assert.Equal("Stats[0]", root.Nodes[0].Text);
            Assert.Equal("Slot[0]", root.Nodes[0].Nodes[0].Text);
            Assert.Equal("Items[0]", root.Nodes[1].Text);
            Assert.Empty(root.Nodes[1].Nodes);
            Assert.Equal(file, database.ToBytes());

            // A type word of 1010 is accepted as well as 1000, and it also round-trips.
            var sequence = XbFile.Sample(1010);
            Assert.Equal(sequence, new DatabaseEXBIN(sequence).ToBytes());
        }

        [Fact]
        public void RejectsBrokenFiles()
        {
            Assert.Equal("The file is too short to be a valid EXBIN file.", Reject(new byte[15]));
            Assert.Equal("The file's version number is invalid.", Reject(Patched(0x0, 1000)));
            // Offset 4 holds the type word, and it must also pass the version check: 999 fails.
            Assert.Equal("The file's version number is invalid.", Reject(Patched(0x4, 999)));
            Assert.Equal("The EXBIN file is not of the expandable variety.", Reject(Patched(0x8, -1)));
            Assert.Equal("The file's header is invalid.", Reject(Patched(0xC, 0)));
            Assert.Equal("The file's header is invalid.", Reject(Patched(0x8, 1 << 20)));
            // In the sample, offset 80 holds the node table's first word, 1, and offset 88 holds
            // its node count, 4.
            Assert.Equal("The file's header is invalid.", Reject(Patched(16 + 64, 2)));
            Assert.Equal("The file's header is invalid.", Reject(Patched(16 + 64 + 8, 0)));
            // Five nodes are claimed but only four 32-byte records follow, so the length check
            // fails instead.
            Assert.Equal("The file's length doesn't match the the header's properties.", Reject(Patched(16 + 64 + 8, 5)));
            // The second node's level, at the end of its name.
            Assert.Equal("The file's node hierarchy is invalid.", Reject(Patched(16 + 64 + 16 + 32 + 16, 1 << 16)));
        }

        static byte[] Patched(int at, int value)
        {
            var file = XbFile.Sample();
            ParameterConverter.GetBytes(value).CopyTo(file, at);
            return file;
        }

        static string Reject(byte[] file)
        {
            // xUnit's Assert.Throws matches the exact type, so each of these rejections must throw
            // a plain Exception.
            return Assert.Throws<Exception>(() => new DatabaseEXBIN(file)).Message;
        }
    }
}
