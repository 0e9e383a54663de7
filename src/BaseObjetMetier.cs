using System;
using System.Runtime.Serialization;
using GallaTor.FastSerializer;

namespace GallaTor.Objets;

/// <summary>
/// Root of the business objects: the value-to-parameter conversions that a data source supplies,
/// and the two serialization paths, ISerializable and the fast serializer.
/// </summary>
[Serializable]
public abstract class BaseObjetMetier
    : ISerializable
{
    protected BaseObjetMetier()
    {
    }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    protected BaseObjetMetier(
        SerializationInfo info,
        StreamingContext context
    )
    {
    }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    public abstract void GetObjectData(
        SerializationInfo info,
        StreamingContext context
    );

    /// <summary>
    /// Writes this object's own data through the fast serializer.
    /// </summary>
    public void SerializeOwnedData(
        SerializationWriter writer,
        object? context
    )
    => InternalSerializeOwnedData(writer, context);

    /// <summary>
    /// Reads back, into this object, what SerializeOwnedData wrote.
    /// </summary>
    public void DeserializeOwnedData(
        SerializationReader reader,
        object? context
    )
    => InternalDeserializeOwnedData(reader, context);

    protected abstract void InternalSerializeOwnedData(
        SerializationWriter writer,
        object? context
    );

    protected abstract void InternalDeserializeOwnedData(
        SerializationReader reader,
        object? context
    );

    #region IBaseObjetMetier

    protected abstract object FillParameter(string valeur);

    protected abstract object FillParameter(bool valeur);

    protected abstract object FillParameter(byte valeur);

    protected abstract object FillParameter(int valeur);

    protected abstract object FillParameter(long valeur);

    protected abstract object FillParameter(float valeur);

    protected abstract object FillParameter(double valeur);

    protected abstract object FillParameter(decimal valeur);

    protected abstract object FillParameter(DateTime valeur);

    protected abstract object FillParameter(DateOnly valeur);

    protected abstract object FillParameter(TimeOnly valeur);

    #endregion IBaseObjetMetier
}
