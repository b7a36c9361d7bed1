// Part of the SQL Server stand-in: rewrites the T-SQL that the program sends into SQLite's
// dialect, and gives SQLite the T-SQL functions it lacks (+ on strings, CONVERT, STUFF).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal static class TSql
    {
        private static readonly Regex token = new Regex(
            @"\s+|N?'(?:[^']|'')*'|(?:\[[^\]]*\]|[\p{L}_@#][\p{L}\p{N}_@#$]*)(?:\.(?:\[[^\]]*\]|[\p{L}_@#][\p{L}\p{N}_@#$]*))*|\d+(?:\.\d+)?|<>|<=|>=|.",
            RegexOptions.Compiled);

        private static readonly string[] statement_starts = { "INSERT", "UPDATE", "DELETE", "DROP", "CREATE" };

        /// <summary>
        /// Rewrites a batch of T-SQL: SET DATEFORMAT DMY (day-month date literals follow) and SET
        /// IDENTITY_INSERT go, [dbo]. and N'' prefixes go, IDENTITY(1,1) becomes AUTOINCREMENT,
        /// ISNULL becomes IFNULL, CONVERT and + become SQLite functions, and a ';' is put between
        /// the statements of a batch.
        /// </summary>
        public static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\[int\]\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            List<string> t = token.Matches(sql).Cast<Match>().Select(m => m.Value).ToList();
            bool dmy = false;
            int depth = 0;
            bool in_statement = false;
            var output = new List<string>();
            for (int i = 0; i < t.Count; i++)
            {
                string k = t[i];
                string upper = k.ToUpperInvariant();
                if (upper == "SET" && depth == 0 && Next(t, i, 1) != null)
                {
                    string option = Next(t, i, 1).ToUpperInvariant();
                    if (option == "DATEFORMAT" || option == "IDENTITY_INSERT")
                    {
                        dmy |= option == "DATEFORMAT" && Next(t, i, 2).ToUpperInvariant() == "DMY";
                        i = Skip(t, i, option == "DATEFORMAT" ? 2 : 3);
                        continue;
                    }
                }
                if (k == "(") depth++;
                if (k == ")") depth--;
                if (depth == 0 && statement_starts.Contains(upper))
                {
                    if (in_statement) output.Add(";");
                    in_statement = true;
                }
                if (!char.IsWhiteSpace(k[0]) && k != ";") in_statement = true;
                if (k == ";") in_statement = false;
                if (upper.StartsWith("[DBO].")) k = k.Substring(6);
                if (upper == "ISNULL") k = "IFNULL";
                if (k.StartsWith("N'")) k = k.Substring(1);
                if (dmy && k.StartsWith("'")) k = DayMonth(k);
                output.Add(k);
            }
            int j = 0;
            return Expression(output, ref j);
        }

        private static string Next(List<string> t, int i, int n)
        {
            for (i++; i < t.Count; i++)
            {
                if (!char.IsWhiteSpace(t[i][0]) && --n == 0) return t[i];
            }
            return null;
        }

        private static int Skip(List<string> t, int i, int n)
        {
            for (i++; i < t.Count; i++)
            {
                if (!char.IsWhiteSpace(t[i][0]) && --n == 0) return i;
            }
            return t.Count;
        }

        /// <summary>Under DATEFORMAT DMY, 'yyyy-dd-MM …' and 'dd/MM/yyyy' literals are read day first.</summary>
        private static string DayMonth(string literal)
        {
            Match m = Regex.Match(literal, @"^'(\d{4})-(\d{2})-(\d{2})(.*)'$");
            if (m.Success) return "'" + m.Groups[1].Value + "-" + m.Groups[3].Value + "-" + m.Groups[2].Value + m.Groups[4].Value + "'";
            m = Regex.Match(literal, @"^'(\d{2})/(\d{2})/(\d{4})'$");
            if (m.Success) return "'" + m.Groups[3].Value + "-" + m.Groups[2].Value + "-" + m.Groups[1].Value + " 00:00:00'";
            return literal;
        }

        /// <summary>
        /// Rewrites the tokens up to the ')' that closes this level: CONVERT calls, and chains of
        /// operands joined by '+', which become one tsql_plus call.
        /// </summary>
        private static string Expression(List<string> t, ref int i)
        {
            var parts = new List<string>();
            var operand = new List<bool>();
            for (; i < t.Count && t[i] != ")"; i++)
            {
                string k = t[i];
                if (k == "(")
                {
                    i++;
                    string inner = Expression(t, ref i);
                    int last = parts.Count - 1;
                    if (last >= 0 && operand[last] && IsName(parts[last]))
                    {
                        parts[last] = Call(parts[last], inner);
                    }
                    else
                    {
                        parts.Add("(" + inner + ")");
                        operand.Add(true);
                    }
                    continue;
                }
                parts.Add(k);
                operand.Add(IsName(k) || k[0] == '\'' || char.IsDigit(k[0]));
            }
            var sb = new StringBuilder();
            for (int p = 0; p < parts.Count; p++)
            {
                int next = NextPart(parts, p);
                if (operand[p] && next >= 0 && parts[next] == "+")
                {
                    var chain = new List<string> { parts[p] };
                    int end = p;
                    while (next >= 0 && parts[next] == "+" && NextPart(parts, next) >= 0 && operand[NextPart(parts, next)])
                    {
                        end = NextPart(parts, next);
                        chain.Add(parts[end]);
                        next = NextPart(parts, end);
                    }
                    if (chain.Count > 1)
                    {
                        sb.Append("tsql_plus(" + string.Join(", ", chain) + ")");
                        p = end;
                        continue;
                    }
                }
                sb.Append(parts[p]);
            }
            return sb.ToString();
        }

        private static int NextPart(List<string> parts, int p)
        {
            for (p++; p < parts.Count; p++)
            {
                if (!char.IsWhiteSpace(parts[p][0])) return p;
            }
            return -1;
        }

        private static bool IsName(string k)
        {
            return char.IsLetter(k[0]) || k[0] == '_' || k[0] == '[' || k[0] == '@';
        }

        /// <summary>CONVERT(float, x) becomes CAST(x AS REAL), so that x compares as a number; other
        /// CONVERTs call tsql_convert with the type's name.</summary>
        private static string Call(string name, string inner)
        {
            if (name.ToUpperInvariant() != "CONVERT") return name + "(" + inner + ")";
            int comma = inner.IndexOf(',');
            string type = inner.Substring(0, comma).Trim();
            // SQLite casts text that is not a number to 0, or to its leading number, whereas SQL
            // Server's CONVERT(float, ...) fails with a conversion error.
            if (type.ToUpperInvariant() == "FLOAT") return "CAST(" + inner.Substring(comma + 1) + " AS REAL)";
            return "tsql_convert('" + type + "'," + inner.Substring(comma + 1) + ")";
        }

        private static readonly string[] date_formats =
        {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyyMMdd",
            "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy",
        };

        /// <summary>T-SQL's + : numbers are added, anything else is joined as text; NULL gives NULL.</summary>
        [SqliteFunction(Name = "tsql_plus", Arguments = -1, FuncType = FunctionType.Scalar)]
        internal class Plus : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args.Any(a => a == null || a is DBNull)) return DBNull.Value;
                if (args.All(a => a is long)) return args.Sum(a => (long)a);
                if (args.All(a => a is long || a is double)) return args.Sum(a => System.Convert.ToDouble(a));
                // A mix of numbers and text is joined here, so 1 + '2' gives '12'. SQL Server
                // converts the text to the number's type instead, giving 3, and fails when the
                // text does not convert.
                return string.Concat(args.Select(a => System.Convert.ToString(a, CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// tsql_convert(type, value[, style]): DATETIME gives 'yyyy-MM-dd HH:mm:ss'; VARCHAR(n) of a
        /// date formats it by style (0, 103 dd/MM/yyyy, 108 HH:mm:ss, 120 yyyy-MM-dd HH:mm:ss) and
        /// keeps the first n characters.
        /// </summary>
        [SqliteFunction(Name = "tsql_convert", Arguments = -1, FuncType = FunctionType.Scalar)]
        internal class Convert : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                object value = args[1];
                if (value == null || value is DBNull) return DBNull.Value;
                string text = System.Convert.ToString(value, CultureInfo.InvariantCulture);
                string type = args[0].ToString().ToUpperInvariant();
                DateTime date;
                bool is_date = DateTime.TryParseExact(text, date_formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                if (type == "DATETIME")
                {
                    if (!is_date) throw new FormatException("Conversion failed when converting date and/or time from character string.");
                    return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                if (args.Length > 2 && is_date)
                {
                    switch (System.Convert.ToInt32(args[2]))
                    {
                        case 103: text = date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture); break;
                        case 108: text = date.ToString("HH:mm:ss", CultureInfo.InvariantCulture); break;
                        case 120: text = date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); break;
                        // Every style other than 103, 108 and 120 lands here, while SQL Server
                        // gives each style its own layout (101 gives mm/dd/yyyy). For style 0, SQL
                        // Server pads a one-digit day with a space, not a zero.
                        default: text = date.ToString("MMM dd yyyy  h:mmtt", CultureInfo.InvariantCulture); break;
                    }
                }
                // A VARCHAR with no (n) keeps the whole text here, whereas SQL Server's CONVERT
                // gives such a type a length of 30.
                Match size = Regex.Match(type, @"\((\d+)\)");
                if (size.Success && text.Length > int.Parse(size.Groups[1].Value)) text = text.Substring(0, int.Parse(size.Groups[1].Value));
                return text;
            }
        }

        /// <summary>STUFF(text, start, length, insert): deletes length characters at start (from 1)
        /// and puts insert there; a start outside the text gives NULL.</summary>
        [SqliteFunction(Name = "stuff", Arguments = 4, FuncType = FunctionType.Scalar)]
        internal class Stuff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull) return DBNull.Value;
                string text = System.Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int start = System.Convert.ToInt32(args[1]) - 1;
                int length = Math.Min(System.Convert.ToInt32(args[2]), text.Length - Math.Max(start, 0));
                // SQL Server's STUFF gives NULL once start passes the text's length, so
                // STUFF('abc', 4, 0, 'x') is NULL there. Here start - 1 = 3 is not beyond Length
                // 3, so the result is 'abcx'.
                if (start < 0 || start > text.Length) return DBNull.Value;
                return text.Remove(start, length).Insert(start, System.Convert.ToString(args[3], CultureInfo.InvariantCulture));
            }
        }
    }
}
