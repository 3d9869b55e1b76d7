// Stand-in for SQL Server Compact's SQL dialect: turns the forms the program sends (CONVERT, CAST,
// + on text, ISNULL, SUBSTRING, DATEPART, TOP n, DELETE without FROM, @@IDENTITY, N'..', text
// columns that compare without regard to case, unqualified columns in a JOIN's ON condition) into
// SQLite's, before the command runs.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Unlike SQL Server Compact, which parses its own dialect, the text here is cut into tokens
    /// and nested groups, rewritten and rendered again as SQLite text. The steps run in order:
    /// Parse, RewriteTables, QualifyJoins (only when the text contains JOIN), Rewrite and Render.
    /// </summary>
    internal static class SqlCeDialect
    {
        private enum Kind { Space, Word, Number, Text, Param, Op, Comma, Semicolon, Group, Raw }

        private sealed class Node
        {
            public Kind Kind;
            public string Text;
            public List<Node> Children;

            public Node(Kind kind, string text) { Kind = kind; Text = text; }

            public bool IsWord(string word)
            {
                return Kind == Kind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            }
        }

        // Words that end or join expressions; any other word is a name or a function.
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "ON", "JOIN", "LEFT", "RIGHT", "INNER", "OUTER",
            "CROSS", "FULL", "GROUP", "BY", "ORDER", "HAVING", "WHEN", "THEN", "ELSE", "END", "CASE", "IS", "IN",
            "LIKE", "BETWEEN", "SET", "VALUES", "INTO", "UNION", "ALL", "DISTINCT", "TOP", "EXISTS", "ASC", "DESC",
            "INSERT", "UPDATE", "DELETE", "ESCAPE", "COLLATE", "CREATE", "TABLE", "DROP", "ALTER", "ADD", "INDEX",
            "PRIMARY", "KEY", "UNIQUE", "DEFAULT", "CONSTRAINT", "REFERENCES", "FOREIGN", "LIMIT", "WITH", "EXCEPT", "INTERSECT"
        };

        private static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NVARCHAR", "VARCHAR", "NCHAR", "CHAR", "NTEXT", "TEXT"
        };

        // Words that end the FROM clause's table list, and those that start a JOIN (and end an ON condition).
        private static readonly HashSet<string> EndsFrom = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT"
        };

        private static readonly HashSet<string> JoinWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "JOIN", "LEFT", "RIGHT", "INNER", "CROSS", "FULL"
        };

        public static string Translate(string sql, SqliteConnection connection)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            int pos = 0;
            List<Node> nodes = Parse(sql, ref pos, false);
            RewriteTables(nodes);
            if (sql.IndexOf("JOIN", StringComparison.OrdinalIgnoreCase) >= 0)
                QualifyJoins(nodes, Schema.Of(connection));
            Rewrite(nodes);
            return Render(nodes);
        }

        #region 分词

        private static List<Node> Parse(string s, ref int i, bool inGroup)
        {
            List<Node> list = new List<Node>();
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Node(Kind.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    // kept as a block comment, so that no later rewrite can comment out what follows
                    list.Add(new Node(Kind.Space, " /*" + s.Substring(start + 2, i - start - 2).Replace("*/", "* /") + "*/ "));
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + 2;
                    list.Add(new Node(Kind.Space, s.Substring(start, i - start)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    if (c != '\'') { i++; start = i; }
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '\'') { i += 2; continue; }
                            i++;
                            break;
                        }
                        i++;
                    }
                    list.Add(new Node(Kind.Text, s.Substring(start, i - start)));
                }
                else if (c == '(')
                {
                    i++;
                    Node group = new Node(Kind.Group, null);
                    group.Children = Parse(s, ref i, true);
                    list.Add(group);
                }
                else if (c == ')')
                {
                    i++;
                    if (inGroup)
                        return list;
                    list.Add(new Node(Kind.Op, ")"));
                }
                else if (c == ',')
                {
                    i++;
                    list.Add(new Node(Kind.Comma, ","));
                }
                else if (c == ';')
                {
                    i++;
                    list.Add(new Node(Kind.Semicolon, ";"));
                }
                else if (c == '@')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    list.Add(new Node(Kind.Param, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length
                        && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < s.Length && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    list.Add(new Node(Kind.Number, s.Substring(start, i - start)));
                    // T-SQL reads "1and" as a number and a keyword; SQLite needs the space.
                    if (i < s.Length && char.IsLetter(s[i])) list.Add(new Node(Kind.Space, " "));
                }
                else if (char.IsLetter(c) || c == '_' || c == '[' || c == '"' || c == '#')
                {
                    // a name, with its dotted parts: T.COL, [T].[COL], T.*
                    while (true)
                    {
                        if (i < s.Length && (s[i] == '[' || s[i] == '"'))
                        {
                            char close = s[i] == '[' ? ']' : '"';
                            int end = s.IndexOf(close, i + 1);
                            i = end < 0 ? s.Length : end + 1;
                        }
                        else if (i < s.Length && s[i] == '*')
                            i++;
                        else
                            while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                        if (i + 1 < s.Length && s[i] == '.' && (char.IsLetter(s[i + 1]) || s[i + 1] == '_' || s[i + 1] == '[' || s[i + 1] == '"' || s[i + 1] == '*'))
                            i++;
                        else
                            break;
                    }
                    list.Add(new Node(Kind.Word, s.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    if (i < s.Length && ((c == '<' && (s[i] == '=' || s[i] == '>')) || ((c == '>' || c == '!') && s[i] == '=') || (c == '|' && s[i] == '|')))
                        i++;
                    list.Add(new Node(Kind.Op, s.Substring(start, i - start)));
                }
            }
            return list;
        }

        private static string Render(List<Node> nodes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Node n in nodes)
                Render(n, sb);
            return sb.ToString();
        }

        private static void Render(Node n, StringBuilder sb)
        {
            if (n.Kind == Kind.Group)
            {
                sb.Append('(');
                foreach (Node c in n.Children)
                    Render(c, sb);
                sb.Append(')');
            }
            else
                sb.Append(n.Text);
        }

        private static string RenderTrim(List<Node> nodes)
        {
            return Render(nodes).Trim();
        }

        private static int Next(List<Node> nodes, int i)
        {
            i++;
            while (i < nodes.Count && nodes[i].Kind == Kind.Space) i++;
            return i;
        }

        private static List<List<Node>> SplitArgs(List<Node> nodes)
        {
            List<List<Node>> args = new List<List<Node>>();
            List<Node> current = new List<Node>();
            foreach (Node n in nodes)
            {
                if (n.Kind == Kind.Comma)
                {
                    args.Add(current);
                    current = new List<Node>();
                }
                else
                    current.Add(n);
            }
            args.Add(current);
            return args;
        }

        private static string Quote(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        #endregion

        #region CREATE TABLE / ALTER TABLE

        /// <summary>
        /// Text columns get COLLATE NOCASE (SQL Server Compact compares text without regard to case);
        /// an IDENTITY column becomes SQLite's INTEGER PRIMARY KEY.
        /// </summary>
        private static void RewriteTables(List<Node> nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].IsWord("CREATE"))
                {
                    int t = Next(nodes, i);
                    if (t >= nodes.Count || !nodes[t].IsWord("TABLE"))
                        continue;
                    int g = Next(nodes, Next(nodes, t));
                    if (g >= nodes.Count || nodes[g].Kind != Kind.Group)
                        continue;
                    List<List<Node>> defs = SplitArgs(nodes[g].Children);
                    bool tableHasKey = false;
                    foreach (List<Node> def in defs)
                        foreach (Node n in def)
                            if (n.IsWord("PRIMARY"))
                                tableHasKey = true;
                    List<Node> children = new List<Node>();
                    for (int d = 0; d < defs.Count; d++)
                    {
                        if (d > 0)
                            children.Add(new Node(Kind.Comma, ","));
                        children.AddRange(RewriteColumn(defs[d], tableHasKey));
                    }
                    nodes[g].Children = children;
                }
                else if (nodes[i].IsWord("ALTER"))
                {
                    int t = Next(nodes, i);
                    if (t >= nodes.Count || !nodes[t].IsWord("TABLE"))
                        continue;
                    int a = Next(nodes, Next(nodes, t));
                    if (a >= nodes.Count || !nodes[a].IsWord("ADD"))
                        continue;
                    int c = Next(nodes, a);
                    if (c < nodes.Count && nodes[c].IsWord("COLUMN"))
                        c = Next(nodes, c);
                    int end = c;
                    while (end < nodes.Count && nodes[end].Kind != Kind.Semicolon) end++;
                    List<Node> def = nodes.GetRange(c, end - c);
                    nodes.RemoveRange(c, end - c);
                    nodes.InsertRange(c, RewriteColumn(def, true));
                }
            }
        }

        private static List<Node> RewriteColumn(List<Node> def, bool tableHasKey)
        {
            int name = Next(def, -1);
            if (name >= def.Count || def[name].Kind != Kind.Word)
                return def;
            string first = def[name].Text.ToUpperInvariant();
            if (first == "CONSTRAINT" || first == "PRIMARY" || first == "UNIQUE" || first == "FOREIGN" || first == "CHECK")
                return def;
            int type = Next(def, name);
            if (type >= def.Count || def[type].Kind != Kind.Word)
                return def;
            int afterType = type;
            if (Next(def, type) < def.Count && def[Next(def, type)].Kind == Kind.Group)
                afterType = Next(def, type);
            // A text column without COLLATE gets NOCASE, which folds only ASCII letters, so 'É'
            // and 'é' stay different here. SQL Server Compact's default case-insensitive collation
            // treats them as equal.
            bool hasCollate = false;
            int identity = -1;
            bool columnKey = false;
            for (int k = 0; k < def.Count; k++)
            {
                if (def[k].IsWord("COLLATE")) hasCollate = true;
                if (def[k].IsWord("IDENTITY")) identity = k;
                if (def[k].IsWord("PRIMARY")) columnKey = true;
            }
            List<Node> result = new List<Node>(def);
            // IDENTITY is removed together with its (seed, increment) group, so numbering starts
            // at 1 and steps by 1 whatever those arguments say. SQL Server Compact honours them,
            // so IDENTITY(100, 5) gives 100, 105 and so on there.
            if (identity >= 0)
            {
                int end = identity + 1;
                if (Next(def, identity) < def.Count && def[Next(def, identity)].Kind == Kind.Group)
                    end = Next(def, identity) + 1;
                result.RemoveRange(identity, end - identity);
                result.RemoveRange(type, afterType - type + 1);
                result.Insert(type, new Node(Kind.Raw, "INTEGER"));
                // When another column holds the primary key, and always for ALTER TABLE ADD, where
                // tableHasKey is passed as true, the column becomes a plain INTEGER that gets no
                // numbers of its own. SQL Server Compact still fills an IDENTITY column in those
                // cases.
                if (!columnKey && !tableHasKey)
                    result.Add(new Node(Kind.Raw, " PRIMARY KEY AUTOINCREMENT"));
            }
            else if (TextTypes.Contains(def[type].Text) && !hasCollate)
                result.Insert(afterType + 1, new Node(Kind.Raw, " COLLATE NOCASE"));
            return result;
        }

        #endregion

        #region JOIN … ON

        /// <summary>Columns of the tables on one SQLite connection (PRAGMA table_info), kept until the schema changes.</summary>
        private sealed class Schema
        {
            private static readonly ConditionalWeakTable<SqliteConnection, Schema> Cache = new ConditionalWeakTable<SqliteConnection, Schema>();
            private readonly SqliteConnection connection;
            private readonly Dictionary<string, HashSet<string>> tables = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
            private long version = -1;

            private Schema(SqliteConnection connection) { this.connection = connection; }

            public static Schema Of(SqliteConnection connection)
            {
                Schema schema = Cache.GetValue(connection, c => new Schema(c));
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "PRAGMA schema_version";
                    long version = Convert.ToInt64(command.ExecuteScalar());
                    lock (schema.tables)
                        if (version != schema.version)
                        {
                            schema.tables.Clear();
                            schema.version = version;
                        }
                }
                return schema;
            }

            public HashSet<string> Columns(string table)
            {
                lock (tables)
                {
                    HashSet<string> columns;
                    if (!tables.TryGetValue(table, out columns))
                    {
                        columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "PRAGMA table_info(\"" + table.Trim('[', ']', '"').Replace("\"", "\"\"") + "\")";
                            using (SqliteDataReader reader = command.ExecuteReader())
                                while (reader.Read())
                                    columns.Add(reader.GetString(1));
                        }
                        tables[table] = columns;
                    }
                    return columns;
                }
            }
        }

        /// <summary>
        /// SQL Server resolves an unqualified column in a JOIN's ON condition among the tables joined so
        /// far; SQLite among all tables of the FROM clause, and finds it ambiguous when a later-joined table
        /// (a self-join alias, say) has a column of that name. Such a column gets the name or alias of the
        /// first table joined so far that has it. Each subquery (group) keeps its own scope.
        /// </summary>
        private static void QualifyJoins(List<Node> nodes, Schema schema)
        {
            foreach (Node n in nodes)
                if (n.Kind == Kind.Group)
                    QualifyJoins(n.Children, schema);
            List<string[]> tables = null; // { name or alias, table }
            for (int i = 0; i < nodes.Count; i++)
            {
                Node n = nodes[i];
                if (n.IsWord("FROM") || (tables != null && (n.IsWord("JOIN") || n.Kind == Kind.Comma)))
                {
                    if (tables == null || n.IsWord("FROM"))
                        tables = new List<string[]>();
                    int t = Next(nodes, i);
                    if (t >= nodes.Count || nodes[t].Kind != Kind.Word || Keywords.Contains(nodes[t].Text))
                        continue;
                    int a = Next(nodes, t);
                    if (a < nodes.Count && nodes[a].IsWord("AS"))
                        a = Next(nodes, a);
                    bool aliased = a < nodes.Count && nodes[a].Kind == Kind.Word && !Keywords.Contains(nodes[a].Text);
                    tables.Add(new[] { aliased ? nodes[a].Text : nodes[t].Text, nodes[t].Text });
                }
                else if (tables != null && n.IsWord("ON"))
                    i = QualifyOn(nodes, i + 1, tables, schema) - 1;
                else if (n.Kind == Kind.Semicolon || (n.Kind == Kind.Word && EndsFrom.Contains(n.Text)))
                    tables = null;
            }
        }

        /// <summary>Qualifies the unqualified columns of the ON condition from i on; returns where it ends.</summary>
        private static int QualifyOn(List<Node> nodes, int i, List<string[]> tables, Schema schema)
        {
            Node prev = null;
            for (; i < nodes.Count; i++)
            {
                Node n = nodes[i];
                if (n.Kind == Kind.Semicolon || (n.Kind == Kind.Op && n.Text == ")") || (n.Kind == Kind.Word && (EndsFrom.Contains(n.Text) || JoinWords.Contains(n.Text))))
                    break;
                int g = Next(nodes, i);
                if (n.Kind == Kind.Group && !(Next(n.Children, -1) < n.Children.Count && n.Children[Next(n.Children, -1)].IsWord("SELECT")))
                    QualifyOn(n.Children, 0, tables, schema);
                else if (n.Kind == Kind.Word && n.Text.IndexOf('.') < 0 && !Keywords.Contains(n.Text)
                    && !(prev != null && (prev.IsWord("AS") || prev.Text == "."))
                    && !(g < nodes.Count && (nodes[g].Kind == Kind.Group || nodes[g].Text == ".")))
                {
                    // not a type (AS …), nor part of "T . COL", nor a function name
                    foreach (string[] table in tables)
                        if (schema.Columns(table[1]).Contains(n.Text.Trim('[', ']', '"')))
                        {
                            n.Text = table[0] + "." + n.Text;
                            break;
                        }
                }
                if (n.Kind != Kind.Space)
                    prev = n;
            }
            return i;
        }

        #endregion

        #region 表达式

        private static void Rewrite(List<Node> nodes)
        {
            foreach (Node n in nodes)
                if (n.Kind == Kind.Group)
                    Rewrite(n.Children);
            CollapseCase(nodes);
            RewriteFunctions(nodes);
            RewriteStatements(nodes);
            RewriteAdd(nodes);
        }

        /// <summary>CASE … END becomes one node, its inner expressions rewritten.</summary>
        private static void CollapseCase(List<Node> nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (!nodes[i].IsWord("CASE"))
                    continue;
                int depth = 0;
                int end = -1;
                for (int k = i + 1; k < nodes.Count && end < 0; k++)
                {
                    if (nodes[k].IsWord("CASE")) depth++;
                    else if (nodes[k].IsWord("END"))
                    {
                        if (depth == 0) end = k;
                        else depth--;
                    }
                }
                if (end < 0)
                    return;
                List<Node> inner = nodes.GetRange(i + 1, end - i - 1);
                CollapseCase(inner);
                RewriteFunctions(inner);
                RewriteAdd(inner);
                nodes.RemoveRange(i, end - i + 1);
                nodes.Insert(i, new Node(Kind.Raw, "CASE " + Render(inner).Trim() + " END"));
            }
        }

        private static void RewriteFunctions(List<Node> nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                Node n = nodes[i];
                if (n.Kind == Kind.Param && string.Equals(n.Text, "@@IDENTITY", StringComparison.OrdinalIgnoreCase))
                {
                    n.Kind = Kind.Raw;
                    n.Text = "last_insert_rowid()";
                    continue;
                }
                if (n.Kind != Kind.Word)
                    continue;
                int g = Next(nodes, i);
                if (g >= nodes.Count || nodes[g].Kind != Kind.Group)
                    continue;
                List<List<Node>> args = SplitArgs(nodes[g].Children);
                // SUBSTRING becomes SUBSTR, which counts a negative start from the end of the
                // text: SUBSTRING('abc', -1, 3) gives 'a' in SQL Server Compact but 'c' here.
                string name = n.Text.ToUpperInvariant();
                if (name == "CONVERT" && args.Count >= 2)
                {
                    // CONVERT(type, value[, style]) → SQLCE_CONVERT('type', value[, style])
                    n.Text = "SQLCE_CONVERT";
                    List<Node> children = new List<Node>();
                    children.Add(new Node(Kind.Text, Quote(RenderTrim(args[0]))));
                    for (int a = 1; a < args.Count; a++)
                    {
                        children.Add(new Node(Kind.Comma, ","));
                        children.AddRange(args[a]);
                    }
                    nodes[g].Children = children;
                }
                else if (name == "CAST" && args.Count == 1)
                {
                    // CAST(value AS type) → SQLCE_CONVERT('type', value)
                    List<Node> arg = args[0];
                    int asAt = arg.FindLastIndex(x => x.IsWord("AS"));
                    if (asAt < 0)
                        continue;
                    n.Text = "SQLCE_CONVERT";
                    List<Node> children = new List<Node>();
                    children.Add(new Node(Kind.Text, Quote(RenderTrim(arg.GetRange(asAt + 1, arg.Count - asAt - 1)))));
                    children.Add(new Node(Kind.Comma, ","));
                    children.AddRange(arg.GetRange(0, asAt));
                    nodes[g].Children = children;
                }
                else if (name == "DATEPART" && args.Count == 2)
                {
                    List<Node> children = new List<Node>();
                    children.Add(new Node(Kind.Text, Quote(RenderTrim(args[0]))));
                    children.Add(new Node(Kind.Comma, ","));
                    children.AddRange(args[1]);
                    nodes[g].Children = children;
                }
                else if (name == "ISNULL")
                    n.Text = "IFNULL";
                else if (name == "SUBSTRING")
                    n.Text = "SUBSTR";
            }
        }

        /// <summary>DELETE without FROM, and SELECT TOP n → LIMIT n.</summary>
        private static void RewriteStatements(List<Node> nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].IsWord("DELETE"))
                {
                    int t = Next(nodes, i);
                    if (t < nodes.Count && nodes[t].Kind == Kind.Word && !nodes[t].IsWord("FROM"))
                        nodes.InsertRange(t, new[] { new Node(Kind.Word, "FROM"), new Node(Kind.Space, " ") });
                }
                else if (nodes[i].IsWord("SELECT"))
                {
                    int top = Next(nodes, i);
                    if (top < nodes.Count && (nodes[top].IsWord("DISTINCT") || nodes[top].IsWord("ALL")))
                        top = Next(nodes, top);
                    if (top >= nodes.Count || !nodes[top].IsWord("TOP"))
                        continue;
                    int count = Next(nodes, top);
                    if (count >= nodes.Count || (nodes[count].Kind != Kind.Number && nodes[count].Kind != Kind.Group && nodes[count].Kind != Kind.Param))
                        continue;
                    Node limit = nodes[count];
                    nodes.RemoveRange(top, count - top + 1);
                    // LIMIT goes at the end of the statement or group, so in SELECT TOP 1 a FROM t
                    // UNION SELECT b FROM u it limits the whole union here, while SQL Server
                    // Compact applies TOP only to the first SELECT.
                    int end = top;
                    while (end < nodes.Count && nodes[end].Kind != Kind.Semicolon) end++;
                    while (end > top && nodes[end - 1].Kind == Kind.Space) end--;
                    nodes.InsertRange(end, new[] { new Node(Kind.Space, " "), new Node(Kind.Word, "LIMIT"), new Node(Kind.Space, " "), limit });
                }
            }
        }

        private static bool IsOperand(Node n)
        {
            switch (n.Kind)
            {
                case Kind.Word:
                    return !Keywords.Contains(n.Text) || n.IsWord("NULL");
                case Kind.Number:
                case Kind.Text:
                case Kind.Param:
                case Kind.Group:
                case Kind.Raw:
                    return true;
                default:
                    return false;
            }
        }

        private static bool IsOp(Node n, string ops)
        {
            return n.Kind == Kind.Op && n.Text.Length == 1 && ops.IndexOf(n.Text[0]) >= 0;
        }

        /// <summary>
        /// a + b → SQLCE_ADD(a, b): SQL Server Compact adds numbers and joins text with the same +,
        /// which the function decides by the operands' values. a / b divides with decimals.
        /// </summary>
        private static void RewriteAdd(List<Node> nodes)
        {
            // parts: operands (a name with its argument group is one operand), operators and others
            List<Node> parts = new List<Node>();
            for (int i = 0; i < nodes.Count; i++)
            {
                Node n = nodes[i];
                if (n.Kind == Kind.Space)
                    continue;
                int g = Next(nodes, i);
                if (n.Kind == Kind.Word && IsOperand(n) && g < nodes.Count && nodes[g].Kind == Kind.Group)
                {
                    parts.Add(new Node(Kind.Raw, n.Text + Render(new List<Node> { nodes[g] })));
                    i = g;
                }
                else
                    parts.Add(n);
            }
            bool any = false;
            for (int i = 0; i < parts.Count; i++)
                if (IsOp(parts[i], "+/") && i > 0 && IsOperand(parts[i - 1]))
                    any = true;
            if (!any)
                return;

            List<Node> result = new List<Node>();
            int p = 0;
            while (p < parts.Count)
            {
                int end;
                string term = ReadTerm(parts, p, out end);
                if (term == null)
                {
                    result.Add(parts[p]);
                    result.Add(new Node(Kind.Space, " "));
                    p++;
                    continue;
                }
                string acc = term;
                p = end;
                while (p < parts.Count && IsOp(parts[p], "+-"))
                {
                    string next = ReadTerm(parts, p + 1, out end);
                    if (next == null)
                        break;
                    acc = parts[p].Text == "+" ? "SQLCE_ADD(" + acc + ", " + next + ")" : acc + " - " + next;
                    p = end;
                }
                result.Add(new Node(Kind.Raw, acc));
                result.Add(new Node(Kind.Space, " "));
            }
            nodes.Clear();
            nodes.AddRange(result);
        }

        /// <summary>One term: [sign] operand { (* / %) [sign] operand }; null when none starts at p.</summary>
        private static string ReadTerm(List<Node> parts, int p, out int end)
        {
            StringBuilder sb = new StringBuilder();
            int i = p;
            while (true)
            {
                string sign = "";
                if (i + 1 < parts.Count && IsOp(parts[i], "+-") && IsOperand(parts[i + 1]))
                {
                    sign = parts[i].Text;
                    i++;
                }
                if (i >= parts.Count || !IsOperand(parts[i]))
                {
                    end = p;
                    return null;
                }
                sb.Append(sign).Append(Render(new List<Node> { parts[i] }));
                i++;
                end = i;
                if (i + 1 < parts.Count && IsOp(parts[i], "*/%") && (IsOperand(parts[i + 1]) || IsOp(parts[i + 1], "+-")))
                {
                    // Every / is rewritten, whole-number operands included: 7 / 2 becomes (7) *
                    // 1.0 / 2 and gives 3.5 here, while SQL Server Compact divides two int values
                    // to 3.
                    if (parts[i].Text == "/")
                    {
                        // NUMERIC values divide with decimals in SQL Server Compact; SQLite keeps
                        // whole NUMERIC values as integers and would cut the quotient.
                        sb.Insert(0, '(').Append(") * 1.0 / ");
                    }
                    else
                        sb.Append(' ').Append(parts[i].Text).Append(' ');
                    i++;
                    continue;
                }
                return sb.ToString();
            }
        }

        #endregion
    }
}
