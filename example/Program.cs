/*
 * Loads print-job records and one follow-up from in-memory DataTables, reading each from column 0.
 * It ranks each record into a view and prints every record's parameter array. It then writes the
 * first record through the fast serializer and reads it back into a fresh object. The second
 * record, whose label column holds DBNull, goes through DataContractSerializer instead. The
 * fast-serializer read has to follow the write order, because the reader takes values from the
 * same byte sequence one after another.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using GallaTor.FastSerializer;
using GallaTor.Objets.Editions.SqlServer;

// A caller's own classes, loaded from a DataTable, turned into views and parameters, and serialized both ways.
var histos = new DataTable();
histos.Columns.Add("Id", typeof(int));
histos.Columns.Add("Libelle", typeof(string));
histos.Columns.Add("DateEdition", typeof(DateTime));
histos.Rows.Add(1, "Factures de mars", new DateTime(2026, 3, 31, 18, 0, 0));
histos.Rows.Add(2, DBNull.Value, new DateTime(2026, 4, 1, 9, 30, 0));
var suivis = new DataTable();
suivis.Columns.Add("IdEditHisto", typeof(int));
suivis.Columns.Add("Libelle", typeof(string));
suivis.Columns.Add("DateSuivi", typeof(DateTime));
suivis.Rows.Add(1, "Relance", new DateTime(2026, 4, 15, 10, 0, 0));

var records = histos.Rows.Cast<DataRow>().Select(row => new EditHisto(row, 0)).ToArray();
// Only the first record gets NbCopies. The second keeps null, so its last parameter comes from a
// null int?.
records[0].NbCopies = 3;
var suivi = new EditHistoSuivi(suivis.Rows[0], 0);
foreach (var record in records)
    Console.WriteLine($"record: {record.Id}, {record.Libelle ?? "(null)"}, {record.DateEdition:yyyy-MM-dd HH:mm}");
Console.WriteLine($"follow-up: {suivi.IdEditHisto}, {suivi.Libelle}, {suivi.DateSuivi:yyyy-MM-dd HH:mm}");
for (var i = 0; i < records.Length; i++)
{
    // Ranks start at 1: i + 1 gives 1 and 2 for the two records, and the cast keeps them in a
    // byte.
    var view = new EditHistoView(records[i], (byte)(i + 1));
    Console.WriteLine($"view: rank {view.Rang}, {view.IdEditHisto}, {view.Libelle ?? "(null)"}");
}
// The switch prints DBNull entries by name and dates in a fixed format; any other value uses its
// default text.
foreach (var record in records)
    Console.WriteLine("parameters: " + string.Join(", ", record.Parametres().Select(p => p switch { DBNull => "DBNull", DateTime d => $"{d:yyyy-MM-dd HH:mm}", _ => $"{p}" })));

var writer = new SerializationWriter();
records[0].SerializeOwnedData(writer, null);
var lu = new EditHisto();
// The reader takes the writer's flushed bytes and fills an object made by the parameterless
// constructor, which starts out empty.
lu.DeserializeOwnedData(new SerializationReader(writer.ToArray()), null);
Console.WriteLine($"fast serializer: {lu.Id}, {lu.Libelle}, {lu.DateEdition:yyyy-MM-dd HH:mm}");

var serializer = new DataContractSerializer(typeof(EditHisto));
using var stream = new MemoryStream();
serializer.WriteObject(stream, records[1]);
stream.Position = 0;
var relu = (EditHisto)serializer.ReadObject(stream)!;
Console.WriteLine($"ISerializable: {relu.Id}, {relu.Libelle ?? "(null)"}, {relu.DateEdition:yyyy-MM-dd HH:mm}");

[Serializable]
sealed class EditHisto : SqlServerBaseEditHisto
{
    public EditHisto() { }

    public EditHisto(DataRow dRow, int rowPosition) : base(dRow, rowPosition) { }

    /// <summary>
    /// DataContractSerializer builds an ISerializable type through this constructor, so it must
    /// keep this exact signature even though it is private.
    /// </summary>
    [Obsolete(DiagnosticId = "SYSLIB0051")]
    private EditHisto(SerializationInfo info, StreamingContext context) : base(info, context) { }

    public int? NbCopies { get; set; }

    /// <summary>
    /// The three values from GetParameters come first, and NbCopies goes last.
    /// </summary>
    public object[] Parametres()
    => [.. GetParameters(), FillParameter(NbCopies)];
}

[Serializable]
sealed class EditHistoSuivi(DataRow dRow, int rowPosition) : SqlServerBaseEditHistoSuivi(dRow, rowPosition);

[Serializable]
sealed class EditHistoView(SqlServerBaseEditHisto editHisto, byte rang) : SqlServerBaseEditHistoView(editHisto, rang);
