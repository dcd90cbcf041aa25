// Zastępuje: Subiekt GT, Sfera (COM, przestrzeń InsERT): obiekty Kontrahent i Uzytkownik,
// wczytane z kh__Kontrahent (z adresem z adr__Ewid) i z pd_Uzytkownik.
using System;
using System.Collections.Generic;

namespace InsERT
{
	public class Kontrahent
	{
		private readonly Dictionary<string, object> m_Pola;

		internal Kontrahent(Dictionary<string, object> A_Pola)
		{
			m_Pola = A_Pola;
		}

		public object Identyfikator
		{
			get { return m_Pola["kh_Id"]; }
		}

		public object Nazwa
		{
			get { return m_Pola["adr_Nazwa"]; }
		}

		public object Email
		{
			get { return m_Pola["kh_EMail"]; }
		}

		public object KredytKupiecki
		{
			get { return !Convert.IsDBNull(m_Pola["kh_PlatOdroczone"]) && Convert.ToBoolean(m_Pola["kh_PlatOdroczone"]); }
		}

		public object KredytKupieckiTerminId
		{
			get { return m_Pola["kh_IdFormaP"]; }
		}

		/// <summary>
		/// Does nothing in this stub; in Sfera, Zamknij closes the object.
		/// </summary>
		public void Zamknij()
		{
		}
	}

	public class Uzytkownik
	{
		internal Uzytkownik(string A_strImie, string A_strNazwisko)
		{
			Imie = A_strImie;
			Nazwisko = A_strNazwisko;
		}

		public string Imie { get; private set; }
		public string Nazwisko { get; private set; }
	}
}
