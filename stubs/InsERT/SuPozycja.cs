// Zastępuje: Subiekt GT, Sfera (COM, przestrzeń InsERT): pozycje dokumentu (SuPozycje, SuPozycja).
// Pozycja to wiersz dok_Pozycja (pola ob_*); towar, stawka VAT i ceny z tw__Towar, tw_Cena, sl_StawkaVAT.
using System;
using System.Collections.Generic;
using Npgsql;

namespace InsERT
{
	public class SuPozycje
	{
		private readonly SuDokument m_Dokument;
		internal readonly List<SuPozycja> m_Lista = new List<SuPozycja>();

		internal SuPozycje(SuDokument A_Dokument)
		{
			m_Dokument = A_Dokument;
		}

		public int Liczba
		{
			get { return m_Lista.Count; }
		}

		// Towar wg symbolu (napis) albo identyfikatora, z ceną z tw_Cena i stawką VAT sprzedaży
		public object Dodaj(object A_Towar)
		{
			string strSql = "SELECT tw_Id, tw_Nazwa, tw_JednMiary, tw_IdVatSp, tc_CenaNetto1, tc_CenaBrutto1 FROM tw__Towar LEFT JOIN tw_Cena ON tc_IdTowar = tw_Id";
			strSql += A_Towar is string ? " WHERE tw_Symbol = @p0" : " WHERE tw_Id = @p0";
			Dictionary<string, object> towar = m_Dokument.m_Subiekt.Wiersz(strSql, A_Towar is string ? A_Towar : (object)Convert.ToInt32(A_Towar));
			if (towar == null)
			{
				throw new ArgumentException("Nie znaleziono towaru " + A_Towar + ".");
			}

			Dictionary<string, object> pola = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			pola["ob_TowId"] = towar["tw_Id"];
			pola["ob_Opis"] = towar["tw_Nazwa"];
			pola["ob_Jm"] = towar["tw_JednMiary"];
			pola["ob_VatId"] = towar["tw_IdVatSp"];
			pola["ob_Ilosc"] = 1m;
			pola["ob_Rabat"] = 0m;
			SuPozycja pozycja = new SuPozycja(m_Dokument, pola, Subiekt.Kwota(towar["tc_CenaNetto1"]), Subiekt.Kwota(towar["tc_CenaBrutto1"]));
			m_Lista.Add(pozycja);
			return pozycja;
		}

		// Pozycja o numerze 1..Liczba
		public object Wczytaj(object A_Lp)
		{
			return m_Lista[Convert.ToInt32(A_Lp) - 1];
		}
	}

	public class SuPozycja
	{
		private readonly SuDokument m_Dokument;
		internal readonly Dictionary<string, object> m_Pola;
		private decimal m_decNettoPrzed;
		private decimal m_decNettoPo;
		private decimal m_decBruttoPrzed;
		private decimal m_decBruttoPo;

		internal SuPozycja(SuDokument A_Dokument, Dictionary<string, object> A_Pola, decimal A_decNettoPo, decimal A_decBruttoPo)
		{
			m_Dokument = A_Dokument;
			m_Pola = A_Pola;
			m_decNettoPo = A_decNettoPo;
			m_decBruttoPo = A_decBruttoPo;
			decimal decRabat = Subiekt.Kwota(A_Pola["ob_Rabat"]);
			m_decNettoPrzed = decRabat < 100m ? Zaokraglij(A_decNettoPo * 100m / (100m - decRabat)) : A_decNettoPo;
			m_decBruttoPrzed = decRabat < 100m ? Zaokraglij(A_decBruttoPo * 100m / (100m - decRabat)) : A_decBruttoPo;
		}

		public object CenaNettoPrzedRabatem
		{
			get { return m_decNettoPrzed; }
			set
			{
				m_decNettoPrzed = Convert.ToDecimal(value);
				m_decBruttoPrzed = Brutto(m_decNettoPrzed);
				Rabatuj();
			}
		}

		public object CenaNettoPoRabacie
		{
			get { return m_decNettoPo; }
			set
			{
				m_decNettoPo = Convert.ToDecimal(value);
				m_decBruttoPo = Brutto(m_decNettoPo);
			}
		}

		public object CenaBruttoPrzedRabatem
		{
			get { return m_decBruttoPrzed; }
			set
			{
				m_decBruttoPrzed = Convert.ToDecimal(value);
				m_decNettoPrzed = Netto(m_decBruttoPrzed);
				Rabatuj();
			}
		}

		public object CenaBruttoPoRabacie
		{
			get { return m_decBruttoPo; }
			set
			{
				m_decBruttoPo = Convert.ToDecimal(value);
				m_decNettoPo = Netto(m_decBruttoPo);
			}
		}

		public object IloscJm
		{
			get { return m_Pola["ob_Ilosc"]; }
			set { m_Pola["ob_Ilosc"] = Convert.ToDecimal(value); }
		}

		public object RabatProcent
		{
			get { return m_Pola["ob_Rabat"]; }
			set
			{
				m_Pola["ob_Rabat"] = Convert.ToDecimal(value);
				Rabatuj();
			}
		}

		public object VatId
		{
			get { return Convert.ToInt32(m_Pola["ob_VatId"]); }
			set
			{
				if (m_Dokument.m_Subiekt.Wiersz("SELECT vat_Id FROM sl_StawkaVAT WHERE vat_Id = @p0", Convert.ToInt32(value)) == null)
				{
					throw new ArgumentException("Nie znaleziono stawki VAT o identyfikatorze " + value + ".");
				}
				m_Pola["ob_VatId"] = Convert.ToInt32(value);
			}
		}

		private decimal Stawka
		{
			get { return m_Dokument.Stawka(m_Pola["ob_VatId"]); }
		}

		private static decimal Zaokraglij(decimal A_decKwota)
		{
			return Math.Round(A_decKwota, 2, MidpointRounding.AwayFromZero);
		}

		private decimal Brutto(decimal A_decNetto)
		{
			return Zaokraglij(A_decNetto * (100m + Stawka) / 100m);
		}

		private decimal Netto(decimal A_decBrutto)
		{
			return Zaokraglij(A_decBrutto * 100m / (100m + Stawka));
		}

		private void Rabatuj()
		{
			decimal decRabat = Subiekt.Kwota(m_Pola["ob_Rabat"]);
			m_decNettoPo = Zaokraglij(m_decNettoPrzed * (100m - decRabat) / 100m);
			m_decBruttoPo = Zaokraglij(m_decBruttoPrzed * (100m - decRabat) / 100m);
		}

		// Wartości pozycji od cen netto albo brutto, jak liczony jest dokument
		internal void Przelicz(bool A_bOdNetto)
		{
			decimal decIlosc = Subiekt.Kwota(m_Pola["ob_Ilosc"]);
			decimal decNetto;
			decimal decBrutto;
			if (A_bOdNetto)
			{
				m_decBruttoPrzed = Brutto(m_decNettoPrzed);
				m_decBruttoPo = Brutto(m_decNettoPo);
				decNetto = Zaokraglij(decIlosc * m_decNettoPo);
				decBrutto = decNetto + Zaokraglij(decNetto * Stawka / 100m);
			}
			else
			{
				m_decNettoPrzed = Netto(m_decBruttoPrzed);
				m_decNettoPo = Netto(m_decBruttoPo);
				decBrutto = Zaokraglij(decIlosc * m_decBruttoPo);
				decNetto = Netto(decBrutto);
			}
			m_Pola["ob_VatProc"] = Stawka;
			m_Pola["ob_CenaNetto"] = m_decNettoPo;
			m_Pola["ob_CenaBrutto"] = m_decBruttoPo;
			m_Pola["ob_WartNetto"] = decNetto;
			m_Pola["ob_WartVat"] = decBrutto - decNetto;
			m_Pola["ob_WartBrutto"] = decBrutto;
		}

		internal SuPozycja Kopia(SuDokument A_Dokument)
		{
			Dictionary<string, object> pola = new Dictionary<string, object>(m_Pola, StringComparer.OrdinalIgnoreCase);
			pola.Remove("ob_Id");
			SuPozycja kopia = new SuPozycja(A_Dokument, pola, m_decNettoPo, m_decBruttoPo);
			kopia.m_decNettoPrzed = m_decNettoPrzed;
			kopia.m_decBruttoPrzed = m_decBruttoPrzed;
			return kopia;
		}

		internal void Zapisz(NpgsqlConnection A_Polaczenie, object A_DokId, int A_nLp, object A_MagId)
		{
			if (Subiekt.Wartosc(m_Pola, "ob_Id") == null)
			{
				m_Pola["ob_Id"] = Subiekt.Identyfikator(A_Polaczenie, "dok_Pozycja");
			}
			m_Pola["ob_DokHanId"] = A_DokId;
			m_Pola["ob_DokHanLp"] = A_nLp;
			m_Pola["ob_MagId"] = A_MagId;
			Subiekt.ZapiszWiersz(A_Polaczenie, "dok_Pozycja", "ob_Id", m_Pola, true);
		}
	}
}
