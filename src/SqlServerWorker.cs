using System;

namespace GallaTor.Data.SqlServer;

/// <summary>
/// Turns values into the objects that fill SQL Server query parameters: an absent value becomes
/// DBNull.Value, a present one is given as it is.
/// </summary>
public static class SqlServerWorker
{
    public static object FillParameter(string? valeur)
    => (object?)valeur ?? DBNull.Value;

    public static object FillParameter<T>(T? valeur)
        where T : struct
    => (object?)valeur ?? DBNull.Value;
}
