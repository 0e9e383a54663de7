using System;
using System.Data;
using System.Runtime.Serialization;
using GallaTor.FastSerializer;

namespace GallaTor.Objets.Editions;

/// <summary>
/// A display view of a print-job history record: the record's id, label and print date, and the
/// view's rank.
/// </summary>
[Serializable]
public abstract class BaseEditHistoView
    : BaseObjetMetier
{
    protected BaseEditHistoView()
    {
    }

    protected BaseEditHistoView
    (
        BaseEditHisto editHisto,
        byte rang
    )
    {
        IdEditHisto = editHisto.Id;
        Libelle = editHisto.Libelle;
        DateEdition = editHisto.DateEdition;
        Rang = rang;
    }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    protected BaseEditHistoView(
        SerializationInfo info,
        StreamingContext context
    )
    : base(info, context)
    {
        IdEditHisto = info.GetInt32(nameof(IdEditHisto));
        Libelle = info.GetString(nameof(Libelle));
        DateEdition = info.GetDateTime(nameof(DateEdition));
        Rang = info.GetByte(nameof(Rang));
    }

    /// <summary>
    /// The columns are read in order from rowPosition on, so a joined row may hold others before them.
    /// </summary>
    protected BaseEditHistoView(
        DataRow dRow,
        int rowPosition
    )
    {
        IdEditHisto = (int)dRow[rowPosition];
        Libelle = dRow[rowPosition + 1] as string;
        DateEdition = (DateTime)dRow[rowPosition + 2];
        Rang = (byte)dRow[rowPosition + 3];
    }

    public int IdEditHisto { get; set; }

    public string? Libelle { get; set; }

    public DateTime DateEdition { get; set; }

    public byte Rang { get; set; }

    /// <summary>
    /// The columns' parameter values, in the order they are read.
    /// </summary>
    public object[] GetParameters()
    => [FillParameter(IdEditHisto), FillParameter(Libelle!), FillParameter(DateEdition), FillParameter(Rang)];

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    public override void GetObjectData(
        SerializationInfo info,
        StreamingContext context
    )
    {
        info.AddValue(nameof(IdEditHisto), IdEditHisto);
        info.AddValue(nameof(Libelle), Libelle);
        info.AddValue(nameof(DateEdition), DateEdition);
        info.AddValue(nameof(Rang), Rang);
    }

    protected override void InternalSerializeOwnedData(
        SerializationWriter writer,
        object? context
    )
    {
        writer.Write(IdEditHisto);
        writer.Write(Libelle);
        writer.Write(DateEdition);
        writer.Write(Rang);
    }

    protected override void InternalDeserializeOwnedData(
        SerializationReader reader,
        object? context
    )
    {
        IdEditHisto = reader.ReadInt32();
        Libelle = reader.ReadString();
        DateEdition = reader.ReadDateTime();
        Rang = reader.ReadByte();
    }
}
