using System;
using System.IO;

namespace GallaTor.FastSerializer;

/// <summary>
/// Writes owned data into memory in binary form, to be read back by SerializationReader.
/// </summary>
public sealed class SerializationWriter
{
    private readonly MemoryStream stream = new();
    private readonly BinaryWriter writer;

    public SerializationWriter()
    {
        writer = new BinaryWriter(stream);
    }

    public void Write(int valeur)
    => writer.Write(valeur);

    public void Write(byte valeur)
    => writer.Write(valeur);

    public void Write(DateTime valeur)
    => writer.Write(valeur.ToBinary());

    /// <summary>
    /// A flag ahead of the string tells a null string from an empty one.
    /// </summary>
    public void Write(string? valeur)
    {
        writer.Write(valeur is not null);
        if (valeur is not null)
            writer.Write(valeur);
    }

    public byte[] ToArray()
    {
        writer.Flush();
        return stream.ToArray();
    }
}
