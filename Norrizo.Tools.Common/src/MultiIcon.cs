using System.Collections.Generic;
using System.IO;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Reads the directory of an icon (.ico) file: one entry per image it holds.
    /// </summary>
    public class MultiIcon
    {
        /// <summary>
        /// One image of the icon file; 256 pixel sides are stored as 0 in the file.
        /// </summary>
        public class iconEntry
        {
            public int Width;
            public int Height;
            public int ColorCount;
            public int BitCount;
            public int BytesInRes;
            public int ImageOffset;
        }

        public readonly List<iconEntry> iconsInfo = new List<iconEntry>();

        /// <summary>
        /// Throws an InvalidDataException when the stream does not start with an icon header.
        /// </summary>
        public MultiIcon(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            ushort reserved = reader.ReadUInt16();
            ushort type = reader.ReadUInt16();
            if (reserved != 0 || type != 1)
                throw new InvalidDataException("Not an icon file.");
            int count = reader.ReadUInt16();
            for (int i = 0; i < count; i++)
            {
                iconEntry entry = new iconEntry();
                int width = reader.ReadByte();
                int height = reader.ReadByte();
                entry.Width = width == 0 ? 256 : width;
                entry.Height = height == 0 ? 256 : height;
                entry.ColorCount = reader.ReadByte();
                reader.ReadByte();
                reader.ReadUInt16();
                entry.BitCount = reader.ReadUInt16();
                entry.BytesInRes = reader.ReadInt32();
                entry.ImageOffset = reader.ReadInt32();
                iconsInfo.Add(entry);
            }
        }
    }
}
