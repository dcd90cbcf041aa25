/*
 * Provides static helpers over an OLE DB connection and the per-user data folder. They read a
 * query into an in-memory view, draw new row identifiers from the spIdentyfikator stored
 * procedure, and switch a per-computer default print template and later restore it. They also hash
 * text and write a size-limited log with compressed archives. SetPrintTemplate needs the public
 * template id fields set beforehand and keeps the replaced id in a private static field between a
 * set call and its restore call. WriteToLog builds on GetUserDataPath and CompressStringToFile.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Windows.Forms;

namespace FakturySeryjne
{
    public class DataInterface
    {
        /// <summary>
        /// With bSetCustom true, it saves the template id already stored for this computer and
        /// type, then points that row at the chosen id, inserting a row if none existed. With
        /// false, it writes the saved id back, or deletes the row when nothing was saved. For
        /// example, with type 107, IdWzorcaWydrukuKFS 5 and a row holding 3, the first call saves 3
        /// and writes 5, and the second writes 3 again. Only one saved id is kept for all types.
        /// </summary>
        public static bool SetPrintTemplate(OleDbConnection A_Connection, int type, bool bSetCustom)
        {
            bool retval = false;
            string SQL = String.Empty;
            // A listed type whose template id is not positive does nothing and reports false;
            // other types pass this check and use IdWzorcaWydruku.
            if ( (type == 101 && IdWzorcaWydruku <= 0) || (type == 107 && IdWzorcaWydrukuKFS <= 0) || (type == 104 && IdWzorcaWydrukuPAi <= 0))
                return retval;

            try
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = A_Connection;
                    if (bSetCustom)
                    {
                        // Reset before reading so that a missing row leaves zero, which makes the
                        // later restore call delete the row instead of updating it.
                        _IdOrgWzorcaWydruku = 0;
                        int idWzorca = (type == 107) ? IdWzorcaWydrukuKFS : ((type == 104) ? IdWzorcaWydrukuPAi : IdWzorcaWydruku);
                        SQL = "SELECT wzd_WzorzecId FROM wy_WzDomyslny";
                        SQL += String.Format(" WHERE (wzd_Typ = {0}) AND (wzd_NazwaKomputera = ?)", type);
                        cmd.CommandText = SQL;
                        // The machine name fills the positional ? placeholder; this parameter
                        // stays on the command and is reused by the UPDATE below.
                        cmd.Parameters.AddWithValue("@komputer", Environment.MachineName);
                        object oVal = cmd.ExecuteScalar();
                        if (oVal != null && Convert.IsDBNull(oVal) == false)
                            int.TryParse(oVal.ToString(), out _IdOrgWzorcaWydruku);

                        if (_IdOrgWzorcaWydruku > 0)
                        {
                            SQL = String.Format("UPDATE wy_WzDomyslny SET wzd_WzorzecId = {0}", idWzorca);
                            SQL += String.Format(" WHERE (wzd_Typ = {0}) AND (wzd_NazwaKomputera = ?)", type);
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // Parameters are cleared before the procedure call and again before
                            // the INSERT, which adds the machine name back.
                            cmd.Parameters.Clear();
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "spIdentyfikator";
                            cmd.Parameters.Add(new OleDbParameter("@nazwa", OleDbType.VarChar));
                            cmd.Parameters["@nazwa"].Value = "wy_WzDomyslny";
                            cmd.Parameters.Add(new OleDbParameter("@liczba", OleDbType.Integer));
                            cmd.Parameters["@liczba"].Value = 1;
                            cmd.Parameters.Add(new OleDbParameter("@wynik", OleDbType.Integer));
                            cmd.Parameters["@wynik"].Direction = ParameterDirection.Output;
                            cmd.ExecuteNonQuery();

                            int wynik = 0;
                            int.TryParse(cmd.Parameters["@wynik"].Value.ToString(), out wynik);
                            // When the procedure yields no positive id, no row is inserted, yet
                            // the method still reports true.
                            if (wynik > 0)
                            {
                                SQL = "INSERT INTO wy_WzDomyslny (wzd_Id,wzd_WzorzecId,wzd_NazwaKomputera,wzd_Typ)";
                                SQL += String.Format(" VALUES({0},{1},?,{2})", wynik, idWzorca, type);
                                cmd.CommandType = CommandType.Text;
                                cmd.CommandText = SQL;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@komputer", Environment.MachineName);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    else
                    {
                        if (_IdOrgWzorcaWydruku > 0)
                            SQL = String.Format("UPDATE wy_WzDomyslny SET wzd_WzorzecId = {0}", _IdOrgWzorcaWydruku);
                        else
                            SQL = "DELETE FROM wy_WzDomyslny";

                        SQL += String.Format(" WHERE (wzd_Typ = {0}) AND (wzd_NazwaKomputera = ?)", type);
                        cmd.CommandText = SQL;
                        cmd.Parameters.AddWithValue("@komputer", Environment.MachineName);
                        cmd.ExecuteNonQuery();
                    }
                    retval = true;
                }
            }
            catch (Exception)
            {
                // Any database error is reported only as false; the saved id may already have
                // changed by then.
                retval = false;
            }
            return retval;
        }

        public static DataView GetDataView(OleDbConnection connection, string sql)
        {
            DataView retval = new DataView(new DataTable());
            using (OleDbCommand dCom = new OleDbCommand(sql, connection))
            {
                dCom.CommandTimeout = 240;
                OleDbDataReader reader = dCom.ExecuteReader();
                // Column names and types come from the reader's schema. Each row's values pass
                // through one reused array, because Rows.Add copies them into a new row.
                // BeginLoadData suspends notifications and constraint checks during the load.
                Object[] values = new object[reader.FieldCount];

                for (int i = 0; i < reader.FieldCount; i++)
                    retval.Table.Columns.Add(new DataColumn(reader.GetName(i), reader.GetFieldType(i)));

                retval.Table.BeginLoadData();
                while (reader.Read())
                {
                    reader.GetValues(values);
                    retval.Table.Rows.Add(values);
                }

                reader.Close();

                retval.Table.EndLoadData();

            }
            return retval;
        }

        /// <summary>
        /// Asks the procedure for one new identifier for tableName. An unparsable or non-positive
        /// result, a database null included, falls back to 1.
        /// </summary>
        public static int GetIdentyfikator(OleDbConnection connection, string tableName)
        {
            int retval = 0;
            using (OleDbCommand cmd = new OleDbCommand("spIdentyfikator", connection))
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OleDbParameter paramNazwa = new OleDbParameter("@nazwa", OleDbType.VarChar, 50);
                paramNazwa.Direction = ParameterDirection.Input;
                paramNazwa.Value = tableName;

                OleDbParameter paramLiczba = new OleDbParameter("@liczba", OleDbType.Integer);
                paramLiczba.Direction = ParameterDirection.Input;
                paramLiczba.Value = 1;

                OleDbParameter paramWynik = new OleDbParameter("@wynik", OleDbType.Integer);
                paramWynik.Direction = ParameterDirection.Output;
                paramWynik.Value = 1;

                cmd.Parameters.Add(paramNazwa);
                cmd.Parameters.Add(paramLiczba);
                cmd.Parameters.Add(paramWynik);

                cmd.ExecuteNonQuery();
                int.TryParse(cmd.Parameters["@wynik"].Value.ToString(), out retval);
            }
            if (retval <= 0)
                retval = 1;
            return retval;
        }

        public static string AppRegistryPath = @"SOFTWARE\FENVEREN\FakturySeryjne";
        public static string AppId = @"FakturySeryjne";

        /// <summary>
        /// Template ids used by SetPrintTemplate; zero or below disables setting a template for the
        /// matching type.
        /// </summary>
        public static int IdWzorcaWydruku = 0;
        public static int IdWzorcaWydrukuKFS = 0;
        public static int IdWzorcaWydrukuPAi = 0;
        /// <summary>
        /// Id found before the last custom set, consumed by the restore call.
        /// </summary>
        private static int _IdOrgWzorcaWydruku = 0;

        /// <summary>
        /// Returns the 32-character lowercase hex MD5 of the text's UTF-8 bytes; any error, such as
        /// a null argument, yields an empty string.
        /// </summary>
        public static string MD5(string A_strText)
        {
            StringBuilder objStr = null;
            byte[] hashBytes = null;
            string retval = String.Empty;
            try
            {
                MD5CryptoServiceProvider objMD5 = new MD5CryptoServiceProvider(); 
                hashBytes = System.Text.Encoding.UTF8.GetBytes( A_strText);
                hashBytes = objMD5.ComputeHash(hashBytes);
                objStr = new StringBuilder();

                foreach (byte b in hashBytes)
                    objStr.Append(b.ToString("x2").ToLower());
                retval = objStr.ToString();    
            }
            catch(Exception) 
            {
                retval = String.Empty;
            }
            return retval;
        }

        /// <summary>
        /// Resolves to a fixed subfolder of the roaming application data folder and creates it on
        /// first use. The result ends with a directory separator.
        /// </summary>
        public static string GetUserDataPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, ("FENVEREN\\" + AppId + "\\").Replace('\\', Path.DirectorySeparatorChar));

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

           return path;
        }

        public static void WriteToLog(string text)
        {
            // The rotation below swallows its own errors, so a failed rotation leaves the log
            // growing.
            string fileLog = Path.Combine(GetUserDataPath(), "FakturySeryjne.log");
            // Sprawdzenie czy log nie przekracza 1MB
            
            if (File.Exists(fileLog) && new FileInfo(fileLog).Length > 1048575)
            {
                // Jeżeli log jest większy niż 1MB to jest zapisywany jako archiwum
                // i rozpoczynane jest pisanie logu od nowa
                try
                {
                    string lpath = Path.GetDirectoryName(fileLog);
                    DateTime dt = DateTime.Now;
                    // Archives are named by the rotation time to the second and hold
                    // gzip-compressed text.
                    string fileLogZip = Path.Combine(lpath, string.Format("FakturySeryjne_{0}.zip", dt.ToString("yyyy_MM_dd_HH_mm_ss")));
                    string logContent = File.ReadAllText(fileLog);
                    CompressStringToFile(fileLogZip, logContent);
                    File.Delete(fileLog);
                }
                catch (Exception) { }
            }

            // Czyszczenie katalogu z archiwami plikow logow
            var files = Directory.GetFiles(GetUserDataPath(), "FakturySeryjne_*.zip");
            // Archives are pruned on every write, whether or not a rotation just happened.
            foreach (string fileName in files)
            {
                FileInfo fi = new FileInfo(fileName);
                // The cutoff is midnight five days back: on the 10th, an archive created on the
                // 4th at 23:00 is deleted and one from the 5th at 08:00 is kept.
                if (DateTime.Today.AddDays(-5) > fi.CreationTime)
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch (Exception) { }
                }
            }

            // Zapisanie info do logu
            using (TextWriter tw = new StreamWriter(fileLog, true))
            {
                // Each entry is appended as one line prefixed with the local time to the second.
                tw.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), text));
                tw.Close();
            }
        }

        /// <summary>
        /// Passes the string through a temporary file to get its bytes; File.WriteAllText writes
        /// UTF-8 without a byte-order mark. The temporary file is then removed, and the bytes are
        /// written gzip-compressed to fileName, replacing any existing file.
        /// </summary>
        public static void CompressStringToFile(string fileName, string value)
        {
            string tmpFileName = Path.GetTempFileName();
            File.WriteAllText(tmpFileName, value);

            byte[] uncompressedBytes;
            using (FileStream fSource = new FileStream(tmpFileName, FileMode.Open))
            {
                uncompressedBytes = new byte[fSource.Length];
                fSource.Read(uncompressedBytes, 0, (int)fSource.Length);
            }
            File.Delete(tmpFileName);

            using (var fileToCompress = new FileStream(fileName, FileMode.Create))
            {
                using (var compressionStream = new GZipStream(fileToCompress, CompressionMode.Compress, false))
                {
                    compressionStream.Write(uncompressedBytes, 0, uncompressedBytes.Length);
                }
            }
        }

        /// <summary>
        /// The gzip stream leaves the memory stream open and is disposed before ToArray, so the
        /// compressed data and its trailer are complete before Base64 encoding.
        /// </summary>
        public static string Compress(string text)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(text);
            using (var memoryStream = new MemoryStream())
            {
                using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Compress, true))
                {
                    gZipStream.Write(buffer, 0, buffer.Length);
                }

                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }
    }
}
