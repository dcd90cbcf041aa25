// Zastępuje: System.Data.OleDb.OleDbConnection (dostawca OLE DB SQL Server, SQLOLEDB), który pod Mono
// rzuca NotImplementedException. Łączy się z bazą PostgreSQL przez Npgsql; przyjmuje napis połączenia
// OLE DB tak, jak buduje go frmMain (Data Source=host[,port];Initial Catalog=...;User ID=...;Password=...).
using Npgsql;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string m_strConnectionString;
        internal readonly NpgsqlConnection m_Polaczenie;

        public OleDbConnection(string connectionString)
        {
            m_strConnectionString = connectionString;
            m_Polaczenie = new NpgsqlConnection(NapisNpgsql(connectionString));
        }

        /// <summary>
        /// This property is read-only in this stub; the .NET OleDbConnection also lets the
        /// connection string be set after construction.
        /// </summary>
        public string ConnectionString
        {
            get { return m_strConnectionString; }
        }

        public ConnectionState State
        {
            get { return m_Polaczenie.State; }
        }

        public void Open()
        {
            m_Polaczenie.Open();
        }

        public void Close()
        {
            m_Polaczenie.Close();
        }

        public void Dispose()
        {
            m_Polaczenie.Dispose();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(string.Empty, this);
        }

        static string NapisNpgsql(string strOleDb)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            foreach (string strPara in strOleDb.Split(';'))
            {
                int n = strPara.IndexOf('=');
                if (n < 0)
                    continue;

                string strWartosc = strPara.Substring(n + 1).Trim();
                // Any other key, Provider included, is skipped without error, whereas the .NET
                // class rejects a connection string that names no Provider.
                switch (strPara.Substring(0, n).Trim().ToLowerInvariant())
                {
                    case "data source":
                        UstawSerwer(builder, strWartosc);
                        break;
                    case "initial catalog":
                        builder.Database = strWartosc;
                        break;
                    case "user id":
                        builder.Username = strWartosc;
                        break;
                    case "password":
                        builder.Password = strWartosc;
                        break;
                    case "connection timeout":
                        builder.Timeout = int.Parse(strWartosc);
                        break;
                }
            }
            return builder.ConnectionString;
        }

        /// <summary>Serwer SQL Server w postaci host[,port] (Data Source, także GT.Serwer Sfery).</summary>
        internal static void UstawSerwer(NpgsqlConnectionStringBuilder builder, string strSerwer)
        {
            string[] arr = strSerwer.Split(',');
            builder.Host = arr[0].Trim();
            if (arr.Length > 1)
                builder.Port = int.Parse(arr[1].Trim());
        }
    }
}
