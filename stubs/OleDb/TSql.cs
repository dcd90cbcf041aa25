// Zastępuje: SQL Server (dialekt T-SQL) w roli serwera bazy Subiekta GT.
// Tłumaczy polecenia T-SQL, które wysyła program, na PostgreSQL z tym samym znaczeniem:
// [nazwy] i dbo., ON [PRIMARY], parametry ?, INSERT bez INTO, ISNULL, COUNT jako int,
// INFORMATION_SCHEMA.TABLES oraz IF ... BEGIN ... END. Operator + dla tekstu, porównania bit z 0/1,
// STUFF, PATINDEX, CHARINDEX i generator spIdentyfikator są w bazie (stubs/db/schema.sql).
using System.Collections.Generic;

namespace System.Data.OleDb
{
    internal static class TSql
    {
        /// <summary>
        /// Zwraca polecenie dla PostgreSQL; parametry ? stają się @p1, @p2, ...
        /// W nazwy zapisuje pisownię nazw z tekstu polecenia (PostgreSQL zwraca je małymi literami).
        /// </summary>
        internal static string Tlumacz(string sql, Dictionary<string, string> nazwy, out int nParametry)
        {
            List<string> tokeny = Tokeny(sql);
            List<string> wynik = new List<string>();
            Stack<bool> nawiasy = new Stack<bool>();
            bool bCount = false;
            nParametry = 0;

            for (int i = 0; i < tokeny.Count; i++)
            {
                string t = tokeny[i];
                string nazwa = Slowo(t) ? t : null;

                if (t.StartsWith("[") || t.StartsWith("\""))
                {
                    nazwa = t.Substring(1, t.Length - 2);
                    t = Nazwa(nazwa);
                }

                string nastepny = Nastepny(tokeny, i);

                if (nazwa != null)
                {
                    if (!nazwy.ContainsKey(nazwa.ToLowerInvariant()))
                        nazwy.Add(nazwa.ToLowerInvariant(), nazwa);

                    if (Jest(t, "dbo") && nastepny == ".")
                    {
                        i = tokeny.IndexOf(".", i);
                        continue;
                    }
                    if (Jest(t, "ON") && Jest(Nastepny(tokeny, i).Trim('[', ']'), "PRIMARY"))
                    {
                        i = IndeksNastepnego(tokeny, i);
                        continue;
                    }
                    if (Jest(t, "N") && i + 1 < tokeny.Count && tokeny[i + 1].StartsWith("'"))
                        continue;
                    if (Jest(t, "INFORMATION_SCHEMA") && nastepny == ".")
                    {
                        i = IndeksNastepnego(tokeny, IndeksNastepnego(tokeny, i));
                        t = "information_schema_" + tokeny[i].Trim('[', ']').ToLowerInvariant();
                    }
                    else if (Jest(t, "INSERT") && !Jest(nastepny, "INTO"))
                        t = "INSERT INTO";
                    else if (Jest(t, "ISNULL") && nastepny == "(")
                        t = "COALESCE";
                    else if (Jest(t, "COUNT") && nastepny == "(")
                    {
                        t = "CAST(COUNT";
                        bCount = true;
                    }
                }
                else if (t == "?")
                {
                    t = "@p" + (++nParametry).ToString();
                }
                else if (t == "(")
                {
                    nawiasy.Push(bCount);
                    bCount = false;
                }
                else if (t == ")" && nawiasy.Count > 0 && nawiasy.Pop())
                {
                    t = ") AS int)";
                }
                wynik.Add(t);
            }

            return Blok(wynik);
        }

        // IF warunek BEGIN polecenia END  ->  DO $$BEGIN IF warunek THEN polecenia; END IF; END$$
        static string Blok(List<string> tokeny)
        {
            string sql = string.Concat(tokeny).Trim();
            int nPoczatek = tokeny.FindIndex(t => t.Trim().Length > 0);
            // Only an IF that opens the batch is rewritten, and it runs up to the last END; an IF
            // later in the batch reaches PostgreSQL unchanged, although SQL Server accepts it
            // there.
            if (nPoczatek < 0 || !Jest(tokeny[nPoczatek], "IF"))
                return sql;

            int nGlebokosc = 0;
            for (int i = nPoczatek + 1; i < tokeny.Count; i++)
            {
                if (tokeny[i] == "(") nGlebokosc++;
                if (tokeny[i] == ")") nGlebokosc--;
                if (nGlebokosc == 0 && Jest(tokeny[i], "BEGIN"))
                {
                    int nKoniec = tokeny.FindLastIndex(t => Jest(t, "END"));
                    return "DO $$BEGIN IF " + string.Concat(tokeny.GetRange(nPoczatek + 1, i - nPoczatek - 1))
                        + " THEN " + string.Concat(tokeny.GetRange(i + 1, nKoniec - i - 1)) + "; END IF; END$$";
                }
            }
            return sql;
        }

        static List<string> Tokeny(string sql)
        {
            List<string> tokeny = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                int nStart = i;
                char c = sql[i];
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                }
                else if (c == '\'' || c == '[' || c == '"')
                {
                    char koniec = (c == '[') ? ']' : c;
                    for (i++; i < sql.Length; i++)
                    {
                        if (sql[i] == koniec)
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == koniec)
                                i++;
                            else
                                break;
                        }
                    }
                    i++;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$'
                        || (sql[i] == '.' && char.IsDigit(c))))
                        i++;
                }
                else if (i + 1 < sql.Length && "<>!".IndexOf(c) >= 0 && "=>".IndexOf(sql[i + 1]) >= 0)
                {
                    i += 2;
                }
                else
                {
                    i++;
                }
                tokeny.Add(sql.Substring(nStart, Math.Min(i, sql.Length) - nStart));
            }
            return tokeny;
        }

        static string Nazwa(string nazwa)
        {
            foreach (char c in nazwa)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return "\"" + nazwa.ToLowerInvariant() + "\"";
            }
            return nazwa;
        }

        static bool Slowo(string t)
        {
            return t.Length > 0 && (char.IsLetter(t[0]) || t[0] == '_');
        }

        static bool Jest(string t, string slowo)
        {
            return string.Equals(t, slowo, StringComparison.OrdinalIgnoreCase);
        }

        static int IndeksNastepnego(List<string> tokeny, int i)
        {
            for (i++; i < tokeny.Count && tokeny[i].Trim().Length == 0; i++) { }
            return i;
        }

        static string Nastepny(List<string> tokeny, int i)
        {
            int n = IndeksNastepnego(tokeny, i);
            return (n < tokeny.Count) ? tokeny[n] : string.Empty;
        }
    }
}
