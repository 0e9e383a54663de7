using System;
using System.Data;
using System.Runtime.Serialization;
using GallaTor.FastSerializer;

namespace GallaTor.Objets.Editions;

/// <summary>
/// A stored print-job history record: its id, label and print date.
/// </summary>
[Serializable]
public abstract class BaseEditHisto
    : BaseObjetMetier
{
    protected BaseEditHisto()
    {
    }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    protected BaseEditHisto(
        SerializationInfo info,
        StreamingContext context
    )
    : base(info, context)
    {
        Id = info.GetInt32(nameof(Id));
        Libelle = info.GetString(nameof(Libelle));
        DateEdition = info.GetDateTime(nameof(DateEdition));
    }

    /// <summary>
    /// The columns are read in order from rowPosition on, so a joined row may hold others before them.
    /// </summary>
    protected BaseEditHisto(
        DataRow dRow,
        int rowPosition
    )
    {
        Id = (int)dRow[rowPosition];
        Libelle = dRow[rowPosition + 1] as string;
        DateEdition = (DateTime)dRow[rowPosition + 2];
    }

    public int Id { get; set; }

    public string? Libelle { get; set; }

    public DateTime DateEdition { get; set; }

    /// <summary>
    /// The columns' parameter values, in the order they are read.
    /// </summary>
    public object[] GetParameters()
    => [FillParameter(Id), FillParameter(Libelle!), FillParameter(DateEdition)];

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    public override void GetObjectData(
        SerializationInfo info,
        StreamingContext context
    )
    {
        info.AddValue(nameof(Id), Id);
        info.AddValue(nameof(Libelle), Libelle);
        info.AddValue(nameof(DateEdition), DateEdition);
    }

    protected override void InternalSerializeOwnedData(
        SerializationWriter writer,
        object? context
    )
    {
        writer.Write(Id);
        writer.Write(Libelle);
        writer.Write(DateEdition);
    }

    protected override void InternalDeserializeOwnedData(
        SerializationReader reader,
        object? context
    )
    {
        Id = reader.ReadInt32();
        Libelle = reader.ReadString();
        DateEdition = reader.ReadDateTime();
    }
}
