using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EXBINEditor
{
    // The types of EXBIN files, with the values representing the version number.
    public enum EXBINType
    {
        DatabaseEXBIN = 1000,
        SequenceEXBIN = 1010
    }

    // A database (.xb) of the EXBIN format.
    public class DatabaseEXBIN
    {
        private EXBINType xbVersion;
        public int maxNameLen;

        // An EXBIN .xb file has a 16 byte header.
        public const int HEADER_SIZE = 16;
        public NodeEXBIN topLevel;


        public DatabaseEXBIN(byte[] buffer)
        {
            // If the file is too small to be a valid EXBIN file, huff off!
            if (buffer.Length < HEADER_SIZE)
                throw new Exception("The file is too short to be a valid EXBIN file.");

            // Check whether the signature of an EXBIN file is valid.
            uint signature = ParameterConverter.GetUInt(buffer, 0x0);
            EXBINType type = (EXBINType)ParameterConverter.GetUInt(buffer, 0x4);
            // The first word must be 1010 whatever the type; the second word picks the type.
            if (signature != 1010 || (type != EXBINType.DatabaseEXBIN && type != EXBINType.SequenceEXBIN))
                throw new Exception("The file's version number is invalid.");

            // Check whether the filetype is expandable or not (size != -1)
            xbVersion = type;
            int secOffset = (int)ParameterConverter.GetUInt(buffer, 0x8);
            int unkOffset = (int)ParameterConverter.GetUInt(buffer, 0xC);
            // The 0x8 word is the length of the top-level data plus this header, and points at the
            // second header.
            if (secOffset == -1)
                throw new Exception("The EXBIN file is not of the expandable variety.");

            // Verify the length of the file and the headers within the file.
            // The long cast keeps the sum from overflowing before the comparison against the file
            // length.
            if ((unkOffset != -1) || (secOffset < 0) || ((long)secOffset + HEADER_SIZE > buffer.Length))
                throw new Exception("The file's header is invalid.");

            // Check if the sections of the file are set right.
            if (ParameterConverter.GetUInt(buffer, secOffset) != 0x1)
                throw new Exception("The file's header is invalid.");

            // Time to parse the tree structure.
            // To start, we need the sizes of each node and the total node count.
            int maxStrLen = (int)ParameterConverter.GetUInt(buffer, secOffset + 0x4);
            int nodeCount = (int)ParameterConverter.GetUInt(buffer, secOffset + 0x8);
            if (maxStrLen < 0 || maxStrLen > buffer.Length || nodeCount <= 0)
                throw new Exception("The file's header is invalid.");
            maxNameLen = maxStrLen;
            int nodeSize = maxStrLen + NodeEXBIN.BASE_NODE_SIZE;

            // Now we verify the lenth of the file one more time using the data we've collected.
            if ((long)secOffset + HEADER_SIZE + (long)nodeSize * nodeCount != buffer.Length)
                throw new Exception("The file's length doesn't match the the header's properties.");

            // Now extract the nodes into 2 arrays.
            NodeEXBIN[] nodes = new NodeEXBIN[nodeCount];
            int[] depths = new int[nodeCount];
            int[] parents = new int[nodeCount];
            
            for (int i = 0; i < nodeCount; i++)
            {
                int nodeStart = secOffset + HEADER_SIZE + nodeSize * i;
                nodes[i] = new NodeEXBIN(buffer.Skip(nodeStart).Take(nodeSize).ToArray());
                depths[i] = ParameterConverter.GetUShort(buffer, nodeStart + maxStrLen);
            }

            // Now the nodes are being fit into place; first the hierarchy
            // I know this a very weird looking way of doing it, but it works.
            // And it doesn't run every frame B( ) )
            // Oh yeah, also the sections at each level refer to the last section of the level above or something,
            // it seems kind of weird and useless, which is why I'm not using it.
            parents[0] = 0;
            for (int i = 1; i < nodeCount; i++)
            {
                // Depth starts at 2 below the root, so prevDepth - 1 is never negative. A depth
                // that skips a level reads a parents slot not yet set, which still defaults to the
                // root.
                if (depths[i] < 2 || depths[i] > nodeCount)
                    throw new Exception("The file's node hierarchy is invalid.");
                int prevDepth = depths[i] - 1;
                // Recording the node first makes it the parent for any later node one level
                // deeper, until a sibling replaces it.
                parents[prevDepth] = i;

                nodes[parents[prevDepth - 1]].AddChild(nodes[i]);

            }

            topLevel = nodes[0];

            // Finally, we do a recursive graph of the hierarchy, along with loading the buffer for the top level for easy spacing.
            NodeEXBIN.topLvlBuffer = buffer.Skip(HEADER_SIZE).Take(topLevel.size * topLevel.entryCount).ToArray();
            Console.WriteLine(topLevel.TreeName(0));
        }

        // Generate the EXBIN .xb file format using the struct. The struct can't be too ridiculously collapsed since
        // sub nodes can exist.
        public byte[] ToBytes()
        {
            byte[] header = new byte[HEADER_SIZE];
            byte[] header2 = new byte[HEADER_SIZE];
            if (xbVersion == EXBINType.DatabaseEXBIN || xbVersion == EXBINType.SequenceEXBIN)
            {
                ParameterConverter.GetBytes(1010).CopyTo(header, 0);
                ParameterConverter.GetBytes((int)xbVersion).CopyTo(header, 0x4);
                ParameterConverter.GetBytes(NodeEXBIN.topLvlBuffer.Length + HEADER_SIZE).CopyTo(header, 0x8);
                ParameterConverter.GetBytes(-1).CopyTo(header, 0xC);

                ParameterConverter.GetBytes(0x1).CopyTo(header2, 0x0);
                ParameterConverter.GetBytes(maxNameLen).CopyTo(header2, 0x4);
                // The count includes the root, matching the nodeCount the reader checked.
                ParameterConverter.GetBytes(topLevel.SubNodeCount() + 1).CopyTo(header2, 0x8);
                ParameterConverter.GetBytes(-1).CopyTo(header2, 0xC);

                List<byte> buffer = topLevel.ToBytes(1, maxNameLen);
                // Layout is file header, top-level data, second header, then node records, which
                // is what the constructor reads back.
                return header.Concat(NodeEXBIN.topLvlBuffer).Concat(header2).Concat(buffer).ToArray();
            }

            // Reached only if xbVersion holds a value outside the two known types.
            throw new Exception();
        }
    }
}
