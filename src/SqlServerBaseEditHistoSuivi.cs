/*
 * Gives the edit-history follow-up base object its SQL Server parameter conversion: each value
 * headed for a command goes to SqlServerWorker.FillParameter. Plain value types are cast to their
 * nullable form so they share one conversion path with the static nullable overloads, and string
 * goes through unchanged. The constructors, GetObjectData and the fast-serializer hooks forward to
 * the base without adding data, so the stored layout is the base's.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using GallaTor.Data.SqlServer;
using GallaTor.FastSerializer;

namespace GallaTor.Objets.Editions.SqlServer;

[Serializable]
public abstract class SqlServerBaseEditHistoSuivi
    : BaseEditHistoSuivi
{
    protected SqlServerBaseEditHistoSuivi()
    {
    }

    /// <summary>
    /// Used only by legacy formatter deserialization; it reads nothing itself and leaves that to
    /// the base.
    /// </summary>
    [Obsolete(DiagnosticId = "SYSLIB0051")]
    protected SqlServerBaseEditHistoSuivi(
        SerializationInfo info,
        StreamingContext context
    )
    : base(info, context)
    {
    }

    /// <summary>
    /// Fills the object from a data row; the row position is passed on unchanged for the base to
    /// use.
    /// </summary>
    protected SqlServerBaseEditHistoSuivi(
        DataRow dRow,
        int rowPosition
    )
    : base(dRow, rowPosition)
    {
    }

    /// <summary>
    /// Writes only the base's data; a derived type that adds fields writes them here and reads them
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
    /// The static overloads take optional values from derived code. Overload choice follows the
    /// argument's static type: a long? variable binds here, and a long variable binds to the sealed
    /// override. An untyped null literal matches several overloads, so it must be cast.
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
    /// Adds no data of its own. An override in a derived type has to call base and keep the write
    /// order matching the read order in the deserialize hook below.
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
    /// These overrides are sealed, so derived types cannot change the SQL Server mapping. Each one
    /// casts to the nullable type, so for example FillParameter(2.5m) ends up as
    /// SqlServerWorker.FillParameter((decimal?)2.5m).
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
