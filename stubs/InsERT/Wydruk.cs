// Zastępuje: Subiekt GT, Sfera (COM, przestrzeń InsERT): ustawienia wydruku (UstawieniaWydruku) i drukarkę.
// Drukowanie jest tu urządzeniem: Drukuj / DrukujWgUstawien zapisują wydruk tekstowy dokumentu do folderu
// ze zmiennej środowiskowej FAKTURY_SERYJNE_WYDRUKI (domyślnie <dane aplikacji użytkownika>/InsERT/Wydruki),
// DrukujDoPliku zapisuje mały plik PDF (jedna strona tekstu) pod podaną ścieżką.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace InsERT
{
	public class UstawieniaWydruku
	{
		internal readonly object m_IdWzorca;

		internal UstawieniaWydruku(object A_IdWzorca)
		{
			m_IdWzorca = A_IdWzorca;
		}
	}

	internal static class Wydruk
	{
		private const string m_strPolskie = "ąćęłńśźżĄĆĘŁŃŚŹŻ";
		private const string m_strGlify = "/aogonek /cacute /eogonek /lslash /nacute /sacute /zacute /zdotaccent /Aogonek /Cacute /Eogonek /Lslash /Nacute /Sacute /Zacute /Zdotaccent";

		internal static string Folder
		{
			get
			{
				string strFolder = Environment.GetEnvironmentVariable("FAKTURY_SERYJNE_WYDRUKI");
				if (string.IsNullOrEmpty(strFolder))
				{
					strFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InsERT"), "Wydruki");
				}
				return strFolder;
			}
		}

		// Wzorzec ustawiony domyślnie dla rodzaju wydruku (101 FS, 104 PAi, 107 KFS) na tym komputerze
		internal static string WzorzecDomyslny(SuDokument A_Dok)
		{
			int nTyp = (int)A_Dok.Typ;
			int nRodzaj = nTyp == 2 ? 101 : (nTyp == 21 ? 104 : (nTyp == 6 ? 107 : 0));
			Dictionary<string, object> wiersz = A_Dok.m_Subiekt.Wiersz("SELECT wzw_Nazwa FROM wy_WzDomyslny INNER JOIN wy_Wzorzec ON wzw_Id = wzd_WzorzecId WHERE wzd_Typ = @p0 AND wzd_NazwaKomputera = @p1", nRodzaj, Environment.MachineName);
			return wiersz == null ? null : wiersz["wzw_Nazwa"].ToString();
		}

		internal static string Wzorzec(SuDokument A_Dok, UstawieniaWydruku A_Ustawienia)
		{
			if (A_Ustawienia == null || A_Ustawienia.m_IdWzorca == null)
			{
				return WzorzecDomyslny(A_Dok);
			}
			Dictionary<string, object> wiersz = A_Dok.m_Subiekt.Wiersz("SELECT wzw_Nazwa FROM wy_Wzorzec WHERE wzw_Id = @p0", Convert.ToInt32(A_Ustawienia.m_IdWzorca));
			return wiersz == null ? null : wiersz["wzw_Nazwa"].ToString();
		}

		internal static void Drukuj(SuDokument A_Dok, string A_strWzorzec)
		{
			Directory.CreateDirectory(Folder);
			string strPlik = Path.Combine(Folder, string.Format("{0}_{1:yyyyMMdd_HHmmss_fff}.txt", NazwaPliku(A_Dok), DateTime.Now));
			File.WriteAllLines(strPlik, Wiersze(A_Dok, A_strWzorzec), new UTF8Encoding(false));
		}

		internal static string NazwaPliku(SuDokument A_Dok)
		{
			return A_Dok.NumerPelny.ToString().Trim().Replace(" ", "_").Replace("\\", "_").Replace("/", "_");
		}

		// Treść wydruku: numer, data, nabywca, pozycje, sumy i płatność
		internal static List<string> Wiersze(SuDokument A_Dok, string A_strWzorzec)
		{
			CultureInfo kultura = CultureInfo.GetCultureInfo("pl-PL");
			List<string> wiersze = new List<string>();
			wiersze.Add("Dokument " + A_Dok.NumerPelny);
			if (!string.IsNullOrEmpty(A_strWzorzec))
			{
				wiersze.Add("Wzorzec wydruku: " + A_strWzorzec);
			}
			wiersze.Add("Data wystawienia: " + ((DateTime)A_Dok.DataWystawienia).ToString("yyyy-MM-dd"));

			Dictionary<string, object> nabywca = A_Dok.m_Subiekt.Wiersz("SELECT * FROM adr_Historia WHERE adrh_Id = @p0", A_Dok.Pole("dok_PlatnikAdreshId") ?? DBNull.Value);
			if (nabywca != null)
			{
				wiersze.Add(string.Format("Nabywca: {0}, NIP: {1}", nabywca["adrh_Nazwa"], nabywca["adrh_NIP"]));
			}
			wiersze.Add("Wystawił: " + A_Dok.Wystawil);
			wiersze.Add(string.Empty);
			wiersze.Add("Lp. Towar | Ilość | Cena netto | Cena brutto | VAT % | Wartość netto | Wartość brutto");

			for (int n = 0; n < A_Dok.Pozycje.m_Lista.Count; n++)
			{
				Dictionary<string, object> pozycja = A_Dok.Pozycje.m_Lista[n].m_Pola;
				wiersze.Add(string.Format(kultura, "{0}. {1} | {2:0.####} {3} | {4:N2} | {5:N2} | {6:0.##} | {7:N2} | {8:N2}", n + 1,
					pozycja["ob_Opis"], Subiekt.Kwota(pozycja["ob_Ilosc"]), pozycja["ob_Jm"], Subiekt.Kwota(pozycja["ob_CenaNetto"]),
					Subiekt.Kwota(pozycja["ob_CenaBrutto"]), Subiekt.Kwota(pozycja["ob_VatProc"]), Subiekt.Kwota(pozycja["ob_WartNetto"]),
					Subiekt.Kwota(pozycja["ob_WartBrutto"])));
			}

			wiersze.Add(string.Empty);
			wiersze.Add(string.Format(kultura, "Razem: netto {0:N2}, VAT {1:N2}, brutto {2:N2}",
				Subiekt.Kwota(A_Dok.Pole("dok_WartNetto")), Subiekt.Kwota(A_Dok.Pole("dok_WartVat")), Subiekt.Kwota(A_Dok.WartoscBrutto)));
			wiersze.Add(string.Format(kultura, "Do zapłaty: {0:N2} {1}", Subiekt.Kwota(A_Dok.KwotaDoZaplaty), A_Dok.Pole("dok_Waluta")));
			wiersze.Add(string.Format(kultura, "Płatność: gotówka {0:N2}, karta {1:N2}, przelew {2:N2}, kredyt {3:N2}, termin {4:yyyy-MM-dd}",
				Subiekt.Kwota(A_Dok.PlatnoscGotowkaKwota), Subiekt.Kwota(A_Dok.PlatnoscKartaKwota), Subiekt.Kwota(A_Dok.PlatnoscPrzelewKwota),
				Subiekt.Kwota(A_Dok.PlatnoscKredytKwota), A_Dok.PlatnoscKredytTermin));
			return wiersze;
		}

		// Jedna strona PDF 1.4 z tekstem wydruku (Helvetica; polskie litery przez /Differences)
		internal static void DoPdf(SuDokument A_Dok, string A_strPlik)
		{
			StringBuilder tresc = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
			foreach (string strWiersz in Wiersze(A_Dok, WzorzecDomyslny(A_Dok)))
			{
				tresc.Append('(');
				foreach (char znak in strWiersz)
				{
					int nPolski = m_strPolskie.IndexOf(znak);
					char kod = nPolski >= 0 ? (char)(128 + nPolski) : (znak < 256 ? znak : '?');
					tresc.Append(kod == '(' || kod == ')' || kod == '\\' ? "\\" + kod : kod.ToString());
				}
				tresc.Append(") Tj T*\n");
			}
			tresc.Append("ET");

			string[] obiekty = new string[]
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 " + m_strGlify + "] >> >>",
				string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", tresc.Length, tresc)
			};

			Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> pozycje = new List<int>();
			for (int n = 0; n < obiekty.Length; n++)
			{
				pozycje.Add(pdf.Length);
				pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", n + 1, obiekty[n]);
			}
			int nXref = pdf.Length;
			pdf.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", obiekty.Length + 1);
			foreach (int nPozycja in pozycje)
			{
				pdf.AppendFormat("{0:0000000000} 00000 n \n", nPozycja);
			}
			pdf.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", obiekty.Length + 1, nXref);
			File.WriteAllBytes(A_strPlik, latin1.GetBytes(pdf.ToString()));
		}
	}
}
