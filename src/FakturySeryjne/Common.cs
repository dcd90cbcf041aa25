/*
 * Keeps a rolling text log in the per-user data folder, compresses strings with GZip either into a
 * file or into Base64 text, and turns an enum's values into label and number pairs. WriteToLog
 * calls GetUserDataPath, which also creates the folder, and hands a log of 1 MiB or more to
 * CompressStringToFile before appending the new line. The class holds no state, so each call works
 * only from its arguments and the file system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;

namespace FakturySeryjne
{
    /// <summary>
    /// Wspólne rekwizyty programu
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Each call rotates the log once it holds at least 1048576 bytes, prunes old archives,
        /// then appends one line stamped with the local time. If archiving throws, the error is
        /// swallowed and the large log stays in place and keeps growing.
        /// </summary>
        public static void WriteToLog(string text)
        {
            string FilePath = System.IO.Path.Combine(GetUserDataPath(), "FakturySeryjne.log");

            // Czy plik istnieje
            if (File.Exists(FilePath) && (new FileInfo(FilePath).Length > 1024 * 1024 - 1))
            {
                // Spróbuj skompresować i zapisać starą zawartosc
                try
                {
                    // Zapisz starą zawartość
                    string strFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(FilePath), "FakturySeryjne_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".zip");
                    // The archive name carries the time to the second, so two rotations within one
                    // second target the same name, and FileMode.Create in CompressStringToFile
                    // replaces the earlier archive.
                    string strContent = File.ReadAllText(FilePath);

                    CompressStringToFile(strFile, strContent);
                    File.Delete(FilePath);
                }
                catch (Exception)
                {
                }
            }

            // Usunąć archiwa starsze niż 5 dni
            var myfiles = Directory.GetFiles(GetUserDataPath(), "FakturySeryjne_*.zip");
            foreach (string file in myfiles)
            {
                FileInfo info = new FileInfo(file);
                // The cutoff is today's midnight minus five days rather than the current time, so
                // the threshold moves once a day.
                if (System.DateTime.Today.AddDays(-5) > info.CreationTime)
                {
                    try
                    {
                        // A failure to delete one archive, such as a file still in use, is ignored
                        // and the loop goes on to the next.
                        File.Delete(file);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            using (TextWriter tw = new StreamWriter(FilePath, true))
            {
                tw.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text);
                tw.Close();
            }
        }

        /// <summary>
        /// Round-trips value through a temporary file, so the bytes compressed are those
        /// File.WriteAllText writes by default (UTF-8). It then writes them as one GZip stream to
        /// fileName, replacing any existing file.
        /// </summary>
        public static void CompressStringToFile(string fileName, string value)
        {
            var tempFileName = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(tempFileName, value);
            
            byte[] bytes;
            using (FileStream fSource = new FileStream(tempFileName, FileMode.Open))
            {
                bytes = new byte[fSource.Length];
                fSource.Read(bytes, 0, (int)fSource.Length);
            }
            System.IO.File.Delete(tempFileName);

            // Use using to ensure the streams are closed
            using (FileStream fTarget = new FileStream(fileName, FileMode.Create))
            using (GZipStream gz = new GZipStream(fTarget, CompressionMode.Compress, false))
            {
                gz.Write(bytes, 0, bytes.Length);
            }
        }

        public static string Compress(string text)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(text);
            using (var memoryStream = new MemoryStream())
            {
                // leaveOpen true keeps memoryStream usable after the GZip stream is disposed.
                // Disposing the GZip stream flushes the final compressed block, so ToArray must
                // run after this using block ends.
                using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Compress, true))
                {
                    gZipStream.Write(buffer, 0, buffer.Length);
                }

                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }
        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Pobiera pełną ścieżkę do folderu programu zawierającego pliki danych 
        /// </summary>
        /// <returns>Pełna ścieżka do folderu programu</returns>
        public static string GetUserDataPath()
        {
            string result = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            result = System.IO.Path.Combine(result, DataInterface.AppId);
            if (!Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }
            return result;
        }
        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Pobranie wszystkich internal value, labels
        /// </summary>
        /// <typeparam name="T">Enum class</typeparam>
        /// <returns>Key: string - labels, value int - internal value</returns>
        public static List<KeyValuePair<string, int>> GetEnumValuesAndDescriptions<T>()
        {
            // Only a type whose direct base is System.Enum passes this check; any other T throws
            // ArgumentException before any work is done.
            if (typeof(T).BaseType != typeof(Enum))
            {
                throw new ArgumentException("T is not System.Enum");
            }

            List<KeyValuePair<string, int>> enumValList = new List<KeyValuePair<string, int>>();

            foreach (var e in Enum.GetValues(typeof(T)))
            {
                var fi = e.GetType().GetField(e.ToString());
                var attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                // The label is the first DescriptionAttribute on the enum field, or the member
                // name when there is none. The boxed value is unboxed straight to int, so the
                // enum's underlying type must be int or the cast throws InvalidCastException.
                enumValList.Add(new KeyValuePair<string, int>((attributes.Length > 0) ? attributes[0].Description : e.ToString(), (int)e));
            }

            return (enumValList);
        }
    }
}
