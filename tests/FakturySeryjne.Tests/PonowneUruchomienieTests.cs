/*
 * Runs the built program as a separate mono process on a copy of the demo database, and checks
 * that with the restart setting on, closing it starts it again with the same configuration. The
 * executable is copied to a temporary folder with its own config, whose Polaczenie value is the
 * test database, so the build folder stays untouched. Ekran finds the refusal message window on
 * the X display by its title and closes it with WM_DELETE_WINDOW. Argumenty finds the second
 * process through /proc command lines. In finally, any process still running is killed and the
 * folder is deleted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// Ponowne uruchomienie po zamknięciu (FAKTURY_SERYJNE2.adr_NrLokalu = 1) na prawdziwym programie: mono FakturySeryjne.exe
    /// z konfiguracją wskazującą kopię bazy demo. Program odmawia pracy z podmiotem demo i się zamyka; z tym ustawieniem
    /// uruchamia się ponownie tak samo. Użytkownik zamyka okno komunikatu (jak krzyżykiem), drugi program test kończy po jego id.
    /// </summary>
    [Collection("Okna")]
    public class PonowneUruchomienieTests
    {
        /// <summary>
        /// Ekran compares top-level window titles with this text exactly, for both the first and
        /// the second run.
        /// </summary>
        const string Odmowa = "Niepoprawny numer NIP";

        [Fact]
        public void Zamkniecie_ZUstawieniemRestartu_UruchamiaProgramPonownieZKonfiguracji()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "FS.Program." + Guid.NewGuid().ToString("N"));
            string exe = Path.Combine(folder, "FakturySeryjne.exe");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(bin, "FakturySeryjne.exe"), exe);
            Process pierwszy = null;
            Process drugi = null;
            using (var db = new DemoDatabase())
            {
                try
                {
                    db.Execute("UPDATE adr__Ewid SET adr_NrLokalu = '1' WHERE adr_Symbol = 'FAKTURY_SERYJNE2'");
                    // Group 1 keeps the key="Polaczenie" value=" prefix, and everything up to the
                    // closing quote is replaced with the test connection string.
                    File.WriteAllText(exe + ".config", Regex.Replace(File.ReadAllText(Path.Combine(bin, "FakturySeryjne.exe.config")),
                        "(key=\"Polaczenie\" value=\")[^\"]*", m => m.Groups[1].Value + db.ConnectionString));
                    // The quotes keep the path a single argument even if it contains spaces;
                    // UseShellExecute must be false for EnvironmentVariables to take effect.
                    ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
                    // MONO_PATH points assembly lookup at the build folder, because the temporary
                    // folder holds only the exe and its config.
                    start.EnvironmentVariables["MONO_PATH"] = bin;
                    pierwszy = Process.Start(start);

                    Assert.True(Ekran.Zamknij(Odmowa), "brak komunikatu pierwszego programu");
                    // The first program gets up to 30 s to exit after its window is closed.
                    Assert.True(pierwszy.WaitForExit(30000));
                    // Polls up to 300 times, 100 ms apart (about 30 s), for another process whose
                    // last command-line argument is the copied exe; the first process is excluded
                    // by its id.
                    for (int i = 0; i < 300 && drugi == null; i++, Thread.Sleep(100))
                    {
                        drugi = Process.GetProcesses().FirstOrDefault(p => p.Id != pierwszy.Id && Argumenty(p.Id).LastOrDefault() == exe);
                    }
                    Assert.NotNull(drugi);
                    // Two arguments, the runtime and the exe path, so the restarted program gets
                    // no extra arguments.
                    Assert.Equal(2, Argumenty(drugi.Id).Length);
                    // drugi program przeczytał konfigurację i doszedł do tej samej kontroli
                    Assert.True(Ekran.Czekaj(Odmowa) != IntPtr.Zero, "brak komunikatu drugiego programu");
                }
                finally
                {
                    // The second program is stopped before the first, and processes that have
                    // already exited are skipped; the folder is deleted only after both are gone.
                    foreach (Process p in new[] { drugi, pierwszy }.Where(p => p != null && !p.HasExited))
                    {
                        p.Kill();
                        p.WaitForExit(10000);
                    }
                    Directory.Delete(folder, true);
                }
            }
        }

        static string[] Argumenty(int A_nPid)
        {
            try
            {
                // /proc/<pid>/cmdline holds the arguments separated by NUL with a trailing NUL,
                // which is trimmed before the split.
                return File.ReadAllText("/proc/" + A_nPid + "/cmdline").TrimEnd('\0').Split('\0');
            }
            catch (IOException)
            {
                // A process that ends between listing and reading gives an IOException; the empty
                // array then never matches the exe.
                return new string[0];
            }
        }

        /// <summary>Okna na ekranie testu (X11): szukanie okna po tytule i zamknięcie go tak, jak zamyka je menedżer okien.</summary>
        static class Ekran
        {
            /// <summary>
            /// Fields follow Xlib's XClientMessageEvent, with IntPtr for its pointer- and
            /// long-sized members, which matches 64-bit Linux. Size pads the struct to the full
            /// event size that XSendEvent copies.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 192)]
            struct XClientMessageEvent
            {
                public int type;
                public IntPtr serial;
                public int send_event;
                public IntPtr display;
                public IntPtr window;
                public IntPtr message_type;
                public int format;
                public IntPtr data0, data1, data2, data3, data4;
            }

            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr A_Nazwa);
            [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr A_Ekran);
            [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr A_Ekran);
            [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr A_Ekran, IntPtr A_Okno, out IntPtr A_Korzen, out IntPtr A_Rodzic, out IntPtr A_Dzieci, out int A_nDzieci);
            [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr A_Ekran, IntPtr A_Okno, out IntPtr A_Nazwa);
            [DllImport("libX11.so.6")] static extern int XFree(IntPtr A_Dane);
            [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr A_Ekran, string A_Nazwa, bool A_bIstniejacy);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr A_Ekran, IntPtr A_Okno, bool A_bDalej, IntPtr A_Maska, ref XClientMessageEvent A_Zdarzenie);
            [DllImport("libX11.so.6")] static extern int XFlush(IntPtr A_Ekran);

            /// <summary>Czeka (do 60 s) na okno najwyższego poziomu o tytule; zwraca je albo zero.</summary>
            public static IntPtr Czekaj(string A_Tytul)
            {
                // A null name opens the display named by the DISPLAY environment variable; each
                // call opens and closes its own connection.
                IntPtr ekran = XOpenDisplay(IntPtr.Zero);
                try
                {
                    for (int i = 0; i < 600; i++, Thread.Sleep(100))
                    {
                        IntPtr korzen, rodzic, dzieci;
                        int nDzieci;
                        // Only children of the root window are searched, so a window is found only
                        // when it is a top-level window.
                        XQueryTree(ekran, XDefaultRootWindow(ekran), out korzen, out rodzic, out dzieci, out nDzieci);
                        IntPtr[] okna = new IntPtr[nDzieci];
                        if (nDzieci > 0)
                        {
                            // The child ids are copied into managed memory and the Xlib list is
                            // then freed; with no children there is nothing to copy or free.
                            Marshal.Copy(dzieci, okna, 0, nDzieci);
                            XFree(dzieci);
                        }
                        foreach (IntPtr okno in okna)
                        {
                            IntPtr nazwa;
                            // XFetchName returns nonzero on success; windows without a name are
                            // skipped.
                            if (XFetchName(ekran, okno, out nazwa) != 0 && nazwa != IntPtr.Zero)
                            {
                                string tytul = Marshal.PtrToStringAnsi(nazwa);
                                XFree(nazwa);
                                // Titles must match exactly, including case.
                                if (tytul == A_Tytul)
                                {
                                    return okno;
                                }
                            }
                        }
                    }
                    return IntPtr.Zero;
                }
                finally
                {
                    XCloseDisplay(ekran);
                }
            }

            /// <summary>Zamyka okno o tytule (WM_DELETE_WINDOW); false, gdy okno się nie pojawiło.</summary>
            public static bool Zamknij(string A_Tytul)
            {
                IntPtr okno = Czekaj(A_Tytul);
                if (okno == IntPtr.Zero)
                {
                    return false;
                }
                // Czekaj has closed its connection, so a new one is opened, and the atoms are
                // looked up on it.
                IntPtr ekran = XOpenDisplay(IntPtr.Zero);
                XClientMessageEvent zdarzenie = new XClientMessageEvent
                {
                    type = 33, // ClientMessage
                    display = ekran,
                    window = okno,
                    message_type = XInternAtom(ekran, "WM_PROTOCOLS", false),
                    format = 32,
                    data0 = XInternAtom(ekran, "WM_DELETE_WINDOW", false)
                };
                // With an empty event mask Xlib sends the event to the client that created the
                // window, which is how a window manager asks a window to close.
                XSendEvent(ekran, okno, false, IntPtr.Zero, ref zdarzenie);
                // XFlush pushes the request out before the connection is closed.
                XFlush(ekran);
                XCloseDisplay(ekran);
                // True means the request was sent, not that the window has closed; the caller
                // waits for the process to exit separately.
                return true;
            }
        }
    }
}
