// Zastępuje: System.Data.OleDb.OleDbCommand (dostawca OLE DB SQL Server). Polecenie T-SQL tłumaczy TSql,
// parametry ? wiąże w kolejności, procedurę składowaną (spIdentyfikator) wywołuje jako funkcję PostgreSQL
// i jej wynik oddaje w parametrach wyjściowych.
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection m_Parametry = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandText = string.Empty;
            CommandType = CommandType.Text;
            CommandTimeout = 30;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public int CommandTimeout { get; set; }
        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return m_Parametry; }
        }

        public OleDbDataReader ExecuteReader()
        {
            Dictionary<string, string> nazwy = new Dictionary<string, string>();
            NpgsqlCommand cmd = Polecenie(nazwy);
            return new OleDbDataReader(cmd, cmd.ExecuteReader(), nazwy);
        }

        public object ExecuteScalar()
        {
            using (NpgsqlCommand cmd = Polecenie(new Dictionary<string, string>()))
            {
                return cmd.ExecuteScalar();
            }
        }

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand cmd = Polecenie(new Dictionary<string, string>()))
            {
                if (CommandType != CommandType.StoredProcedure)
                    return cmd.ExecuteNonQuery();

                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    List<OleDbParameter> wyjscie = m_Parametry.m_Lista.FindAll(p => p.Direction != ParameterDirection.Input);
                    if (reader.Read())
                    {
                        for (int i = 0; i < wyjscie.Count && i < reader.FieldCount; i++)
                            wyjscie[i].Value = reader.GetValue(i);
                    }
                    return -1;
                }
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas the .NET OleDbCommand releases the command's
        /// resources.
        /// </summary>
        public void Dispose()
        {
        }

        NpgsqlCommand Polecenie(Dictionary<string, string> nazwy)
        {
            List<OleDbParameter> wejscie = m_Parametry.m_Lista.FindAll(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput);
            string sql = CommandText;
            if (CommandType == CommandType.StoredProcedure)
                sql = "SELECT * FROM " + CommandText + "(" + string.Join(",", Enumerable.Repeat("?", wejscie.Count)) + ")";

            int nParametry;
            // A null Connection fails here with NullReferenceException, whereas the .NET class
            // throws InvalidOperationException.
            NpgsqlCommand cmd = new NpgsqlCommand(TSql.Tlumacz(sql, nazwy, out nParametry), Connection.m_Polaczenie);
            cmd.CommandTimeout = CommandTimeout;
            for (int i = 0; i < nParametry; i++)
                cmd.Parameters.AddWithValue("p" + (i + 1).ToString(), wejscie[i].Value ?? DBNull.Value);
            return cmd;
        }
    }
}
