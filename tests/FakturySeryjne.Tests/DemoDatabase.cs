/*
 * Gives each test its own PostgreSQL database, copied from a template. OpenConnection hands out
 * the program's OleDb connections. Dispose closes those connections, clears the Npgsql pools and
 * drops the copy. Scalar and Execute run SQL on short-lived connections of their own.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Npgsql;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// Świeża kopia bazy demonstracyjnej subiekt_demo (lub $FS_BAZA_DEMO; zakłada ją stubs/db/setup) na czas jednego testu
    /// lub klasy testów; Dispose ją usuwa. ConnectionString ma postać, w jakiej Subiekt podaje połączenie ADO.
    /// </summary>
    public sealed class DemoDatabase : IDisposable
    {
        /// <summary>
        /// The same credentials go into both the Npgsql connections and the OleDb connection
        /// string.
        /// </summary>
        const string Haslo = "Demo.2026";
        const string Uzytkownik = "sa";

        readonly List<IDisposable> m_Polaczenia = new List<IDisposable>();

        public DemoDatabase()
        {
            // The "N" format gives only hex digits, so the name needs no quoting in CREATE or DROP
            // DATABASE.
            Name = "fs_test_" + Guid.NewGuid().ToString("N");
            // Copying fails with SQLSTATE 55006 while another session uses the template, so this
            // retries every 250 ms up to 40 times and then lets the error through.
            for (int nProba = 0; ; nProba++)
            {
                try
                {
                    Serwer("CREATE DATABASE " + Name + " TEMPLATE " + (Environment.GetEnvironmentVariable("FS_BAZA_DEMO") ?? "subiekt_demo"));
                    break;
                }
                catch (PostgresException ex) when (ex.SqlState == "55006" && nProba < 40)
                {
                    // wzorzec kopiuje właśnie inny test
                    Thread.Sleep(250);
                }
            }
            // The setting is made on the database, so every later connection reads dd-MM-yyyy
            // literals day first.
            Serwer("ALTER DATABASE " + Name + " SET DateStyle = 'ISO, DMY'");
            // This has to run after the copy exists, because Execute connects to it by Name.
            Execute("UPDATE adr__Ewid SET adr_TypAdresu = " + SerwerPoczty.Port + " WHERE adr_Symbol = 'FAKTURY_SERYJNE'");
            // The string ends with ';' because OpenConnection appends further keys.
            ConnectionString = string.Format("Provider=SQLOLEDB.1;Password={0};Persist Security Info=True;User ID={1};Initial Catalog={2};Data Source=localhost;",
                Haslo, Uzytkownik, Name);
        }

        public string Name { get; }

        public string ConnectionString { get; }

        /// <summary>Otwarte połączenie programu (System.Data.OleDb ze stubs/OleDb), zamykane w Dispose.</summary>
        public dynamic OpenConnection()
        {
            // Reflection takes the connection type from GetDataView's first parameter, so the test
            // never names the type.
            Type typ = typeof(DataInterface).GetMethod("GetDataView").GetParameters()[0].ParameterType;
            dynamic polaczenie = Activator.CreateInstance(typ, ConnectionString + "Connection Timeout=100;Current Language=Polish;");
            polaczenie.Open();
            // The connection is kept here so that Dispose can close it.
            m_Polaczenia.Add((IDisposable)polaczenie);
            return polaczenie;
        }

        /// <summary>
        /// Each call opens its own connection; ExecuteScalar gives null when the query returns no
        /// rows, and tests assert on that.
        /// </summary>
        public object Scalar(string sql)
        {
            using (NpgsqlConnection polaczenie = Otworz(Name))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, polaczenie))
            {
                return cmd.ExecuteScalar();
            }
        }

        public int Execute(string sql)
        {
            using (NpgsqlConnection polaczenie = Otworz(Name))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, polaczenie))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Program connections are closed and pools cleared first; WITH (FORCE) then ends any
        /// session still attached, so the drop does not fail.
        /// </summary>
        public void Dispose()
        {
            m_Polaczenia.ForEach(p => p.Dispose());
            NpgsqlConnection.ClearAllPools();
            Serwer("DROP DATABASE IF EXISTS " + Name + " WITH (FORCE)");
        }

        /// <summary>
        /// Connects to the postgres database, because a database can't be dropped while connected
        /// to it.
        /// </summary>
        static void Serwer(string sql)
        {
            using (NpgsqlConnection polaczenie = Otworz("postgres"))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, polaczenie))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pooling is off, so closing a connection ends its session instead of leaving it idle on
        /// the database.
        /// </summary>
        static NpgsqlConnection Otworz(string baza)
        {
            NpgsqlConnection polaczenie = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
            {
                Host = "localhost", Database = baza, Username = Uzytkownik, Password = Haslo, Pooling = false
            }.ConnectionString);
            polaczenie.Open();
            return polaczenie;
        }
    }
}
