using System;
using System.Reflection;
using System.Windows.Forms;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// Okno główne tak, jak tworzy je start (Program): połączenie ADO bazy testowej, magazyn 1, operator ADMIN.
    /// Kontrola NIP w FrmMainLoad odrzuca firmę demo, więc test zaczyna za nią: otwiera połączenie,
    /// czyta parametry i wywołuje WczytajDane, jak robi to Load dla podmiotu z listy (z końcowym m_bFirst = false).
    /// </summary>
    public static class Zestawienie
    {
        public static frmMain Otworz(DemoDatabase A_Baza)
        {
            ADODB.Connection Con = new ADODB.Connection();
            Con.ConnectionString = A_Baza.ConnectionString;
            frmMain frm = new frmMain(Con, 1, "ADMIN");
            IntPtr uchwyt = frm.Handle;
            Uzytkownik.Pole<dynamic>(frm, "m_Connection").Open();
            Uzytkownik.Kliknij(frm, "ReadParameters");
            Uzytkownik.Kliknij(frm, "WczytajDane");
            frm.GetType().GetField("m_bFirst", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, false);
            return frm;
        }
    }
}
