/*
 * Runs DataInterface's database helpers on a fresh DemoDatabase through the program's OleDb
 * connection type. GetDataView must return the column names and .NET types the screens read.
 * GetIdentyfikator must hand out consecutive new ids, and SetPrintTemplate must swap this
 * computer's default template and put it back.
 */
using System;
using System.Data;
using System.Linq;
using FakturySeryjne;
using Xunit;

namespace FakturySeryjne.Tests
{
    [Collection("Okna")] // DataInterface trzyma wzorce wydruku w polach statycznych, jak okna
    public class DataInterfaceTests
    {
        [Fact]
        public void GetDataView_GivesColumnsNamedAndTypedAsTheScreensReadThem()
        {
            using (var db = new DemoDatabase())
            {
                dynamic con = db.OpenConnection();

                // An expression column keeps its alias as its name; st_Stan minus st_StanRez for
                // product 3 in warehouse 1 comes back as the decimal 2.
                DataView stany = DataInterface.GetDataView(con, "SELECT st_TowId, st_MagId, (st_Stan-st_StanRez) AS w_Stan FROM tw_Stan");
                Assert.Equal("w_Stan", stany.Table.Columns[2].ColumnName);
                stany.RowFilter = "(st_TowId=3) AND (st_MagId=1)";
                Assert.Equal(2m, stany[0]["w_Stan"]);

                // PostgreSQL folds unquoted names to lower case, so these mixed-case names check
                // that the reader gives back the spelling used in the SQL text.
                DataView towary = DataInterface.GetDataView(con, "SELECT tw_Id, tw_Symbol, tw_Nazwa, tw_IdGrupa, tw_Rodzaj FROM tw__Towar WHERE (tw_Usuniety = 0) AND (tw_Zablokowany = 0)");
                Assert.Equal(new[] { "tw_Id", "tw_Symbol", "tw_Nazwa", "tw_IdGrupa", "tw_Rodzaj" },
                    new[] { 0, 1, 2, 3, 4 }.Select(i => towary.Table.Columns[i].ColumnName));
                Assert.Equal(6, towary.Count);
                towary.RowFilter = "tw_Id = 2";
                Assert.Equal("Długopis niebieski", towary[0]["tw_Nazwa"]);

                // The literal is built as dd-MM-yyyy, and DemoDatabase sets DateStyle to 'ISO,
                // DMY', so it is read day first.
                string dzis = DateTime.Today.ToString("dd-MM-yyyy");
                DataView wydania = DataInterface.GetDataView(con, "SELECT (0) AS w_IsSelect, dok_DataWyst, dok_NrPelny, HistKh.adrh_Nazwa, dok_WartBrutto, dok_Waluta, dok_Id FROM dok__Dokument"
                    + " INNER JOIN adr_Historia AS HistKh ON dok__Dokument.dok_OdbiorcaAdreshId = HistKh.adrh_Id"
                    + " WHERE (dok_Typ = 11) AND (dok_DoDokId IS NULL) AND (dok_DataWyst >= '" + dzis + "') AND (dok_DataWyst <= '" + dzis + "')");
                Assert.Equal(2, wydania.Count);
                Assert.Equal(DateTime.Today, wydania[0]["dok_DataWyst"]);
                // dok_Id and dok_WartBrutto must arrive as int and decimal.
                Assert.IsType<int>(wydania[0]["dok_Id"]);
                Assert.IsType<decimal>(wydania[0]["dok_WartBrutto"]);
                // The HistKh prefix is dropped from the column name.
                Assert.Equal("adrh_Nazwa", wydania.Table.Columns[3].ColumnName);
            }
        }

        [Fact]
        public void GetIdentyfikator_HandsOutANewIdEachCall()
        {
            using (var db = new DemoDatabase())
            {
                dynamic con = db.OpenConnection();

                // Two calls for the same table give consecutive ids, both above the largest kat_Id
                // already stored.
                int pierwszy = DataInterface.GetIdentyfikator(con, "sl_Kategoria");
                int drugi = DataInterface.GetIdentyfikator(con, "sl_Kategoria");

                Assert.True(pierwszy > Convert.ToInt32(db.Scalar("SELECT MAX(kat_Id) FROM sl_Kategoria")));
                Assert.Equal(pierwszy + 1, drugi);
            }
        }

        [Fact]
        public void SetPrintTemplate_ChangesOrAddsThisComputersDefaultAndPutsItBack()
        {
            using (var db = new DemoDatabase())
            {
                dynamic con = db.OpenConnection();
                // Apostrophes are doubled so the machine name fits inside an SQL string literal.
                string komputer = Environment.MachineName.Replace("'", "''");
                string wzorzec = "SELECT wzd_WzorzecId FROM wy_WzDomyslny WHERE wzd_NazwaKomputera = '" + komputer + "' AND wzd_Typ = ";
                // These static ids are what SetPrintTemplate applies on true: 2 for type 101 and 5
                // for type 107, as the asserts show.
                DataInterface.IdWzorcaWydruku = 2;
                DataInterface.IdWzorcaWydrukuKFS = 5;
                // Type 101 already has a row with template 1 for this computer, so the first pair
                // of calls changes that row and then restores it.
                db.Execute("INSERT INTO wy_WzDomyslny VALUES (7, 1, '" + komputer + "', 101)");

                // FS: własny domyślny wzorzec komputera zmieniony i przywrócony
                Assert.True(DataInterface.SetPrintTemplate(con, 101, true));
                Assert.Equal(2, db.Scalar(wzorzec + "101"));
                Assert.True(DataInterface.SetPrintTemplate(con, 101, false));
                Assert.Equal(1, db.Scalar(wzorzec + "101"));

                // KFS: brak domyślnego wzorca, więc dodany i usunięty
                Assert.True(DataInterface.SetPrintTemplate(con, 107, true));
                Assert.Equal(5, db.Scalar(wzorzec + "107"));
                Assert.True(DataInterface.SetPrintTemplate(con, 107, false));
                Assert.Null(db.Scalar(wzorzec + "107"));

                // The other computer's row is untouched; COUNT(*) is bigint in PostgreSQL, hence
                // 1L.
                Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM wy_WzDomyslny WHERE wzd_NazwaKomputera = 'KASA-01'"));
            }
        }
    }
}
