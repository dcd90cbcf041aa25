// Zastępuje: System.Data.OleDb.OleDbParameter, OleDbParameterCollection i OleDbType (dostawca OLE DB
// SQL Server). Parametry OLE DB są pozycyjne: wiąże je OleDbCommand w kolejności dodania, nazwy nie grają roli.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        VarChar = 200
    }

    public class OleDbParameter
    {
        /// <summary>
        /// The type (and size in the other constructor) is discarded here; the .NET parameter keeps
        /// them as OleDbType and Size.
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            Direction = ParameterDirection.Input;
        }

        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
        {
        }

        public string ParameterName { get; set; }
        public ParameterDirection Direction { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> m_Lista = new List<OleDbParameter>();

        public OleDbParameter this[string parameterName]
        {
            get { return m_Lista.Find(p => p.ParameterName == parameterName); }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            m_Lista.Add(value);
            return value;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, 0) { Value = value });
        }

        public void Clear()
        {
            m_Lista.Clear();
        }
    }
}
