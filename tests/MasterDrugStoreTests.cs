/*
 * Tests drug lookup against a temporary SQLite file: Open builds a four-row DRUG table, and the
 * facts check matching on trimmed AUSTR or barcode alone, null results when a lookup fails, and
 * that CreateTable and TruncateTable keep existing rows.
 */
using System.IO;
using Agent.DL;
using Agent.Models;
using Microsoft.Data.Sqlite;
using Xunit;

public class MasterDrugStoreTests
{
    // A temporary DRUG table whose first drug has a blank AUSTR and barcode.
    private static MasterDrugStore Open()
    {
        string connectionString = "Data Source=" + Path.GetTempFileName();
        using SqliteConnection connection = new SqliteConnection(connectionString);
        connection.Open();
        // The fourth row has a NULL DRUGID and AUSTR 4, and the second fact expects a lookup of
        // AUSTR 4 to give null.
        new SqliteCommand("CREATE TABLE DRUG (DRUGID INTEGER, CODE TEXT, DNAME TEXT, STRENGTH TEXT, AUSTR TEXT, APNCODE TEXT);"
            + "INSERT INTO DRUG VALUES (1, 'P', 'Panadol', '5', '', ''), (2, 'A', 'Amoxil', '2', '678', '930'), (3, 'V', 'Ventolin', NULL, '111', '931'), (NULL, 'N', 'N', '', '4', '')",
            connection).ExecuteNonQuery();
        return new MasterDrugStore(connectionString, Path.GetTempPath());
    }

    [Fact]
    public void FindDrugMatchesTrimmedAustrOrBarcodeAlone()
    {
        MasterDrugStore store = Open();
        MasterDrug drug = store.FindDrug(new Script { AUSTR = " 678 " });
        Assert.Equal((2, "A", "Amoxil", "2", "678", "930"), (drug.ID, drug.DrugCode, drug.DrugName, drug.Strength, drug.AUSTR, drug.Barcode));
        drug = store.FindDrug(new Script { Barcode = "931" });
        Assert.Equal((3, null), (drug.ID, drug.Strength));
        // A whitespace-only barcode must not match Panadol's empty barcode, and AUSTR 999 matches
        // no row.
        Assert.Null(store.FindDrug(new Script { AUSTR = "999", Barcode = " " }));
    }

    [Fact]
    public void FindDrugGivesNullWhenTheQueryFails()
    {
        // A fresh empty database file has no DRUG table, so this query fails and the lookup gives
        // null.
        MasterDrugStore store = new MasterDrugStore("Data Source=" + Path.GetTempFileName(), Path.GetTempPath());
        Assert.Null(store.FindDrug(new Script { AUSTR = "678" }));
        Assert.Null(Open().FindDrug(new Script { AUSTR = "4" }));
    }

    [Fact]
    public void CreateAndTruncateTableLeaveTheRows()
    {
        MasterDrugStore store = Open();
        Assert.NotNull(store.CreateTable());
        Assert.NotNull(store.TruncateTable());
        // Drug 2 is still found after both calls, so neither one dropped or emptied the table.
        Assert.Equal(2, store.FindDrug(new Script { AUSTR = "678" }).ID);
    }
}
