/*
 * Builds a GridView the way the screens do and checks sorting through MakeSort and through header
 * clicks. It also checks what the TextColumn and DateColumn subclasses display for numbers, dates
 * and DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sirius;
using Xunit;

namespace FakturySeryjne.Tests
{
    public class GridViewTests
    {
        class Lista : GridView
        {
            /// <summary>
            /// With the caption hidden, y = 5 falls inside the column header.
            /// </summary>
            public void KliknijNaglowek(int x) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)); }
        }

        class Tekst : TextColumn
        {
            public Tekst(GridView gv) : base(gv, gv.Font) { }
            /// <summary>
            /// Exposes the protected GetText so the test can read the displayed string.
            /// </summary>
            public string Pokaz(object value) { return GetText(value); }
        }

        class Data : DateColumn
        {
            public Data(GridView gv) : base(gv, gv.Font) { }
            public string Pokaz(object value) { return GetText(value); }
        }

        static DataGridColumnStyle Kolumna(GridView gv, DataView dv, string name, string header, int width)
        {
            // ListNumber is the column's position in the DataTable.
            return new TextColumn(gv, gv.Font) { ListNumber = dv.Table.Columns.IndexOf(name), MappingName = name, HeaderText = header, Width = width };
        }

        // The lists are built as the screens build them: a checkbox column without a header,
        // then headed columns; SortedColumn counts the headed ones.
        [Fact]
        public void MakeSort_SortsByTheChosenColumn_BothWays_AndHeaderClickDoesTheSame()
        {
            using (var form = new Form())
            {
                var gv = new Lista { Dock = DockStyle.Fill, CaptionVisible = false, RowHeadersVisible = false, ReadOnly = true };
                form.Controls.Add(gv);
                form.Show();
                var dv = new DataView(new DataTable("tabela"));
                dv.Table.Columns.Add("w_IsSelect", typeof(int));
                dv.Table.Columns.Add("w_Nazwa", typeof(string));
                dv.Table.Columns.Add("w_Id", typeof(int));
                dv.Table.Rows.Add(0, "Zielony", 3);
                dv.Table.Rows.Add(0, "Alfa", 7);
                dv.Table.Rows.Add(0, "Mleko", 5);
                gv.DataSource = dv;
                var ts = new DataGridTableStyle { MappingName = "tabela", RowHeadersVisible = false };
                ts.GridColumnStyles.Add(new DataGridBoolColumn { MappingName = "w_IsSelect", HeaderText = "", Width = 20 });
                ts.GridColumnStyles.Add(Kolumna(gv, dv, "w_Nazwa", "Nazwa", 100));
                ts.GridColumnStyles.Add(Kolumna(gv, dv, "w_Id", "Id", 50));
                ts.DataGrid = gv;
                gv.TableStyles.Clear();
                gv.TableStyles.Add(ts);
                var zmiany = new List<string>();
                gv.SortChanged += (s, e) => zmiany.Add(gv.SortedColumn + (gv.SortAscent ? "+" : "-"));
                // Reads w_Nazwa in the order of the grid's dataView, that is, as sorted.
                Func<string> kolejnosc = () => string.Join(",", Enumerable.Range(0, gv.dataView.Count).Select(i => gv.dataView[i]["w_Nazwa"]));

                // Column 2 counts only headed columns, so it is "Id". Ascending ids 3, 5, 7 give
                // Zielony, Mleko, Alfa, and descending gives the reverse.
                gv.SortedColumn = 2;
                gv.SortAscent = true;
                gv.MakeSort();
                // MakeSort sorts the very DataView given as DataSource.
                Assert.Same(dv, gv.dataView);
                Assert.Equal("Zielony,Mleko,Alfa", kolejnosc());
                gv.SortAscent = false;
                gv.MakeSort();
                Assert.Equal("Alfa,Mleko,Zielony", kolejnosc());
                // SortChanged fires once per MakeSort and reports the column and the direction.
                Assert.Equal(new[] { "2+", "2-" }, zmiany);

                // x = 70 lies in "Nazwa", which spans 20 to 120 after the 20-wide checkbox column.
                // The first click sorts by it ascending, and the second reverses the order.
                gv.KliknijNaglowek(20 + 50);
                Assert.Equal("Alfa,Mleko,Zielony", kolejnosc());
                gv.KliknijNaglowek(20 + 50);
                Assert.Equal("Zielony,Mleko,Alfa", kolejnosc());
                // x = 5 hits the unheaded checkbox column, so no sort change is recorded.
                gv.KliknijNaglowek(5);
                Assert.Equal(new[] { "2+", "2-", "1+", "1-" }, zmiany);
                // Sorting keeps all three rows.
                Assert.Equal(3, gv.Count);
            }
        }

        [Fact]
        public void Columns_ShowNumbersWithTheCompositeFormat_AndDatesWithTheDateFormat()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under pl-PL the expected text uses a no-break space between thousands and a decimal
            // comma; finally restores the previous culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                var gv = new GridView();
                var kwota = new Tekst(gv) { StringFormat = "{0:#,##0.00}" };
                // StringFormat is a composite format, so 1234.5m with "{0:#,##0.00}" shows as 1
                // 234,50.
                Assert.Equal("1\u00a0234,50", kwota.Pokaz(1234.5m));
                // DBNull shows as an empty string in both column kinds.
                Assert.Equal("", kwota.Pokaz(DBNull.Value));
                // Without a StringFormat the value is shown unchanged.
                Assert.Equal("FS 12/2024", new Tekst(gv).Pokaz("FS 12/2024"));

                var data = new Data(gv) { StringFormat = "dd-MM-yyyy" };
                // The format drops the time of day.
                Assert.Equal("31-12-2024", data.Pokaz(new DateTime(2024, 12, 31, 15, 30, 0)));
                Assert.Equal("", data.Pokaz(DBNull.Value));
                // A changed StringFormat applies from the next display on.
                data.StringFormat = "yyyy-MM-dd";
                Assert.Equal("2024-12-31", data.Pokaz(new DateTime(2024, 12, 31)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
