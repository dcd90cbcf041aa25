// Zastępuje: Subiekt GT, Sfera (COM, przestrzeń InsERT): obiekt Subiekt i jego kolekcje Dokumenty,
// SuDokumentyManager, Kontrahenci, Uzytkownicy. Pracuje na bazie PostgreSQL programu przez Npgsql
// (tabele dok__Dokument, dok_Pozycja, adr_Historia, nz__Finanse, kh__Kontrahent, pd_Uzytkownik, ...).
using System;
using System.Collections.Generic;
using Npgsql;

namespace InsERT
{
	public class Subiekt
	{
		private readonly string m_strPolaczenie;

		internal Subiekt(string A_strPolaczenie)
		{
			m_strPolaczenie = A_strPolaczenie;
			Dokumenty = new SuDokumenty(this);
			SuDokumentyManager = new SuDokumentyManager(this);
			Kontrahenci = new Kontrahenci(this);
			Uzytkownicy = new Uzytkownicy(this);
		}

		public SuDokumenty Dokumenty { get; private set; }
		public SuDokumentyManager SuDokumentyManager { get; private set; }
		public Kontrahenci Kontrahenci { get; private set; }
		public Uzytkownicy Uzytkownicy { get; private set; }

		/// <summary>
		/// Does nothing in this stub, whereas in Sfera Zakoncz ends the Subiekt instance.
		/// </summary>
		public void Zakoncz()
		{
		}

		internal NpgsqlConnection Polacz()
		{
			NpgsqlConnection polaczenie = new NpgsqlConnection(m_strPolaczenie);
			polaczenie.Open();
			return polaczenie;
		}

		internal List<Dictionary<string, object>> Wiersze(string A_strSql, params object[] A_Parametry)
		{
			List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();
			using (NpgsqlConnection polaczenie = Polacz())
			using (NpgsqlCommand cmd = Polecenie(polaczenie, A_strSql, A_Parametry))
			using (NpgsqlDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					Dictionary<string, object> wiersz = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
					for (int n = 0; n < reader.FieldCount; n++)
					{
						wiersz[reader.GetName(n)] = reader.GetValue(n);
					}
					lista.Add(wiersz);
				}
			}
			return lista;
		}

		internal Dictionary<string, object> Wiersz(string A_strSql, params object[] A_Parametry)
		{
			List<Dictionary<string, object>> lista = Wiersze(A_strSql, A_Parametry);
			return lista.Count > 0 ? lista[0] : null;
		}

		internal static NpgsqlCommand Polecenie(NpgsqlConnection A_Polaczenie, string A_strSql, params object[] A_Parametry)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(A_strSql, A_Polaczenie);
			for (int n = 0; n < A_Parametry.Length; n++)
			{
				cmd.Parameters.AddWithValue("p" + n, A_Parametry[n] ?? DBNull.Value);
			}
			return cmd;
		}

		// Nowy identyfikator z tego samego generatora, którego używa program (spIdentyfikator)
		internal static int Identyfikator(NpgsqlConnection A_Polaczenie, string A_strTabela)
		{
			using (NpgsqlCommand cmd = Polecenie(A_Polaczenie, "SELECT * FROM spIdentyfikator(@p0, 1)", A_strTabela))
			{
				return Convert.ToInt32(cmd.ExecuteScalar());
			}
		}

		// INSERT wiersza (bez klucza A_strKlucz) albo UPDATE wiersza o kluczu A_strKlucz
		internal static void ZapiszWiersz(NpgsqlConnection A_Polaczenie, string A_strTabela, string A_strKlucz, Dictionary<string, object> A_Pola, bool A_bNowy)
		{
			List<string> kolumny = new List<string>(A_Pola.Keys);
			List<object> wartosci = new List<object>(A_Pola.Values);
			string strSql;
			if (A_bNowy)
			{
				List<string> parametry = kolumny.ConvertAll(k => "@p" + kolumny.IndexOf(k));
				strSql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", A_strTabela, string.Join(", ", kolumny), string.Join(", ", parametry));
			}
			else
			{
				List<string> przypisania = kolumny.ConvertAll(k => k + " = @p" + kolumny.IndexOf(k));
				wartosci.Add(A_Pola[A_strKlucz]);
				strSql = string.Format("UPDATE {0} SET {1} WHERE {2} = @p{3}", A_strTabela, string.Join(", ", przypisania), A_strKlucz, kolumny.Count);
			}
			using (NpgsqlCommand cmd = Polecenie(A_Polaczenie, strSql, wartosci.ToArray()))
			{
				cmd.ExecuteNonQuery();
			}
		}

		internal static object Wartosc(Dictionary<string, object> A_Pola, string A_strPole)
		{
			object wartosc;
			return A_Pola.TryGetValue(A_strPole, out wartosc) ? wartosc : null;
		}

		internal static decimal Kwota(object A_Wartosc)
		{
			return (A_Wartosc == null || Convert.IsDBNull(A_Wartosc)) ? 0m : Convert.ToDecimal(A_Wartosc);
		}
	}

	public class SuDokumenty
	{
		private readonly Subiekt m_Subiekt;

		internal SuDokumenty(Subiekt A_Subiekt)
		{
			m_Subiekt = A_Subiekt;
		}

		public object Dodaj(object A_Typ)
		{
			// Only FS and PAi are created here, and any other type throws ArgumentException,
			// whereas Sfera's Dodaj also creates other document kinds of SubiektDokumentEnum.
			switch ((SubiektDokumentEnum)A_Typ)
			{
				case SubiektDokumentEnum.gtaSubiektDokumentFS:
					return new SuDokument(m_Subiekt, 2, 0);
				case SubiektDokumentEnum.gtaSubiektDokumentPAi:
					return new SuDokument(m_Subiekt, 21, 2);
			}
			throw new ArgumentException("Nieobsługiwany typ dokumentu: " + A_Typ);
		}

		public object Wczytaj(object A_Id)
		{
			return SuDokument.Wczytaj(m_Subiekt, A_Id);
		}
	}

	public class SuDokumentyManager
	{
		private readonly Subiekt m_Subiekt;

		internal SuDokumentyManager(Subiekt A_Subiekt)
		{
			m_Subiekt = A_Subiekt;
		}

		public SuDokument WczytajDokument(object A_Id)
		{
			return SuDokument.Wczytaj(m_Subiekt, A_Id);
		}

		public SuDokument DodajFS()
		{
			return new SuDokument(m_Subiekt, 2, 0);
		}

		public SuDokument DodajFSd()
		{
			return new SuDokument(m_Subiekt, 2, 1);
		}

		public SuDokument DodajPAi()
		{
			return new SuDokument(m_Subiekt, 21, 2);
		}
	}

	public class Kontrahenci
	{
		private readonly Subiekt m_Subiekt;

		internal Kontrahenci(Subiekt A_Subiekt)
		{
			m_Subiekt = A_Subiekt;
		}

		// Symbol kontrahenta (napis) albo jego identyfikator
		public object Wczytaj(object A_SymbolLubId)
		{
			string strSql = "SELECT kh_Id, kh_EMail, kh_PlatOdroczone, kh_IdFormaP, adr_Nazwa FROM kh__Kontrahent";
			strSql += " LEFT JOIN adr__Ewid ON adr_IdObiektu = kh_Id AND adr_TypAdresu = 1";
			strSql += A_SymbolLubId is string ? " WHERE kh_Symbol = @p0" : " WHERE kh_Id = @p0";
			Dictionary<string, object> wiersz = m_Subiekt.Wiersz(strSql, A_SymbolLubId is string ? A_SymbolLubId : (object)Convert.ToInt32(A_SymbolLubId));
			return wiersz == null ? null : new Kontrahent(wiersz);
		}
	}

	public class Uzytkownicy
	{
		private readonly Subiekt m_Subiekt;

		internal Uzytkownicy(Subiekt A_Subiekt)
		{
			m_Subiekt = A_Subiekt;
		}

		public object Wczytaj(object A_Id)
		{
			Dictionary<string, object> wiersz = m_Subiekt.Wiersz("SELECT uz_Imie, uz_Nazwisko FROM pd_Uzytkownik WHERE uz_Id = @p0", Convert.ToInt32(A_Id));
			return wiersz == null ? null : new Uzytkownik(wiersz["uz_Imie"].ToString(), wiersz["uz_Nazwisko"].ToString());
		}
	}
}
