using System;
using System.IO;

namespace GallaTor.FastSerializer;

/// <summary>
/// Reads back, in the same order, the owned data that a SerializationWriter wrote.
/// </summary>
public sealed class SerializationReader
{
    private readonly BinaryReader reader;

    public SerializationReader(byte[] data)
    {
        reader = new BinaryReader(new MemoryStream(data));
    }

    public int ReadInt32()
    => reader.ReadInt32();

    public byte ReadByte()
    => reader.ReadByte();

    public DateTime ReadDateTime()
    => DateTime.FromBinary(reader.ReadInt64());

    public string? ReadString()
    => reader.ReadBoolean() ? reader.ReadString() : null;
}
