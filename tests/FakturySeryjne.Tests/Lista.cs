using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sirius;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// Lista okna (Sirius.GridView myResultGrid) tak, jak widzi ją użytkownik: wiersze jako tekst (kolumny oddzielone spacją,
    /// wiersze znakiem |, numery dokumentów bez roku, zaznaczony wiersz z gwiazdką), zaznaczanie spacją, liczniki paska stanu.
    /// </summary>
    public static class Lista
    {
        /// <summary>
        /// The year suffix is removed, so the expected texts do not depend on the current year.
        /// </summary>
        static readonly string s_Rok = "/" + DateTime.Today.Year;

        public static GridView Siatka(Control A_Okno)
        {
            return Uzytkownik.Pole<GridView>(A_Okno, "myResultGrid");
        }

        /// <summary>Widoczne wiersze w kolejności listy.</summary>
        public static string Wiersze(Control A_Okno, string A_strKolumny)
        {
            // Enumerating the view follows its sort and its filter.
            return Tekst(Siatka(A_Okno).dataView.Cast<DataRowView>().Select(r => r.Row), A_strKolumny);
        }

        /// <summary>Wszystkie wiersze tabeli w kolejności dopisania (np. wystawienia), bez sortowania i filtru listy.</summary>
        public static string Wiersze(DataTable A_Tabela, string A_strKolumny)
        {
            return Tekst(A_Tabela.Rows.Cast<DataRow>(), A_strKolumny);
        }

        static string Tekst(IEnumerable<DataRow> A_Wiersze, string A_strKolumny)
        {
            // Values become text through ToString in the current culture, so a decimal shows as
            // "16,5" under Polish settings.
            return string.Join("|", A_Wiersze.Select(r => string.Join(" ", A_strKolumny.Split(',').Select(k => r[k].ToString().Replace(s_Rok, "")))
                + (Zaznaczony(r) ? "*" : "")));
        }

        static bool Zaznaczony(DataRow A_Wiersz)
        {
            // The selection column may hold the int 1 or the bool True, depending on how the table
            // was built.
            return A_Wiersz.Table.Columns.Contains("w_IsSelect") && new[] { "1", "True" }.Contains(A_Wiersz["w_IsSelect"].ToString());
        }

        /// <summary>Zaznaczone wiersze tabeli (także te, które filtr ukrywa) wg kolumny.</summary>
        public static string Zaznaczone(Control A_Okno, string A_Kolumna)
        {
            // Table.Select ignores the view's filter and sorts by the given column.
            return string.Join("|", Siatka(A_Okno).dataView.Table.Select("w_IsSelect = 1", A_Kolumna).Select(r => r[A_Kolumna].ToString().Replace(s_Rok, "")));
        }

        /// <summary>Kursor na wierszu, w którym kolumna ma dany tekst (numer bez roku), i spacja; po kolei dla każdego tekstu.</summary>
        public static void Zaznacz(Control A_Okno, string A_Kolumna, params string[] A_Teksty)
        {
            GridView grid = Siatka(A_Okno);
            foreach (string tekst in A_Teksty)
            {
                // First throws when no visible row matches the text.
                grid.CurrentRowIndex = Enumerable.Range(0, grid.dataView.Count).First(n => grid.dataView[n][A_Kolumna].ToString().Replace(s_Rok, "") == tekst);
                // The Space goes through the window's MyResultGridKeyDown handler, not through the
                // grid itself.
                Uzytkownik.Kliknij(A_Okno, "MyResultGridKeyDown", grid, new KeyEventArgs(Keys.Space));
            }
        }

        /// <summary>Liczniki paska stanu: wszystkie/widoczne/zaznaczone.</summary>
        public static string Liczniki(Control A_Okno)
        {
            // The labels are read as the window last wrote them.
            return string.Join("/", new[] { "lPozycjeWszystkie", "lIloscWidoczne", "lIloscZaznaczonych" }.Select(l => Uzytkownik.Pole<ToolStripItem>(A_Okno, l).Text));
        }

        /// <summary>Wiersze okna podsumowania wystawienia (numery bez roku).</summary>
        public static string[] Podsumowanie(frmPodsumowanie A_Okno)
        {
            return Uzytkownik.Kontrolka<ListView>(A_Okno, "lvLista").Items.Cast<ListViewItem>().Select(i => i.Text.Replace(s_Rok, "").Trim()).ToArray();
        }
    }
}
