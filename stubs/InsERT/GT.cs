// Zastępuje: Subiekt GT, Sfera (COM, przestrzeń InsERT): obiekt GT / GTClass, Dodatki / DodatkiClass
// i wyliczenia, których używa program. GT.Uruchom łączy się z tą samą bazą PostgreSQL co program
// (Serwer = host[,port], Baza, Uzytkownik i hasło zaszyfrowane przez Dodatki.Szyfruj) i zwraca Subiekt.
using System;
using System.Text;
using Npgsql;

namespace InsERT
{
	public enum AutentykacjaEnum
	{
		gtaAutentykacjaWindows = 0,
		gtaAutentykacjaMieszana = 1
	}

	public enum ProduktEnum
	{
		gtaProduktSubiekt = 1
	}

	public enum SubiektDokumentEnum
	{
		gtaSubiektDokumentFS = -2,
		gtaSubiektDokumentPAi = -16
	}

	public enum TypPlikuEnum
	{
		gtaTypPlikuPDF = 1,
		pdPDF = gtaTypPlikuPDF
	}

	public class GT
	{
		public AutentykacjaEnum Autentykacja { get; set; }
		public string Serwer { get; set; }
		public string Baza { get; set; }
		public string Uzytkownik { get; set; }
		public string UzytkownikHaslo { get; set; }
		public ProduktEnum Produkt { get; set; }

		/// <summary>
		/// A_Dopasuj and A_Tryb are ignored in this stub, which only opens and closes a database
		/// connection; in Sfera they choose how Subiekt is started.
		/// </summary>
		public object Uruchom(object A_Dopasuj, object A_Tryb)
		{
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
			System.Data.OleDb.OleDbConnection.UstawSerwer(builder, Serwer ?? string.Empty);
			builder.Database = Baza;
			if (Autentykacja == AutentykacjaEnum.gtaAutentykacjaMieszana)
			{
				builder.Username = Uzytkownik;
				builder.Password = Encoding.UTF8.GetString(Convert.FromBase64String(UzytkownikHaslo ?? string.Empty));
			}

			Subiekt subiekt = new Subiekt(builder.ConnectionString);
			using (NpgsqlConnection polaczenie = subiekt.Polacz())
			{
			}
			return subiekt;
		}
	}

	public class GTClass : GT
	{
	}

	public class Dodatki
	{
		public string Szyfruj(string A_strHaslo)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(A_strHaslo ?? string.Empty));
		}
	}

	public class DodatkiClass : Dodatki
	{
	}
}
