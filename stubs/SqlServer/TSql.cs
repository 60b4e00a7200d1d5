// SQL Server stand-in for CaldaLia: turns the T-SQL that the project sends into PostgreSQL, by rules
// (TOP, CONVERT, ISNULL, GETDATE, string '+', dbo., LIKE), and restores the spelling of column names.
using System.Text;
using System.Text.RegularExpressions;

static class TSql
{
    static readonly Regex Token = new(@"\G(?:'(?:[^']|'')*'|[A-Za-z_@#][A-Za-z0-9_@#$]*|\d+(?:\.\d+)?|\s+|.)", RegexOptions.Compiled);

    public static List<string> Tokens(string sql)
    {
        var list = new List<string>();
        for (var m = Token.Match(sql); m.Success && m.Length > 0; m = m.NextMatch()) list.Add(m.Value);
        return list;
    }

    static bool Is(string token, string word) => string.Equals(token, word, StringComparison.OrdinalIgnoreCase);
    static bool Blank(string token) => string.IsNullOrWhiteSpace(token);
    static bool Literal(string token) => token.StartsWith('\'');

    static int Next(List<string> t, int i) { i++; while (i < t.Count && Blank(t[i])) i++; return i; }
    static int Prev(List<string> t, int i) { i--; while (i >= 0 && Blank(t[i])) i--; return i; }

    public static string Translate(string sql)
    {
        var t = Tokens(sql);
        var output = new StringBuilder();
        string limit = null;
        for (int i = 0; i < t.Count; i++)
        {
            string tok = t[i];
            int n = Next(t, i);
            if (Is(tok, "dbo") && n < t.Count && t[n] == ".") { i = n; continue; }
            if (Is(tok, "GETDATE") && n < t.Count && t[n] == "(") { output.Append("LOCALTIMESTAMP"); i = Next(t, n); continue; }
            if (Is(tok, "ISNULL")) { output.Append("COALESCE"); continue; }
            if (Is(tok, "LIKE")) { output.Append("ILIKE"); continue; }
            // TOP becomes a single LIMIT appended to the whole statement, so a TOP inside a
            // subquery limits the outer result here; SQL Server applies TOP to the SELECT it
            // appears in.
            if (Is(tok, "TOP") && n < t.Count)
            {
                if (t[n] == "(") { limit = t[Next(t, n)]; i = Next(t, Next(t, n)); }
                else { limit = t[n]; i = n; }
                continue;
            }
            // '+' becomes '||' only next to a string literal, so between two text columns it stays
            // '+'; SQL Server concatenates any string operands.
            if (tok == "+")
            {
                int p = Prev(t, i);
                if ((p >= 0 && Literal(t[p])) || (n < t.Count && Literal(t[n]))) { output.Append("||"); continue; }
            }
            if (Is(tok, "CONVERT") && n < t.Count && t[n] == "(")
            {
                var args = Arguments(t, n, out int end);
                output.Append(Convert(args));
                i = end;
                continue;
            }
            output.Append(tok);
        }
        string result = output.ToString().TrimEnd();
        if (limit != null)
        {
            bool semi = result.EndsWith(';');
            result = result.TrimEnd(';') + " LIMIT " + limit + (semi ? ";" : "");
        }
        return result;
    }

    // The arguments of the call whose "(" is at t[open], split at top-level commas; end is the ")".
    static List<string> Arguments(List<string> t, int open, out int end)
    {
        var args = new List<string>();
        var current = new StringBuilder();
        int depth = 0;
        for (end = open + 1; end < t.Count; end++)
        {
            string tok = t[end];
            if (tok == "(") depth++;
            if (tok == ")" && depth-- == 0) break;
            if (tok == "," && depth == 0) { args.Add(current.ToString()); current.Clear(); continue; }
            current.Append(tok);
        }
        args.Add(current.ToString());
        return args;
    }

    static string Convert(List<string> args)
    {
        var type = Regex.Match(args[0].Trim(), @"^(\w+)\s*(?:\(\s*(\w+)\s*\))?$");
        string name = type.Groups[1].Value.ToUpperInvariant();
        string size = type.Groups[2].Value;
        string value = "(" + Translate(args[1]) + ")";
        string style = args.Count > 2 ? args[2].Trim() : "";
        if (name == "DATE") return $"CAST({value} AS date)";
        // Only styles 108 and 120 are formatted here; any other style gives a plain text cast,
        // unlike SQL Server, which honours its other styles.
        string text = style switch
        {
            "108" => $"to_char(CAST({value} AS timestamp), 'HH24:MI:SS')",
            "120" => $"to_char(CAST({value} AS timestamp), 'YYYY-MM-DD HH24:MI:SS')",
            _ => $"CAST({value} AS text)"
        };
        return size == "" || Is(size, "MAX") ? text : $"left({text}, {size})";
    }

    // lower-case name -> spelling in the query, an alias after AS taking precedence.
    public static Dictionary<string, string> Spellings(string sql)
    {
        var map = new Dictionary<string, string>();
        var t = Tokens(sql);
        for (int i = 0; i < t.Count; i++)
        {
            if (!char.IsLetter(t[i][0]) && t[i][0] != '_') continue;
            int p = Prev(t, i);
            string key = t[i].ToLowerInvariant();
            if (!map.ContainsKey(key) || (p >= 0 && Is(t[p], "AS"))) map[key] = t[i];
        }
        return map;
    }
}
