using System;
using System.IO;
using System.Linq;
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
            // Reading Handle creates the window handle without showing the form, so the handlers
            // invoked below run on a live window.
            IntPtr uchwyt = frm.Handle;
            // The connection is opened here because the Load handler, which would open it, is
            // never run.
            Uzytkownik.Pole<dynamic>(frm, "m_Connection").Open();
            // Parameters are read before WczytajDane, the same order Load uses.
            Uzytkownik.Kliknij(frm, "ReadParameters");
            Uzytkownik.Kliknij(frm, "WczytajDane");
            frm.GetType().GetField("m_bFirst", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, false);
            return frm;
        }

        /// <summary>
        /// Okno z połączeniem i obiektem Subiekta okna głównego, jak otwiera je program (frmWysylkaFV: z tekstem połączenia),
        /// pokazane; użytkownik, jeśli jest, wie o nim.
        /// </summary>
        public static T Otworz<T>(frmMain A_Main, Uzytkownik A_Uzytkownik = null) where T : Form
        {
            dynamic con = Uzytkownik.Pole<dynamic>(A_Main, "m_Connection");
            // frmWysylkaFV takes the connection string, the other windows take the connection
            // object. The cast to object keeps this call statically bound despite the dynamic
            // operand.
            T frm = (T)Activator.CreateInstance(typeof(T), (object)(typeof(T) == typeof(frmWysylkaFV) ? con.ConnectionString : con), Uzytkownik.Pole<object>(A_Main, "m_SubiektGT"));
            if (A_Uzytkownik != null)
            {
                // The window is registered before Show, so anything it raises while showing
                // already reaches the user.
                A_Uzytkownik.Znane(frm);
            }
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>Druk do folderu testu (urządzenie wydruku stand-inu Sfery); zwraca wydruki po pracy.</summary>
        public static string[] Wydruki(Action A_Praca)
        {
            string folder = Path.Combine(Path.GetTempPath(), "FS.Wydruki." + Guid.NewGuid().ToString("N"));
            string przed = Environment.GetEnvironmentVariable("FAKTURY_SERYJNE_WYDRUKI");
            Environment.SetEnvironmentVariable("FAKTURY_SERYJNE_WYDRUKI", folder);
            try
            {
                A_Praca();
                // Files are sorted by path so the order is stable, and callers read index 0 as the
                // first print. No folder means nothing was printed, so the result is an empty
                // array.
                return Directory.Exists(folder) ? Directory.GetFiles(folder).OrderBy(p => p).Select(File.ReadAllText).ToArray() : new string[0];
            }
            finally
            {
                // Restoring a null previous value removes the variable again.
                Environment.SetEnvironmentVariable("FAKTURY_SERYJNE_WYDRUKI", przed);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
