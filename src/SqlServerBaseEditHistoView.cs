/*
 * Specialises the edit-history view base for SQL Server: values bound to commands are handed to
 * SqlServerWorker.FillParameter. The sealed overrides for plain types first cast to the matching
 * nullable type, so both forms share one SqlServerWorker overload, and string is forwarded as is.
 * A view is built from a SQL Server edit-history object, from a data row, or by deserialization,
 * and each path only forwards to the base.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using GallaTor.Data.SqlServer;
using GallaTor.FastSerializer;

namespace GallaTor.Objets.Editions.SqlServer;

[Serializable]
public abstract class SqlServerBaseEditHistoView
    : BaseEditHistoView
{
    protected SqlServerBaseEditHistoView()
    {
    }

    /// <summary>
    /// The parameter type requires a SqlServerBaseEditHisto, so a view can only be built over the
    /// SQL Server variant of the history object. rang goes to the base unchanged.
    /// </summary>
    protected SqlServerBaseEditHistoView
    (
        SqlServerBaseEditHisto editHisto,
        byte rang
    )
    : base(editHisto, rang)
    {
    }

    /// <summary>
    /// Legacy formatter constructor with no reading of its own, paired with GetObjectData below.
    /// </summary>
    [Obsolete(DiagnosticId = "SYSLIB0051")]
    protected SqlServerBaseEditHistoView(
        SerializationInfo info,
        StreamingContext context
    )
    : base(info, context)
    {
    }

    /// <summary>
    /// Loads the view from a query row; reading the columns at the given position is left to the
    /// base.
    /// </summary>
    protected SqlServerBaseEditHistoView(
        DataRow dRow,
        int rowPosition
    )
    : base(dRow, rowPosition)
    {
    }

    /// <summary>
    /// Only base data is written. Any field a derived type adds must be written here and read back
    /// in the info constructor.
    /// </summary>
    [Obsolete(DiagnosticId = "SYSLIB0051")]
    [System.Security.SecurityCritical]
    public override void GetObjectData
    (
        SerializationInfo info,
        StreamingContext context
    )
    {
        base.GetObjectData(info, context);
    }

    /// <summary>
    /// Static nullable overloads for derived code. A DateTime? argument binds here, while a
    /// DateTime binds to the sealed override, and both reach the same SqlServerWorker call. An
    /// untyped null literal matches several overloads, so it must be cast.
    /// </summary>
    protected static object FillParameter(bool? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(byte? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(int? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(long? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(float? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(double? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(decimal? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(DateTime? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(DateOnly? valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected static object FillParameter(TimeOnly? valeur)
    => SqlServerWorker.FillParameter(valeur);

    /// <summary>
    /// The fast-serializer hooks add no data. A derived override must call base and read fields
    /// back in the order it writes them.
    /// </summary>
    protected override void InternalSerializeOwnedData(
        SerializationWriter writer,
        object? context
    )
    {
        base.InternalSerializeOwnedData(writer, context);
    }

    protected override void InternalDeserializeOwnedData(
        SerializationReader reader,
        object? context
    )
    {
        base.InternalDeserializeOwnedData(reader, context);
    }

    #region IBaseObjetMetier

    /// <summary>
    /// Sealed, so every derived view uses this mapping. For example, FillParameter(true) becomes
    /// SqlServerWorker.FillParameter((bool?)true).
    /// </summary>
    protected sealed override object FillParameter(string valeur)
    => SqlServerWorker.FillParameter(valeur);

    protected sealed override object FillParameter(bool valeur)
    => SqlServerWorker.FillParameter((bool?)valeur);

    protected sealed override object FillParameter(byte valeur)
    => SqlServerWorker.FillParameter((byte?)valeur);

    protected sealed override object FillParameter(int valeur)
    => SqlServerWorker.FillParameter((int?)valeur);

    protected sealed override object FillParameter(long valeur)
    => SqlServerWorker.FillParameter((long?)valeur);

    protected sealed override object FillParameter(float valeur)
    => SqlServerWorker.FillParameter((float?)valeur);

    protected sealed override object FillParameter(double valeur)
    => SqlServerWorker.FillParameter((double?)valeur);

    protected sealed override object FillParameter(decimal valeur)
    => SqlServerWorker.FillParameter((decimal?)valeur);

    protected sealed override object FillParameter(DateTime valeur)
    => SqlServerWorker.FillParameter((DateTime?)valeur);

    protected sealed override object FillParameter(DateOnly valeur)
    => SqlServerWorker.FillParameter((DateOnly?)valeur);

    protected sealed override object FillParameter(TimeOnly valeur)
    => SqlServerWorker.FillParameter((TimeOnly?)valeur);

    #endregion IBaseObjetMetier
}
