/*
 * Checks how a node's Index picks its entry bytes, with each level's entry adding to its parent's,
 * and that a clone keeps its own Index.
 */
using System.Linq;
using EXBINEditor;
using Xunit;

namespace EXBINEditor.Tests
{
    public class NodeEXBINTests
    {
        [Fact]
        public void IndexPicksTheEntryBytesUnderTheParentsEntry()
        {
            var root = new DatabaseEXBIN(XbFile.Sample()).topLevel;
            var stats = root.children[0];
            var slot = stats.children[0];

            // Slot has two entries, so 5 clamps to 1. Entry 1 lies at 4 + 1×2 = 6 in root 0's
            // Stats 0, which gives bytes 6 and 7.
            slot.Index = 5;
            Assert.Equal(1, slot.Index);
            Assert.Equal(new byte[] { 6, 7 }, slot.AbsoluteBuffer.value.ToArray());
            root.Index = 1;
            Assert.Equal(new byte[] { 38, 39 }, slot.AbsoluteBuffer.value.ToArray());
            // With root 1, Stats 1 and Slot 0 (clamped from -3), the offset is 32 + 8 + 4 = 44.
            stats.Index = 1;
            slot.Index = -3;
            Assert.Equal(0, slot.Index);
            Assert.Equal(new byte[] { 44, 45 }, slot.AbsoluteBuffer.value.ToArray());
        }

        [Fact]
        public void CloneFollowsItsOwnIndex()
        {
            var root = new DatabaseEXBIN(XbFile.Sample()).topLevel;
            var copy = (NodeEXBIN)root.Clone();

            copy.Index = 1;
            Assert.Equal(32, copy.children[0].AbsoluteOffset());
            Assert.Same(copy, copy.children[0].parent);
            Assert.Equal(0, root.Index);
            Assert.Equal(0, root.children[0].AbsoluteOffset());
        }
    }
}
