/*
 * Runs one local SMTP server for the whole test run and reads back what it received. The first
 * read of Port picks a free loopback port and starts the aiosmtpd Mailbox handler through a shell.
 * It then waits until that port accepts connections. Each delivered message becomes a file under
 * Katalog/new. A test takes Znacznik before the action it checks and passes it to Od, which parses
 * only the files that appeared since into Wiadomosc objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// Serwer pocztowy testów: aiosmtpd z Debiana na wolnym porcie 127.0.0.1, każda wiadomość jako plik
    /// w Maildir; jeden na przebieg testów. DemoDatabase kieruje na niego ustawienie serwera SMTP swojej kopii
    /// (w bazie demo: 127.0.0.1:2525).
    /// </summary>
    public static class SerwerPoczty
    {
        /// <summary>
        /// The GUID in the folder name keeps each run's mailbox apart from other runs'.
        /// </summary>
        public static readonly string Katalog = Path.Combine(Path.GetTempPath(), "FakturySeryjne.Maildir." + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Lazy in its default thread-safe mode runs Uruchom once, on the first read of Port, and
        /// every later read returns that same port.
        /// </summary>
        static readonly Lazy<int> s_Port = new Lazy<int>(Uruchom);

        public static int Port
        {
            get { return s_Port.Value; }
        }

        /// <summary>Znacznik: nazwy wiadomości już obecnych; Od(znacznik) zwraca tylko nowsze.</summary>
        public static HashSet<string> Znacznik()
        {
            return new HashSet<string>(Pliki());
        }

        /// <summary>Wiadomości, które przyszły po znaczniku.</summary>
        public static List<Wiadomosc> Od(HashSet<string> A_Znacznik)
        {
            // Each new file is read whole as UTF-8 and parsed. The order follows
            // Directory.GetFiles, so callers sort the result themselves.
            return Pliki().Where(p => !A_Znacznik.Contains(p)).Select(p => new Wiadomosc(File.ReadAllText(p, Encoding.UTF8))).ToList();
        }

        static IEnumerable<string> Pliki()
        {
            string nowe = Path.Combine(Katalog, "new");
            // Before the first delivery the new folder may not exist; the empty array then gives
            // an empty Znacznik, and Od returns nothing.
            return Directory.Exists(nowe) ? Directory.GetFiles(nowe) : new string[0];
        }

        static int Uruchom()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped
            // straight away so aiosmtpd can bind the same number.
            TcpListener wolny = new TcpListener(IPAddress.Loopback, 0);
            wolny.Start();
            int nPort = ((IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();
            // serwer kończy się razem z procesem testów
            Process.Start(new ProcessStartInfo("/bin/sh", string.Format("-c \"/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:{0} -c aiosmtpd.handlers.Mailbox {1} & s=$!; while kill -0 {2} 2>/dev/null; do sleep 1; done; kill $s\"",
                nPort, Katalog, Process.GetCurrentProcess().Id)) { UseShellExecute = false });
            // Tries to connect every 100 ms, at most 100 times (about 10 seconds). The first
            // accepted connection is closed at once and the port returned.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", nPort))
                    {
                        return nPort;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // If the server never answered, the port is returned anyway, and sending to it fails
            // later.
            return nPort;
        }
    }

    /// <summary>Wiadomość z Maildir: nagłówki, treść tekstowa i nazwy załączników (MIME rozkodowane).</summary>
    public sealed class Wiadomosc
    {
        public string Do, Temat, Tresc = string.Empty;
        public readonly List<string> Zalaczniki = new List<string>();
        /// <summary>
        /// Header names compare case-insensitively, and a repeated header keeps its last value.
        /// </summary>
        public readonly Dictionary<string, string> Naglowki = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Wiadomosc(string A_Surowa)
        {
            Czesc(A_Surowa, true);
            Do = Naglowek("To");
            Temat = Naglowek("Subject");
        }

        string Naglowek(string A_Nazwa)
        {
            string wartosc;
            return Naglowki.TryGetValue(A_Nazwa, out wartosc) ? wartosc : null;
        }

        void Czesc(string A_Tekst, bool A_Glowna)
        {
            // The headers end at the first blank line. With none, the whole text is headers and
            // the body is empty.
            int nKoniec = A_Tekst.IndexOf("\n\n", StringComparison.Ordinal);
            // Folded continuation lines are joined with one space, e.g. "Subject: a\n b" becomes
            // "Subject: a b".
            string naglowki = Regex.Replace((nKoniec < 0 ? A_Tekst : A_Tekst.Substring(0, nKoniec)).Replace("\r", ""), @"\n[ \t]+", " ");
            string cialo = nKoniec < 0 ? string.Empty : A_Tekst.Substring(nKoniec + 2);
            Dictionary<string, string> h = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string linia in naglowki.Split('\n'))
            {
                int n = linia.IndexOf(':');
                if (n > 0)
                {
                    h[linia.Substring(0, n).Trim()] = Slowa(linia.Substring(n + 1).Trim());
                }
            }
            // Only the outermost part's headers are kept, so nested parts' Content-Type lines do
            // not replace the message's own.
            if (A_Glowna)
            {
                foreach (KeyValuePair<string, string> p in h)
                {
                    Naglowki[p.Key] = p.Value;
                }
            }
            string typ, kodowanie, dyspozycja;
            h.TryGetValue("Content-Type", out typ);
            h.TryGetValue("Content-Transfer-Encoding", out kodowanie);
            h.TryGetValue("Content-Disposition", out dyspozycja);
            Match granica = Regex.Match(typ ?? string.Empty, "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            if (granica.Success)
            {
                // Splitting on "--" plus the boundary yields the preamble first, which Skip(1)
                // drops. The piece after the closing delimiter starts with "--" and is skipped.
                // Every other part is parsed recursively.
                foreach (string c in cialo.Replace("\r", "").Split(new[] { "--" + granica.Groups[1].Value }, StringSplitOptions.None).Skip(1))
                {
                    if (!c.StartsWith("--"))
                    {
                        Czesc(c.TrimStart('\n'), false);
                    }
                }
                return;
            }
            Match nazwa = Regex.Match((dyspozycja ?? string.Empty) + ";" + (typ ?? string.Empty), "(?:file)?name=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            // A part counts as an attachment when its disposition says so, or when it has a name
            // and a non-text type; a part with no Content-Type counts as text. Other parts are
            // decoded and appended to Tresc.
            if ((dyspozycja ?? string.Empty).StartsWith("attachment", StringComparison.OrdinalIgnoreCase) || (nazwa.Success && !(typ ?? "text").StartsWith("text")))
            {
                Zalaczniki.Add(Slowa(nazwa.Groups[1].Value));
            }
            else
            {
                Tresc += Rozkoduj(cialo, kodowanie);
            }
        }

        static string Rozkoduj(string A_Cialo, string A_Kodowanie)
        {
            switch ((A_Kodowanie ?? string.Empty).ToLowerInvariant())
            {
                case "base64":
                    return Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(A_Cialo, @"\s", "")));
                case "quoted-printable":
                    // Soft line breaks "=\n" are removed first, so an escape split across lines is
                    // joined.
                    return Qp(A_Cialo.Replace("\r", "").Replace("=\n", ""));
                default:
                    return A_Cialo;
            }
        }

        static string Qp(string A_Tekst)
        {
            List<byte> bajty = new List<byte>();
            for (int i = 0; i < A_Tekst.Length; i++)
            {
                // "=C4=85" adds bytes C4 and 85, which decode together to "ą". A "=" too close to
                // the end for two hex digits stays literal.
                if (A_Tekst[i] == '=' && i + 2 < A_Tekst.Length)
                {
                    bajty.Add(Convert.ToByte(A_Tekst.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    bajty.AddRange(Encoding.UTF8.GetBytes(A_Tekst[i].ToString()));
                }
            }
            return Encoding.UTF8.GetString(bajty.ToArray());
        }

        // =?utf-8?B?...?= i =?utf-8?Q?...?= w nagłówkach
        static string Slowa(string A_Tekst)
        {
            // Whitespace between adjacent encoded words is dropped, so a header split into several
            // words rejoins without spaces.
            string wynik = Regex.Replace(A_Tekst, @"\?=\s+=\?", "?==?");
            // B words are decoded with the charset they name. Q words have underscores turned into
            // spaces and go through Qp, which reads the bytes as UTF-8.
            return Regex.Replace(wynik, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", m => m.Groups[2].Value.ToUpperInvariant() == "B"
                ? Encoding.GetEncoding(m.Groups[1].Value).GetString(Convert.FromBase64String(m.Groups[3].Value))
                : Qp(m.Groups[3].Value.Replace('_', ' ')));
        }
    }
}
