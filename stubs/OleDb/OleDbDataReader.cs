// Zastępuje: System.Data.OleDb.OleDbDataReader (dostawca OLE DB SQL Server). Czyta wynik z Npgsql; nazwy kolumn
// oddaje w pisowni z tekstu polecenia (jak SQL Server), typy .NET takie, jak daje SQL Server
// (int -> Int32, money/decimal -> Decimal, datetime -> DateTime, varchar -> String, bit -> Boolean).
using System.Collections.Generic;
using Npgsql;

namespace System.Data.OleDb
{
    /// <summary>
    /// Unlike the real class, which derives from DbDataReader, this stub implements only
    /// IDisposable.
    /// </summary>
    public class OleDbDataReader : IDisposable
    {
        private readonly NpgsqlCommand m_Polecenie;
        private readonly NpgsqlDataReader m_Reader;
        private readonly Dictionary<string, string> m_Nazwy;

        internal OleDbDataReader(NpgsqlCommand polecenie, NpgsqlDataReader reader, Dictionary<string, string> nazwy)
        {
            m_Polecenie = polecenie;
            m_Reader = reader;
            m_Nazwy = nazwy;
        }

        public int FieldCount
        {
            get { return m_Reader.FieldCount; }
        }

        public bool Read()
        {
            return m_Reader.Read();
        }

        public string GetName(int ordinal)
        {
            string strNazwa = m_Reader.GetName(ordinal);
            string strPisownia;
            if (m_Nazwy.TryGetValue(strNazwa, out strPisownia))
                return strPisownia;
            return (strNazwa == "?column?") ? string.Empty : strNazwa;
        }

        public Type GetFieldType(int ordinal)
        {
            return m_Reader.GetFieldType(ordinal);
        }

        public object GetValue(int ordinal)
        {
            return m_Reader.GetValue(ordinal);
        }

        public int GetValues(object[] values)
        {
            return m_Reader.GetValues(values);
        }

        public string GetString(int ordinal)
        {
            return m_Reader.GetString(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            return m_Reader.GetInt32(ordinal);
        }

        public bool IsDBNull(int ordinal)
        {
            return m_Reader.IsDBNull(ordinal);
        }

        public void Close()
        {
            // Close also disposes the command that produced the reader, which the real Close
            // leaves usable.
            m_Reader.Close();
            m_Polecenie.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
