/*
 * Turns a text query of the form TYPE columns FROM table [WHERE conditions] into a Query and runs
 * it, writing matching rows as pipe-separated lines to a report file. BuildQuery checks every part
 * against the source table's headers and chains the conditions into a left-nested tree.
 * AnalyzeQuery either scans the whole data file with AnalyzeLine, or, when the table reports an
 * indexed field for the conditions, gathers rows by byte offset into a temporary file and scans
 * that. linesRead and rowsFound are shared with a timer that reports progress every 500 ms. Only
 * SELECT produces rows.
 */
using ApexDBMS.BankTree;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ApexDBMS.QueryTree
{
    public class Query
    {
        public QueryType type;
        public Filter filter;
        public string source;
        public Expr expr;

        private int linesRead, rowsFound;
        private Stopwatch stopwatch;
        private IProgress<(int, int, TimeSpan)> progress;

        /// <summary>
        /// Maps each header name of the source table to its column index; BuildQuery passes the
        /// same dictionary into every QueryHeader it creates.
        /// </summary>
        public Dictionary<string, int> hBinding = new Dictionary<string, int>();

        public Query()
        {
            this.filter = new Filter();
        }
        
        public static (string, Query) BuildQuery(string s)
        {
            if (!StaticTools.CheckNonNull(s))
                return ("Пустой запрос", null);
            // Drops each space right after a comma, e.g. "SELECT (a, b) FROM T" becomes "SELECT
            // (a,b) FROM T", so a spaced column list does not fall apart in the split on spaces.
            string buf = s[0].ToString();
            for (int i = 1; i < s.Length; i++)
            {
                if (!(s[i - 1] == ',' && s[i] == ' '))
                    buf += s[i].ToString();
            }
            s = buf;
            List<string> args = StaticTools.Split(s, new List<char> { ' ' }, new List<(char,char)> { ('(', ')') });
            Query query = new Query();
            if (args.Count < 4)
                return ("Недостаточно параметров запроса", null);
            for(int i = 0; i < args.Count; i++)
            {
                if (!StaticTools.CheckNonNull(args[i]))
                    return ("Запрос содержит двойные пробелы", null);
            }
            if (!Enum.TryParse(args[0], out query.type))
                return ("Запрос не содержит имени типа", null);
            query.source = args[3];
            Table t_source = Form1.configApp.dbBank.GetTableByName(query.source);

            if (t_source == null)
                return ("Несуществующая таблица источника", null);
            List<string> header_sample = t_source.headers.Select(h => h.name).ToList();
            Dictionary<string, int> hBinding = new Dictionary<string, int>();
            for(int i = 0; i < header_sample.Count; i++)
                hBinding.Add(header_sample[i], i);
            // * expands to every header in table order, e.g. headers a, b, c give (a,b,c), which
            // is then handled like a written list.
            if (args[1] == "*")
            {
                string st = "(" + string.Join(",", Form1.configApp.dbBank.GetTableByName(query.source).headers.Select(nt => nt.name).ToArray()) + ")";
                args[1] = st;
            }
            if (args[1][0] == '(')
            {
                if (args[1][args[1].Length - 1] != ')')
                    return ("Нарушена сигнатура фильтра", null);
                query.filter.filter = args[1].Substring(1, args[1].Length - 2).Split(',').ToList().Select(a => new QueryHeader(a, hBinding)).ToList();
            }
            else
                query.filter.filter = new List<QueryHeader> { new QueryHeader(args[1], hBinding) };
            for (int i = 0; i < query.filter.filter.Count; i++)
            {
                if (!hBinding.ContainsKey(query.filter.filter[i].name))
                    return ("Несуществующее поле фильтра", null);
            }
            if (args[2] != "FROM")
                return ("Несуществующее ключевое слово " + args[2], null);
            if (args.Count < 4)
                return ("Недостаточное число параметров", null);
            // The tail is normalized. A missing WHERE is added, an AND follows any user
            // conditions, and two literal '1'='1' conditions are appended. "SELECT * FROM T" thus
            // ends as WHERE '1'='1' AND '1'='1', and WHERE a='x' ends as WHERE a='x' AND '1'='1'
            // AND '1'='1'.
            if (args.Count == 4)
                args.Add("WHERE");
            if (args[4] != "WHERE")
                return ("Несуществующее ключевое слово " + args[4], null);
            if (args.Count > 5)
                args.Add("AND");
            args.AddRange(new List<string> { "'1'='1'", "AND", "'1'='1'" });
            string expr_string = "";
            // Rejoins everything after WHERE with single spaces, because the first split also
            // broke conditions at their spaces.
            for (int i = 5; i < args.Count; i++)
            {
                expr_string += args[i];
                if (i < args.Count - 1)
                    expr_string += " ";
            }
            List<string> exprs = StaticTools.Split(expr_string, "AND");
            for (int i = 0; i < exprs.Count; i++)
            {
                string cur = exprs[i];
                cur = StaticTools.RemoveSymbol(cur, ' ', new List<(char, char)> { ('\'', '\'') });
                int j = StaticTools.FindIn(cur, ref StaticTools.comparisonsChar);
                if (j == -1)
                    return ("Знак сравнения отсутствует", null);
                List<string> csides = StaticTools.Split(cur, StaticTools.comparisonsChar, new List<(char, char)> { ('\'', '\'') });
                // A side that is not a quoted literal must be an existing header name.
                // An empty side is no header name either.
                if (!csides[0].StartsWith("'") && !header_sample.Contains(csides[0]) || !csides[1].StartsWith("'") && !header_sample.Contains(csides[1]))
                    return ("Несуществующее поле условия", null);
                // A side that opens with a quote must also close with one, so 'abc fails; unquoted
                // sides were already checked against the headers above.
                if ((csides[0][0] == '\'') && csides[0][csides[0].Length - 1] != '\'' || (csides[1][0] == '\'') && csides[1][csides[1].Length - 1] != '\'')
                    return ("Неверный синтаксис выражения", null);
                // The first condition becomes the root, and each later one wraps the tree so far,
                // e.g. c1, c2, c3 give Expression(Expression(c1, c2), c3).
                if (i == 0)
                    query.expr = Equation.BuildEquation(csides[0], csides[1], cur[j], hBinding);
                else
                    query.expr = new Expression(query.expr, Equation.BuildEquation(csides[0], csides[1], cur[j], hBinding));
            }
            query.hBinding = hBinding;
            return (null, query);
        }
        private void ResetProgress()
        {
            linesRead = rowsFound = 0;
            this.stopwatch = null;
            this.progress = null;
        }
        /// <summary>
        /// Writes the report to reportPath: a first line of the selected field names joined by '|',
        /// then one line of selected values per matching row. It reads the table's data file unless
        /// path names another file, as AnalyzeLog passes. For any type other than SELECT the report
        /// file is created empty.
        /// </summary>
        public void AnalyzeLine(string reportPath, string path = null)
        {
            using (StreamWriter sw = new StreamWriter(reportPath))
            {
                // Lines end in "\r\n" on every system, as BuildTempLargeFile expects.
                sw.NewLine = "\r\n";
                switch (type)
                {
                    case QueryType.SELECT:
                        sw.WriteLine(string.Join("|", filter.filter.Select(ft => ft.name).ToList()));
                        Table t = Form1.configApp.dbBank.GetTableByName(source);
                        string[] pass = new string[filter.filter.Count];
                        string sp = ConstantPaths.GetTableDataPath(t.path);
                        if (path != null) sp = path;
                        using (StreamReader sr = new StreamReader(sp))
                        {
                            while (!sr.EndOfStream)
                            {
                                // linesRead counts every line read, including blank ones;
                                // rowsFound counts written rows. Timer_Tick reads both from a
                                // timer thread.
                                linesRead++;
                                string row = sr.ReadLine();
                                if (StaticTools.CheckNonNull(row))
                                {
                                    string[] splited_row = row.Split('|');
                                    // Rows with fewer fields than headers are padded with empty
                                    // strings so column lookups stay in range; with 3 headers,
                                    // "x|y" becomes x, y, "". Longer rows are kept as they are.
                                    int missing = t.headers.Count - splited_row.Length;
                                    for (int i = 0; i < missing; i++)
                                        splited_row = splited_row.Append("").ToArray();
                                    if (expr.Analyze(ref splited_row))
                                    {
                                        for (int i = 0; i < filter.filter.Count; i++)
                                            pass[i] = splited_row[hBinding[filter.filter[i].name]];
                                        sw.WriteLine(string.Join("|", pass));
                                        rowsFound++;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Index path of a query. It collects the data rows that the index of field indexedHeader
        /// lists for val into a temporary .dat file. It then runs AnalyzeLine on that file, so all
        /// conditions and the column choice still apply, and finally deletes it.
        /// </summary>
        public void AnalyzeLog(string reportPath, int indexedHeader, string val, string path = null)
        {
            string name = Path.GetFileNameWithoutExtension(reportPath);
            List<string> takenNames = Directory.GetFiles(ConstantPaths.currentDirectory).Select(fl => Path.GetFileNameWithoutExtension(fl)).ToList();
            // The report name counts as taken because the report file is not created yet; this
            // keeps the temporary file from getting the same name.
            takenNames.Add(name);
            string targetPath = ConstantPaths.currentDirectory + "\\" + StaticTools.GetFirstFreeName(name, takenNames) + ".dat";
            using (StreamWriter sw = new StreamWriter(targetPath))
            {
                switch (type)
                {
                    case QueryType.SELECT:
                        Table t_source = Form1.configApp.dbBank.GetTableByName(source);
                        List<string> indexLines = StaticTools.BinarySearchString(t_source.GetIndexPath(indexedHeader), 0, val);   
                        string sp = ConstantPaths.GetTableDataPath(t_source.path);
                        if (path != null) sp = path;
                        FileStream fs = new FileStream(sp, FileMode.Open);
                        List<string> rows = new List<string>();
                        for(int i = 0; i < indexLines.Count; i++)
                        {
                            // Each index entry is "key|offset"; the data is read from that byte
                            // offset and its "\r\n", as ExtractData writes it, is cut off.
                            string row = StaticTools.GetBytesToEnd(ref fs, long.Parse(indexLines[i].Split('|')[1])).Item2;
                            row = row.Substring(0, row.Length - 2);
                            rows.Add(row);
                        }
                        for(int i = 0; i < rows.Count; i++)
                        {
                            // The temporary file holds whole data rows and no header line, so
                            // AnalyzeLine reads it like a table data file: it checks the
                            // conditions and picks the fields by their table columns.
                            sw.WriteLine(rows[i]);
                            rowsFound++;
                        }
                        fs.Close();
                        fs.Dispose();
                        break;
                }
            }
            // The count of collected rows is dropped so that rowsFound ends as the number of rows
            // AnalyzeLine finds matching; until then the timer shows the collected count.
            this.rowsFound = 0;
            AnalyzeLine(reportPath, targetPath);
            File.Delete(targetPath);
        }
        /// <summary>
        /// Returns the report path, the number of rows written and the elapsed time. progress and
        /// stopwatch are set before the timer is created, because its first tick fires at once (due
        /// time 0) and then every 500 ms.
        /// </summary>
        public (string, int, TimeSpan) AnalyzeQuery(IProgress<(int, int, TimeSpan)> progress)
        {
            this.ResetProgress();
            this.progress = progress;
            string name = ConstantPaths.currentDirectory + "\\" + StaticTools.GetFirstFreeName("Report", Directory.GetFiles(ConstantPaths.currentDirectory).Select(fl => Path.GetFileNameWithoutExtension(fl)).ToList()) + ".dat";
            stopwatch = Stopwatch.StartNew();
            Timer timer = new Timer(new TimerCallback(Timer_Tick), null, 0, 500);
            // FindIndexedHeader yields a value and a header index for the conditions; index -1
            // means the data file is scanned line by line.
            var ans = Form1.configApp.dbBank.GetTableByName(source).FindIndexedHeader(expr);
            if(ans.Item2 == -1)
                AnalyzeLine(name);
            else
                AnalyzeLog(name, ans.Item2, ans.Item1);
            stopwatch.Stop();
            timer.Change(-1, -1);
            return (name, rowsFound, stopwatch.Elapsed);
        }
        private void Timer_Tick(object sender) => progress.Report((linesRead, rowsFound, stopwatch.Elapsed));
        /// <summary>
        /// Rebuilds the query text without its WHERE part. A filter equal to every header in table
        /// order gives *, several columns go in parentheses, and a single one stays bare; filter a,
        /// c on headers a, b, c gives SELECT (a,c) FROM T.
        /// </summary>
        public string ConvertToString()
        {
            string ft = string.Join(",", filter.filter.Select(f => f.name));
            if (ft == string.Join(",", Form1.configApp.dbBank.GetTableByName(source).headers.Select(nt => nt.name).ToArray()))
                ft = "*";
            else if (filter.filter.Count > 1)
                ft = "(" + ft + ")";
            return string.Format("{0} {1} FROM {2}", type, ft, source);
        }
    }
}
