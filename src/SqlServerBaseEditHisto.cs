/*
 * Adapts the edit-history base object to SQL Server by sending every value that becomes a command
 * parameter through SqlServerWorker.FillParameter. The non-nullable overrides widen their argument
 * to the matching nullable type, so a plain value and its nullable form reach the same
 * SqlServerWorker overload, while a string passes straight through. The constructors and both
 * serialization paths add no state and only forward to the base, so derived types keep the base's
 * stored fields unchanged.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using GallaTor.Data.SqlServer;
using GallaTor.FastSerializer;

namespace GallaTor.Objets.Editions.SqlServer;

[Serializable]
public abstract class SqlServerBaseEditHisto
    : BaseEditHisto
{
    protected SqlServerBaseEditHisto()
    {
    }

    /// <summary>
    /// Legacy formatter constructor: it forwards to the base, which reads back what GetObjectData
    /// wrote.
    /// </summary>
    [Obsolete(DiagnosticId = "SYSLIB0051")]
    protected SqlServerBaseEditHisto(
        SerializationInfo info,
        StreamingContext context
    )
    : base(info, context)
    {
    }

    /// <summary>
    /// Builds the object from a row of a query result; the base reads the columns.
    /// </summary>
    protected SqlServerBaseEditHisto(
        DataRow dRow,
        int rowPosition
    )
    : base(dRow, rowPosition)
    {
    }

    /// <summary>
    /// If a derived type adds fields, whatever it writes here must be read back in the info
    /// constructor above.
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
    /// Derived types use these static overloads for optional values: an int? argument selects this
    /// group, while a plain int selects the sealed override below. A bare null literal matches
    /// several overloads, so callers need a typed value.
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
    /// Fast-serializer hook that adds nothing of its own. A derived override must call base so the
    /// inherited data stays in the stream, and must read in the same order it writes.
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
    /// Sealed, so every derived type converts values the same way. For example, FillParameter(3)
    /// reaches SqlServerWorker.FillParameter((int?)3), the same call the static int? overload
    /// makes.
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
