using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace EXBINEditor
{
    // A node for the tree found within an EXBIN file, but in EXBIN's file format this is the header of the structure.
    public class NodeEXBIN : ICloneable
    {
        // The buffer of the top level, in order to reduce the number of slightly repetitive buffers.
        public static byte[] topLvlBuffer;

        // The base size of a node without counting variable names.
        public const int BASE_NODE_SIZE = 16;

        public NodeEXBIN parent;
        private int index;

        public int size;
        public int offset;
        public int entryCount;

        [Editor(typeof(ByteSegmentEditor), typeof(UITypeEditor))]
        public ByteSegment AbsoluteBuffer
        {
            get
            {
                // The view spans one entry of this node, found by AbsoluteOffset, and is always
                // taken over topLvlBuffer, so that buffer must be loaded before any node is shown.
                return new ByteSegment(new ArraySegment<byte>(topLvlBuffer, AbsoluteOffset(), size));
            }
            set
            {

            }
        }

        // Recursively count all sub-nodes, without counting this one.
        public int SubNodeCount()
        {
            int total = children.Count;
            foreach (NodeEXBIN element in children)
            {
                total += element.SubNodeCount();
            }

            return total;
        }

        // A manual way to clone a node object recursively, since .NET doesn't directly support deep copy.
        public object Clone()
        {
            // MemberwiseClone shares the parent reference and the list, so the list is replaced
            // with cloned children, attached through AddChild so their parent is the new node.
            NodeEXBIN newNode = (NodeEXBIN)this.MemberwiseClone();
            newNode.children = new List<NodeEXBIN>(this.children.Count);
            foreach (var element in this.children)
            {
                newNode.AddChild((NodeEXBIN)element.Clone());
            }

            return newNode;
        }

        private string Name { get; set; }
        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                // Clamps into 0..entryCount-1; with entryCount 5, setting 9 gives 4 and -2 gives
                // 0. If entryCount is 0 the result is -1.
                index = value <= 0 ? 0 : (value < entryCount ? value : entryCount - 1);
            }
        }

        public List<NodeEXBIN> children = new List<NodeEXBIN>();

        // The constructor, which requires a buffer the size of a node header (size > 16)
        public NodeEXBIN(byte[] buffer)
        {
            // The name fills the front of the header and the last 16 bytes hold level, padding,
            // offset, size and entry count, so a buffer of 16 bytes or less leaves no room for a
            // name.
            int nmOffset = buffer.Length - BASE_NODE_SIZE;
            // Trailing zero padding is stripped so the name reads cleanly; the strict encoding
            // throws on bytes that are not valid code page 932.
            Name = ParameterConverter.JPN_ENCODING.GetString(buffer.Take(nmOffset).ToArray()).Replace("\0", string.Empty);
            offset = (int)ParameterConverter.GetUInt(buffer, nmOffset + 4);
            size = (int)ParameterConverter.GetUInt(buffer, nmOffset + 8);
            entryCount = (int)ParameterConverter.GetUInt(buffer, nmOffset + 12);
        }

        // Get the absolute offset in the file, recursively.
        public int AbsoluteOffset()
        {
            // Entry index times entry size plus this node's offset, added to the parent's own
            // absolute offset; with size 8, index 2 and offset 4 under a parent at 32, the result
            // is 52.
            return size*index + offset + (parent == null ? 0 : parent.AbsoluteOffset());
        }

        // Convert this node to a .NET TreeNode recursively.
        public TreeNode ToTreeNode()
        {
            TreeNode nn = new TreeNode(ToString());
            foreach (NodeEXBIN node in children)
            {
                nn.Nodes.Add(node.ToTreeNode());
            }

            nn.Tag = this;
            return nn;
        }

        // An easy to use version of parent.children.Add(newChild)
        public void AddChild(NodeEXBIN child)
        {
            children.Add(child);
            // The parent link is what AbsoluteOffset walks, so children must be attached through
            // here rather than added to the list directly.
            child.parent = this;
        }

        // Prints this node then sub-nodes on a new line in this manner:
        /* 
         Node1
            Node2
                Node3
            .
            .
            .
                NodeN...
         */
        public String TreeName(int lvl)
        {
            String output = string.Empty;
            for (int i = 0; i < lvl; i++)
            {
                output += '\t';
            }

            output += this.Name;
            foreach (NodeEXBIN child in children)
            {
                output += '\n';
                output += child.TreeName(lvl + 1);
            }

            return output;
        }

        public override string ToString()
        {
            return Name + string.Format("[{0}]", index);
        }

        // Convert this whole tree into a .xb file readable format compared to the tree format used in-code.
        public List<byte> ToBytes(ushort lvl, int maxStrLen)
        {
            List<byte> ret = new List<byte>();

            byte[] header = new byte[maxStrLen + BASE_NODE_SIZE];

            // A name longer than maxStrLen in encoded bytes makes CopyTo throw; a shorter one
            // leaves zero padding.
            ParameterConverter.JPN_ENCODING.GetBytes(Name).CopyTo(header, 0);
            ParameterConverter.GetBytes(lvl).CopyTo(header, maxStrLen);
            // Bytes 2 and 3 after the level are always written as 0xFF.
            header[maxStrLen + 2] = 255;
            header[maxStrLen + 3] = 255;
            ParameterConverter.GetBytes(offset).CopyTo(header, maxStrLen + 4);
            ParameterConverter.GetBytes(size).CopyTo(header, maxStrLen + 8);
            ParameterConverter.GetBytes(entryCount).CopyTo(header, maxStrLen + 12);

            ret.AddRange(header);

            foreach (var child in children)
            {
                // Nodes are written depth first, parent before children, which is the order the
                // reader rebuilds the hierarchy from.
                ret.AddRange(child.ToBytes((ushort)(lvl + 1), maxStrLen));
            }

            return ret;
        }
    }
}
