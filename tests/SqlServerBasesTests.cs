/*
 * Defines sealed subclasses of the SQL Server base classes and xUnit tests for parameter
 * conversion, loading from a row at an offset, building views, and both serialization round trips.
 * Row builds a one-row DataTable whose column types follow the values passed in. Histo reads a
 * record from position 1, past a leading "avant" column. The test EditHisto appends Copies after
 * the base data on the fast path, so the last test checks that two objects written into one stream
 * come back in order.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using GallaTor.FastSerializer;
using GallaTor.Objets.Editions.SqlServer;
using Xunit;

namespace GallaTor.Objets.Editions.SqlServer.Tests;

[Serializable]
public sealed class EditHisto : SqlServerBaseEditHisto
{
    public EditHisto() { }

    public EditHisto(DataRow dRow, int rowPosition) : base(dRow, rowPosition) { }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    private EditHisto(SerializationInfo info, StreamingContext context) : base(info, context) { }

    public int Copies { get; set; }

    /// <summary>
    /// Exposes the protected FillParameter overloads to the tests: a nullable int, a nullable
    /// DateOnly, and the label.
    /// </summary>
    public object[] Parameters(int? copies, DateOnly? jour) => [FillParameter(copies), FillParameter(jour), FillParameter(Libelle!)];

    protected override void InternalSerializeOwnedData(SerializationWriter writer, object? context)
    {
        // Base data goes first and Copies last. InternalDeserializeOwnedData reads in the same
        // order, or every value after the base data is misread.
        base.InternalSerializeOwnedData(writer, context);
        writer.Write(Copies);
    }

    protected override void InternalDeserializeOwnedData(SerializationReader reader, object? context)
    {
        base.InternalDeserializeOwnedData(reader, context);
        Copies = reader.ReadInt32();
    }
}

[Serializable]
public sealed class EditHistoSuivi : SqlServerBaseEditHistoSuivi
{
    public EditHistoSuivi(DataRow dRow, int rowPosition) : base(dRow, rowPosition) { }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    private EditHistoSuivi(SerializationInfo info, StreamingContext context) : base(info, context) { }
}

[Serializable]
public sealed class EditHistoView : SqlServerBaseEditHistoView
{
    public EditHistoView() { }

    public EditHistoView(SqlServerBaseEditHisto editHisto, byte rang) : base(editHisto, rang) { }

    public EditHistoView(DataRow dRow, int rowPosition) : base(dRow, rowPosition) { }

    [Obsolete(DiagnosticId = "SYSLIB0051")]
    private EditHistoView(SerializationInfo info, StreamingContext context) : base(info, context) { }
}

public class SqlServerBasesTests
{
    /// <summary>
    /// A local-kind date used for every date column. DateTime equality compares ticks only, so the
    /// Kind does not affect the asserts.
    /// </summary>
    private static readonly DateTime Date = new(2026, 3, 4, 5, 6, 7, DateTimeKind.Local);

    private static DataRow Row(params object[] valeurs)
    {
        var table = new DataTable();
        foreach (var valeur in valeurs)
            table.Columns.Add(null, valeur == DBNull.Value ? typeof(string) : valeur.GetType());
        return table.Rows.Add(valeurs);
    }

    /// <summary>
    /// Position 1 skips "avant", so Id is 7, Libelle is "Factures", and the date is Date.
    /// </summary>
    private static EditHisto Histo() => new(Row("avant", 7, "Factures", Date), 1);

    [Fact]
    public void FillParameter_gives_present_values_and_DBNull_for_absent_ones()
    {
        var histo = new EditHisto();
        // 3 is kept as it is. The null DateOnly becomes DBNull, and so does the new record's null
        // Libelle.
        Assert.Equal([3, DBNull.Value, DBNull.Value], histo.Parameters(3, null));
        Assert.Equal(new DateOnly(2026, 1, 2), histo.Parameters(null, new DateOnly(2026, 1, 2))[1]);
        Assert.Equal([7, "Factures", Date], Histo().GetParameters());
        // A default record gives Id 0, DBNull for its null label, and default(DateTime) as a
        // value, not DBNull.
        Assert.Equal([0, DBNull.Value, default(DateTime)], histo.GetParameters());
        // The view takes its first three values from the record and appends the rank 2 as a byte.
        Assert.Equal([7, DBNull.Value, Date, (byte)2], new EditHistoView(new EditHisto(Row(7, DBNull.Value, Date), 0), 2).GetParameters());
    }

    [Fact]
    public void Loads_from_a_DataRow_at_rowPosition()
    {
        var histo = Histo();
        Assert.Equal((7, "Factures", Date), (histo.Id, histo.Libelle, histo.DateEdition));

        // Position 2 skips "a" and "b". The DBNull label is expected to load as null.
        var suivi = new EditHistoSuivi(Row("a", "b", 7, DBNull.Value, Date), 2);
        Assert.Equal((7, null, Date), (suivi.IdEditHisto, suivi.Libelle, suivi.DateSuivi));

        // The rank is passed as a byte so that the fourth column is byte-typed.
        var view = new EditHistoView(Row(0, 7, "Factures", Date, (byte)3), 1);
        Assert.Equal((7, "Factures", Date, (byte)3), (view.IdEditHisto, view.Libelle, view.DateEdition, view.Rang));
    }

    [Fact]
    public void View_is_built_from_a_record_and_a_rank()
    {
        // 255 is the largest rank a byte holds.
        var view = new EditHistoView(Histo(), 255);
        Assert.Equal((7, "Factures", Date, (byte)255), (view.IdEditHisto, view.Libelle, view.DateEdition, view.Rang));
    }

    /// <summary>
    /// Writes the object to memory and rewinds the stream to position 0 before reading, since
    /// ReadObject starts from the stream's current position.
    /// </summary>
    private static T RoundTrip<T>(T objet)
    {
        var serializer = new DataContractSerializer(typeof(T));
        using var stream = new MemoryStream();
        serializer.WriteObject(stream, objet);
        stream.Position = 0;
        return (T)serializer.ReadObject(stream)!;
    }

    [Fact]
    public void Round_trips_through_ISerializable()
    {
        var histo = RoundTrip(Histo());
        Assert.Equal((7, "Factures", Date), (histo.Id, histo.Libelle, histo.DateEdition));

        // Checks that a null label survives GetObjectData and the deserialization constructor.
        var suivi = RoundTrip(new EditHistoSuivi(Row(7, DBNull.Value, Date), 0));
        Assert.Equal((7, null, Date), (suivi.IdEditHisto, suivi.Libelle, suivi.DateSuivi));

        var view = RoundTrip(new EditHistoView(Histo(), 9));
        Assert.Equal((7, "Factures", Date, (byte)9), (view.IdEditHisto, view.Libelle, view.DateEdition, view.Rang));
    }

    [Fact]
    public void Round_trips_through_the_fast_serializer_in_order()
    {
        var histo = Histo();
        histo.Copies = 42;
        var view = new EditHistoView(new EditHisto(Row(8, DBNull.Value, Date), 0), 4);
        var writer = new SerializationWriter();
        histo.SerializeOwnedData(writer, null);
        // Both objects go into one writer back to back, and ToArray flushes it before reading.
        view.SerializeOwnedData(writer, null);

        var reader = new SerializationReader(writer.ToArray());
        var histoLu = new EditHisto();
        histoLu.DeserializeOwnedData(reader, null);
        var viewLu = new EditHistoView();
        // Reads happen in write order, record first and view second, each into a fresh object
        // built with its parameterless constructor.
        viewLu.DeserializeOwnedData(reader, null);

        // Copies 42 shows that the subclass field comes back after the base data.
        Assert.Equal((7, "Factures", Date, 42), (histoLu.Id, histoLu.Libelle, histoLu.DateEdition, histoLu.Copies));
        Assert.Equal((8, null, Date, (byte)4), (viewLu.IdEditHisto, viewLu.Libelle, viewLu.DateEdition, viewLu.Rang));
    }
}
