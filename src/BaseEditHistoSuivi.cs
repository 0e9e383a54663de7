using System;
using System.Data;
using System.Runtime.Serialization;
using GallaTor.FastSerializer;

namespace GallaTor.Objets.Editions;

/// <summary>
/// A follow-up entry of a print-job history record: the record's id, a label and the follow-up date.
/// </summary>
[Serializable]
public abstract class BaseEditHistoSuivi
    : BaseObjetMetier
{
    protected BaseEditHistoSuivi()
    {
    }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    protected BaseEditHistoSuivi(
        SerializationInfo info,
        StreamingContext context
    )
    : base(info, context)
    {
        IdEditHisto = info.GetInt32(nameof(IdEditHisto));
        Libelle = info.GetString(nameof(Libelle));
        DateSuivi = info.GetDateTime(nameof(DateSuivi));
    }

    /// <summary>
    /// The columns are read in order from rowPosition on, so a joined row may hold others before them.
    /// </summary>
    protected BaseEditHistoSuivi(
        DataRow dRow,
        int rowPosition
    )
    {
        IdEditHisto = (int)dRow[rowPosition];
        Libelle = dRow[rowPosition + 1] as string;
        DateSuivi = (DateTime)dRow[rowPosition + 2];
    }

    public int IdEditHisto { get; set; }

    public string? Libelle { get; set; }

    public DateTime DateSuivi { get; set; }

    /// <summary>
    /// The columns' parameter values, in the order they are read.
    /// </summary>
    public object[] GetParameters()
    => [FillParameter(IdEditHisto), FillParameter(Libelle!), FillParameter(DateSuivi)];

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    public override void GetObjectData(
        SerializationInfo info,
        StreamingContext context
    )
    {
        info.AddValue(nameof(IdEditHisto), IdEditHisto);
        info.AddValue(nameof(Libelle), Libelle);
        info.AddValue(nameof(DateSuivi), DateSuivi);
    }

    protected override void InternalSerializeOwnedData(
        SerializationWriter writer,
        object? context
    )
    {
        writer.Write(IdEditHisto);
        writer.Write(Libelle);
        writer.Write(DateSuivi);
    }

    protected override void InternalDeserializeOwnedData(
        SerializationReader reader,
        object? context
    )
    {
        IdEditHisto = reader.ReadInt32();
        Libelle = reader.ReadString();
        DateSuivi = reader.ReadDateTime();
    }
}
