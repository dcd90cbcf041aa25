// Zastępuje: Subiekt GT, Sfera (COM, przestrzeń InsERT): dokument SuDokument. Nagłówek to wiersz
// dok__Dokument (pola dok_*), pozycje to wiersze dok_Pozycja. Zapisz nadaje numer (np. "FS 3/2026"),
// dopisuje adres kontrahenta do adr_Historia, należność kredytu do nz__Finanse i oznacza dokument
// źródłowy (NaPodstawie): WZ dostaje dok_DoDokId, ZK status 8 (zrealizowane), FSd niesie numer PAi.
using System;
using System.Collections.Generic;
using Npgsql;

namespace InsERT
{
	public class SuDokument
	{
		internal readonly Subiekt m_Subiekt;
		internal readonly Dictionary<string, object> m_Pola;
		private readonly Dictionary<int, decimal> m_Stawki = new Dictionary<int, decimal>();
		private Dictionary<string, object> m_Zrodlo = null;
		private bool m_bNowy;
		private bool m_bPlatnoscUstawiona = false;

		internal SuDokument(Subiekt A_Subiekt, int A_nTyp, int A_nPodtyp)
		{
			m_Subiekt = A_Subiekt;
			m_Pola = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			m_Pola["dok_Typ"] = A_nTyp;
			m_Pola["dok_Podtyp"] = A_nPodtyp;
			m_Pola["dok_DataWyst"] = DateTime.Today;
			m_Pola["dok_Status"] = 1;
			m_Pola["dok_NrPelnyOryg"] = string.Empty;
			m_Pola["dok_Waluta"] = "PLN";
			m_bNowy = true;
			Pozycje = new SuPozycje(this);
			// Paragony i faktury do paragonów Subiekt liczy od cen brutto, pozostałe od cen netto
			LiczonyOdCenNetto = (A_nTyp != 21 && A_nPodtyp != 1);
		}

		private SuDokument(Subiekt A_Subiekt, Dictionary<string, object> A_Pola)
		{
			m_Subiekt = A_Subiekt;
			m_Pola = A_Pola;
			m_bNowy = false;
			Pozycje = new SuPozycje(this);
			LiczonyOdCenNetto = (Convert.ToInt32(A_Pola["dok_Typ"]) != 21 && Convert.ToInt32(A_Pola["dok_Podtyp"]) != 1);
			foreach (Dictionary<string, object> wiersz in A_Subiekt.Wiersze("SELECT * FROM dok_Pozycja WHERE ob_DokHanId = @p0 ORDER BY ob_DokHanLp", A_Pola["dok_Id"]))
			{
				Pozycje.m_Lista.Add(new SuPozycja(this, wiersz, Subiekt.Kwota(wiersz["ob_CenaNetto"]), Subiekt.Kwota(wiersz["ob_CenaBrutto"])));
			}
		}

		internal static SuDokument Wczytaj(Subiekt A_Subiekt, object A_Id)
		{
			Dictionary<string, object> wiersz = A_Subiekt.Wiersz("SELECT * FROM dok__Dokument WHERE dok_Id = @p0", Convert.ToInt32(A_Id));
			return wiersz == null ? null : new SuDokument(A_Subiekt, wiersz);
		}

		#region Właściwości

		/// <summary>
		/// AutoPrzeliczanie is stored but never read in this stub, because Zapisz calls Przelicz
		/// every time. In Sfera this flag turns the document's automatic recalculation on or off.
		/// </summary>
		public bool AutoPrzeliczanie { get; set; }
		public bool LiczonyOdCenNetto { get; set; }
		public SuPozycje Pozycje { get; private set; }

		public object Identyfikator
		{
			get { return Pole("dok_Id"); }
		}

		public object Typ
		{
			get { return Convert.ToInt32(m_Pola["dok_Typ"]); }
		}

		public object NumerPelny
		{
			get { return Pole("dok_NrPelny"); }
		}

		public object DataWystawienia
		{
			get { return Pole("dok_DataWyst"); }
		}

		public object WartoscBrutto
		{
			get { return Pole("dok_WartBrutto"); }
		}

		public object KwotaDoZaplaty
		{
			get { return Pole("dok_KwDoZaplaty"); }
		}

		public object KontrahentId
		{
			get { return Pole("dok_PlatnikId"); }
			set
			{
				m_Pola["dok_OdbiorcaId"] = value;
				m_Pola["dok_PlatnikId"] = value;
				m_Pola["dok_OdbiorcaAdreshId"] = DBNull.Value;
				m_Pola["dok_PlatnikAdreshId"] = DBNull.Value;
			}
		}

		public string Wystawil
		{
			get { return Pole("dok_Wystawil") as string; }
			set { m_Pola["dok_Wystawil"] = value; }
		}

		public string Podtytul
		{
			get { return Pole("dok_Podtytul") as string; }
			set { m_Pola["dok_Podtytul"] = value; }
		}

		public object KategoriaId
		{
			get { return Pole("dok_KatId"); }
			set { m_Pola["dok_KatId"] = value; }
		}

		public object TransakcjaRodzajOperacjiVat
		{
			get { return Pole("dok_TransakcjaRodzajOperacjiVat"); }
			set { m_Pola["dok_TransakcjaRodzajOperacjiVat"] = value; }
		}

		public object WSTOPanstwoKonsumentaId
		{
			get { return Pole("dok_WSTOPanstwoKonsumentaId"); }
			set { m_Pola["dok_WSTOPanstwoKonsumentaId"] = value; }
		}

		public object PlatnoscGotowkaKwota
		{
			get { return Pole("dok_KwGotowka"); }
			set { Platnosc("dok_KwGotowka", value); }
		}

		public object PlatnoscGotowkaReszta
		{
			get { return Pole("dok_KwReszta"); }
			set { Platnosc("dok_KwReszta", value); }
		}

		public object PlatnoscKartaId
		{
			get { return Pole("dok_KartaId"); }
			set { Platnosc("dok_KartaId", value); }
		}

		public object PlatnoscKartaKwota
		{
			get { return Pole("dok_KwKarta"); }
			set { Platnosc("dok_KwKarta", value); }
		}

		public object PlatnoscKredytId
		{
			get { return Pole("dok_KredytId"); }
			set { Platnosc("dok_KredytId", value); }
		}

		public object PlatnoscKredytKwota
		{
			get { return Pole("dok_KwKredyt"); }
			set { Platnosc("dok_KwKredyt", value); }
		}

		public object PlatnoscKredytTermin
		{
			get { return Pusta(Pole("dok_PlatTermin")) ? Pole("dok_DataWyst") : Pole("dok_PlatTermin"); }
			set { Platnosc("dok_PlatTermin", value); }
		}

		public object PlatnoscPrzelewKwota
		{
			get { return Pole("dok_KwPrzelew"); }
			set { Platnosc("dok_KwPrzelew", value); }
		}

		public object PlatnoscRatyId
		{
			get { return Pole("dok_RatyId"); }
			set { Platnosc("dok_RatyId", value); }
		}

		public object PlatnoscRatyKwota
		{
			get { return Pole("dok_KwRaty"); }
			set { Platnosc("dok_KwRaty", value); }
		}

		#endregion

		#region Metody

		// Bierze kontrahenta, magazyn i pozycje z dokumentu źródłowego
		public void NaPodstawie(object A_Id)
		{
			SuDokument zrodlo = Wczytaj(m_Subiekt, A_Id);
			if (zrodlo == null)
			{
				throw new ArgumentException("Nie znaleziono dokumentu o identyfikatorze " + A_Id + ".");
			}

			m_Zrodlo = zrodlo.m_Pola;
			foreach (string strPole in new string[] { "dok_OdbiorcaId", "dok_OdbiorcaAdreshId", "dok_MagId", "dok_Waluta" })
			{
				m_Pola[strPole] = zrodlo.Pole(strPole);
			}
			bool bPlatnik = zrodlo.Pole("dok_PlatnikId") != null && !Convert.IsDBNull(zrodlo.Pole("dok_PlatnikId"));
			m_Pola["dok_PlatnikId"] = zrodlo.Pole(bPlatnik ? "dok_PlatnikId" : "dok_OdbiorcaId");
			m_Pola["dok_PlatnikAdreshId"] = zrodlo.Pole(bPlatnik ? "dok_PlatnikAdreshId" : "dok_OdbiorcaAdreshId");

			if (Convert.ToInt32(m_Zrodlo["dok_Typ"]) == 21)
			{
				m_Pola["dok_DoDokId"] = m_Zrodlo["dok_Id"];
				m_Pola["dok_DoDokNrPelny"] = m_Zrodlo["dok_NrPelny"];
			}

			foreach (SuPozycja pozycja in zrodlo.Pozycje.m_Lista)
			{
				Pozycje.m_Lista.Add(pozycja.Kopia(this));
			}
		}

		// Wartości pozycji i dokumentu z ilości, cen, rabatów i stawek VAT
		public void Przelicz()
		{
			decimal decNetto = 0m;
			decimal decVat = 0m;
			decimal decBrutto = 0m;
			foreach (SuPozycja pozycja in Pozycje.m_Lista)
			{
				pozycja.Przelicz(LiczonyOdCenNetto);
				decNetto += Subiekt.Kwota(pozycja.m_Pola["ob_WartNetto"]);
				decVat += Subiekt.Kwota(pozycja.m_Pola["ob_WartVat"]);
				decBrutto += Subiekt.Kwota(pozycja.m_Pola["ob_WartBrutto"]);
			}
			m_Pola["dok_WartNetto"] = decNetto;
			m_Pola["dok_WartVat"] = decVat;
			m_Pola["dok_WartBrutto"] = decBrutto;
			m_Pola["dok_KwDoZaplaty"] = decBrutto;

			// Bez płatności ustawionej przez program nowy dokument jest płacony gotówką
			if (m_bNowy && !m_bPlatnoscUstawiona)
			{
				m_Pola["dok_KwGotowka"] = decBrutto;
			}
		}

		public void Zapisz()
		{
			Przelicz();

			using (NpgsqlConnection polaczenie = m_Subiekt.Polacz())
			using (NpgsqlTransaction transakcja = polaczenie.BeginTransaction())
			{
				if (m_bNowy)
				{
					m_Pola["dok_Id"] = Subiekt.Identyfikator(polaczenie, "dok__Dokument");
					NadajNumer(polaczenie);
					if (Pusta(Pole("dok_MagId")))
					{
						m_Pola["dok_MagId"] = Subiekt.Polecenie(polaczenie, "SELECT MIN(mag_Id) FROM sl_Magazyn").ExecuteScalar();
					}
					if (Pusta(Pole("dok_PlatTermin")))
					{
						m_Pola["dok_PlatTermin"] = m_Pola["dok_DataWyst"];
					}
				}
				if (!Pusta(Pole("dok_PlatnikId")) && Pusta(Pole("dok_PlatnikAdreshId")))
				{
					object adrhId = ZapiszAdres(polaczenie);
					m_Pola["dok_OdbiorcaAdreshId"] = adrhId;
					m_Pola["dok_PlatnikAdreshId"] = adrhId;
				}

				Subiekt.ZapiszWiersz(polaczenie, "dok__Dokument", "dok_Id", m_Pola, m_bNowy);

				Subiekt.Polecenie(polaczenie, "DELETE FROM dok_Pozycja WHERE ob_DokHanId = @p0", m_Pola["dok_Id"]).ExecuteNonQuery();
				for (int n = 0; n < Pozycje.m_Lista.Count; n++)
				{
					Pozycje.m_Lista[n].Zapisz(polaczenie, m_Pola["dok_Id"], n + 1, m_Pola["dok_MagId"]);
				}

				if (m_bNowy)
				{
					ZapiszNaleznosc(polaczenie);
					OznaczZrodlo(polaczenie);
				}

				transakcja.Commit();
				m_bNowy = false;
			}
		}

		public void Zamknij()
		{
		}

		// Okno dokumentu Subiekta: tu go nie ma
		public void Wyswietl(object A_bTylkoDoOdczytu)
		{
		}

		/// <summary>
		/// A_bPokazOkno is ignored here, so no print dialog appears. In Sfera, Drukuj prints the
		/// document on a printer with the default template, and this argument decides whether the
		/// print window is shown first.
		/// </summary>
		public void Drukuj(object A_bPokazOkno)
		{
			Wydruk.Drukuj(this, Wydruk.WzorzecDomyslny(this));
		}

		public UstawieniaWydruku PodajUstawieniaDrukowania(object A_IdWzorca)
		{
			return new UstawieniaWydruku(A_IdWzorca);
		}

		public void DrukujWgUstawien(UstawieniaWydruku A_Ustawienia)
		{
			Wydruk.Drukuj(this, Wydruk.Wzorzec(this, A_Ustawienia));
		}

		/// <summary>
		/// A_Typ is ignored, so every file type gives the same one-page text PDF. Sfera instead
		/// renders the document's print template into the requested file type.
		/// </summary>
		public void DrukujDoPliku(string A_strPlik, TypPlikuEnum A_Typ)
		{
			Wydruk.DoPdf(this, A_strPlik);
		}

		#endregion

		#region Pomocnicze

		internal object Pole(string A_strPole)
		{
			return Subiekt.Wartosc(m_Pola, A_strPole);
		}

		private static bool Pusta(object A_Wartosc)
		{
			return A_Wartosc == null || Convert.IsDBNull(A_Wartosc);
		}

		private void Platnosc(string A_strPole, object A_Wartosc)
		{
			m_Pola[A_strPole] = A_Wartosc;
			m_bPlatnoscUstawiona = true;
		}

		// Stawka VAT (procent) z sl_StawkaVAT
		internal decimal Stawka(object A_VatId)
		{
			if (Pusta(A_VatId))
			{
				return 0m;
			}

			int nVatId = Convert.ToInt32(A_VatId);
			if (!m_Stawki.ContainsKey(nVatId))
			{
				Dictionary<string, object> wiersz = m_Subiekt.Wiersz("SELECT vat_Stawka FROM sl_StawkaVAT WHERE vat_Id = @p0", nVatId);
				m_Stawki[nVatId] = wiersz == null ? 0m : Subiekt.Kwota(wiersz["vat_Stawka"]);
			}
			return m_Stawki[nVatId];
		}

		// Kolejny numer w roku dla rodzaju dokumentu, np. "FS 3/2026"
		private void NadajNumer(NpgsqlConnection A_Polaczenie)
		{
			int nTyp = Convert.ToInt32(m_Pola["dok_Typ"]);
			string strSymbol = nTyp == 21 ? "PAi" : (Convert.ToInt32(m_Pola["dok_Podtyp"]) == 1 ? "FSd" : "FS");
			string strRok = "/" + ((DateTime)m_Pola["dok_DataWyst"]).Year;

			int nNr = 0;
			using (NpgsqlCommand cmd = Subiekt.Polecenie(A_Polaczenie, "SELECT dok_NrPelny FROM dok__Dokument WHERE dok_Typ = @p0 AND dok_NrPelny LIKE @p1", nTyp, strSymbol + " %" + strRok))
			using (NpgsqlDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					string strNumer = reader.GetString(0);
					int nNumer;
					if (int.TryParse(strNumer.Substring(strSymbol.Length + 1, strNumer.Length - strSymbol.Length - 1 - strRok.Length), out nNumer) && nNumer > nNr)
					{
						nNr = nNumer;
					}
				}
			}
			m_Pola["dok_Nr"] = nNr + 1;
			m_Pola["dok_NrPelny"] = string.Format("{0} {1}{2}", strSymbol, nNr + 1, strRok);
		}

		// Adres kontrahenta (adr__Ewid) zapamiętany w adr_Historia, tak jak wiąże go Subiekt
		private object ZapiszAdres(NpgsqlConnection A_Polaczenie)
		{
			int nAdrhId = Subiekt.Identyfikator(A_Polaczenie, "adr_Historia");
			string strSql = "INSERT INTO adr_Historia (adrh_Id, adrh_IdAdresu, adrh_Nazwa, adrh_NazwaPelna, adrh_Adres, adrh_Kod, adrh_Miejscowosc, adrh_IdPanstwo, adrh_NIP)";
			strSql += " SELECT @p0, adr_Id, adr_Nazwa, adr_NazwaPelna, adr_Adres, adr_Kod, adr_Miejscowosc, adr_IdPanstwo, adr_NIP FROM adr__Ewid WHERE adr_IdObiektu = @p1 AND adr_TypAdresu = 1";
			Subiekt.Polecenie(A_Polaczenie, strSql, nAdrhId, Convert.ToInt32(m_Pola["dok_PlatnikId"])).ExecuteNonQuery();
			return nAdrhId;
		}

		// Płatność kredytem zostawia należność (nz__Finanse), którą pokazuje vwFinanseRozSplaty
		private void ZapiszNaleznosc(NpgsqlConnection A_Polaczenie)
		{
			decimal decKredyt = Subiekt.Kwota(Pole("dok_KwKredyt"));
			if (decKredyt <= 0m)
			{
				return;
			}

			Dictionary<string, object> naleznosc = new Dictionary<string, object>();
			naleznosc["nzf_Id"] = Subiekt.Identyfikator(A_Polaczenie, "nz__Finanse");
			naleznosc["nzf_Typ"] = 39;
			naleznosc["nzf_TypObiektu"] = 1;
			naleznosc["nzf_IdObiektu"] = m_Pola["dok_PlatnikId"];
			naleznosc["nzf_IdDokumentAuto"] = m_Pola["dok_Id"];
			naleznosc["nzf_NumerPelny"] = m_Pola["dok_NrPelny"];
			naleznosc["nzf_Data"] = m_Pola["dok_DataWyst"];
			naleznosc["nzf_TerminPlatnosci"] = m_Pola["dok_PlatTermin"];
			naleznosc["nzf_WartoscPierwotna"] = decKredyt;
			naleznosc["nzf_Wartosc"] = decKredyt;
			Subiekt.ZapiszWiersz(A_Polaczenie, "nz__Finanse", "nzf_Id", naleznosc, true);
		}

		// Dokument źródłowy po realizacji: WZ i PAi wskazują fakturę, ZK przestaje być niezrealizowane
		private void OznaczZrodlo(NpgsqlConnection A_Polaczenie)
		{
			if (m_Zrodlo == null)
			{
				return;
			}

			switch (Convert.ToInt32(m_Zrodlo["dok_Typ"]))
			{
				case 11:
				case 21:
					Subiekt.Polecenie(A_Polaczenie, "UPDATE dok__Dokument SET dok_DoDokId = @p0, dok_DoDokNrPelny = @p1 WHERE dok_Id = @p2", m_Pola["dok_Id"], m_Pola["dok_NrPelny"], m_Zrodlo["dok_Id"]).ExecuteNonQuery();
					break;
				case 16:
					Subiekt.Polecenie(A_Polaczenie, "UPDATE dok__Dokument SET dok_Status = 8 WHERE dok_Id = @p0", m_Zrodlo["dok_Id"]).ExecuteNonQuery();
					break;
			}
		}

		#endregion
	}
}
