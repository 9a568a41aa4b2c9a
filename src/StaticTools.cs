/*
 * Static helpers for a file-based table store, covering delimiter guessing and splitting,
 * quote-aware splitting, null checks and JSON loading of polymorphic headers. The larger routines
 * form a pipeline. ExtractData turns a delimited source file into '|' separated rows.
 * BuildTempLargeFile writes a row-number to byte-offset file. SortDatabase writes a key to
 * byte-offset file sorted by one column, using a recursive chunk sort and merge. BinarySearchInt
 * and BinarySearchString then locate lines in such sorted files by bisecting byte offsets. The
 * long routines share the static progress fields, and the sort also uses the static stream fsrd
 * and the counter bytesPassed, so none of them can overlap.
 */
using ApexDBMS.BankTree;
using ApexDBMS.BankTree.Types;
using ApexDBMS.QueryTree;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ApexDBMS
{
    /// <summary>
    /// All members are static. Several methods keep their working state in static fields, so
    /// callers must finish one long operation before starting another.
    /// </summary>
    internal class StaticTools
    {
        /// <summary>
        /// The order matters in two places. Autosep counts hits by index into this list, and on a
        /// tie it returns the earlier entry. '.' is the only entry with no display name in
        /// delimiterNames.
        /// </summary>
        public static List<char> delimiters = new List<char>() { ';', ',', '\t', ' ', '|', '.' };
        public static List<char> comparisonsChar = new List<char>() { '=', '<', '>' };
        /// <summary>
        /// Display names for the delimiters, with five entries; '.' is not among the keys.
        /// </summary>
        public static Dictionary<char, string> delimiterNames = new Dictionary<char, string>()
        {
            {';', "Точка с запятой"},
            {',', "Запятая"},
            {'\t', "Tab"},
            {' ', "Пробел"},
            {'|', "Вертикальная линия"},
        };
        /// <summary>
        /// The reverse of delimiterNames, turning a chosen display name back into its character.
        /// </summary>
        public static readonly Dictionary<string, char> delimitersByName = new Dictionary<string, char>()
        {
            {"Точка с запятой", ';'},
            {"Запятая", ','},
            {"Tab", '\t'},
            {"Пробел", ' '},
            {"Вертикальная линия", '|'},
        };

        /// <summary>
        /// делает предположительный выбор разделителя по метрике "наибольшее число вхождений"
        /// </summary>
        /// <param name="s">строка, в которой идёт поиск</param>
        /// <returns>лучший разделитель</returns>
        public static char Autosep(string s)
        {
            // res[i] counts how often delimiters[i] occurs in s; characters that are not
            // delimiters are ignored.
            int[] res = new int[delimiters.Count];
            for (int i = 0; i < s.Length; i++)
            {
                int pos = FindIn(s[i], ref delimiters);
                if (pos != -1)
                {
                    res[pos]++;
                }
            }
            // best starts at -1, so index 0 wins even when no delimiter occurs; a string with none
            // returns ';'. The strict > keeps the first of equal counts. Example: "a;b,c;d" gives
            // ';' 2 and ',' 1, so ';' is returned.
            int best = -1;
            int who = 0;
            for (int i = 0; i < res.Length; i++)
            {
                if (res[i] > best)
                {
                    best = res[i];
                    who = i;
                }
            }
            return delimiters[who];
        }

        /// <summary>
        /// разделяет строку по разделителям (функция также удаляет разделители и кладет их в список-результат)
        /// </summary>
        /// <param name="s">разбиваемая строка</param>
        /// <param name="seps">заранее выбранные разделители</param>
        /// <returns>список составляющих исходной строки без разделителей</returns>
        public static List<string> Split(string s, ref List<char> seps)
        {
            // The list starts with one empty piece, so text before the first separator has a slot.
            // Each separator then opens a new piece, giving separators+1 pieces: "a;;b" gives
            // ["a","","b"], and "" gives [""].
            List<string> res = new List<string>();
            res.Add("");
            for (int i = 0; i < s.Length; i++)
            {
                if (FindIn(s[i], ref seps) != -1)
                {
                    res.Add("");
                }
                else
                {
                    res[res.Count - 1] += s[i];
                }
            }
            return res;
        }

        /// <summary>
        /// Only the exact name "UTF-8" is recognised; every other name, including null, returns
        /// null.
        /// </summary>
        public static Encoding GetEncoding(string s)
        {
            if (s == "UTF-8")
            {
                return Encoding.UTF8;
            }
            return null;
        }

        /// <summary>
        /// поиск вхождения декартового символа во множество декартовых символов
        /// </summary>
        /// <param name="s">декартовый символ</param>
        /// <param name="dict">множество декартовых символов</param>
        /// <returns>-1, если таковой элемент не найден</returns>
        public static int FindIn(char s, ref List<char> dict)
        {
            // A linear scan that stops at the first match, so the lowest matching index is
            // returned.
            int res = -1;
            for (int i = 0; i < dict.Count; i++)
            {
                if (dict[i] == s)
                {
                    res = i;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// создает пустой файл по переданному пути
        /// </summary>
        /// <param name="s">желаемый путь</param>
        /// <returns>путь к созданному файлу</returns>
        public static string CreateFile(string s)
        {
            // Parent directories are created first so File.Create cannot fail on a missing folder.
            // An existing file is truncated to zero length. Close releases the handle so later
            // writers can open the file.
            Directory.CreateDirectory(Directory.GetParent(s).FullName);
            File.Create(s).Close();
            return s;
        }

        /// <summary>
        /// проверка строки на null и пустоту
        /// </summary>
        /// <param name="s">проверяемая строка</param>
        /// <returns>истина, если строка проходит проверку</returns>
        public static bool CheckNonNull(string s)
        {
            // Whitespace-only strings pass; only null and "" fail.
            if (s == null || s == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// простая проверка объекта на null
        /// </summary>
        /// <typeparam name="T">тип проверяемого объекта</typeparam>
        /// <param name="t">проверяемый объект</param>
        /// <returns>истина, если объект проходит проверку</returns>
        public static bool CheckNonNull<T>(T t)
        {
            // For a non-nullable value type, t == null is false, so such arguments always pass.
            if (t == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// устанавливает связь с бд. если форма подключения была открыта, запрещает подключаться к нескольким бд
        /// </summary>
        /// <param name="index">индекс бд, с которой устанавливается связь</param>
        public static void ConnectBank(int index)
        {
            // The selected index is stored in the shared config before it is written out. The
            // connect button is disabled only when the bank list form exists.
            Form1.configApp.bank = index;
            if (Form1.bankList != null)
            {
                Form1.bankList.bConnect.Enabled = false;
            }
            ConfigApp.WriteConfig(ref Form1.configApp);
        }

        /// <summary>
        /// Returns false after showing message to the user when s is null or empty; otherwise it
        /// shows nothing and returns true.
        /// </summary>
        public static bool CheckReq(string s, string message)
        {
            if (!CheckNonNull(s))
            {
                MessageBox.Show(message);
                return false;
            }
            return true;
        }

        public static T DeserializeObject<T>(string content)
        {
            // Registering HeaderTypeConverter lets members declared as the abstract-looking
            // HeaderType be read as a concrete subtype.
            return JsonConvert.DeserializeObject<T>(content, new JsonSerializerSettings()
            {
                Converters = new JsonConverter[]
                {
                    new HeaderTypeConverter()
                }
            });
        }

        /// <summary>
        /// A read-only Json.NET converter that picks the concrete header class from the "dName"
        /// field of each JSON object.
        /// </summary>
        public class HeaderTypeConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(HeaderType);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // The whole object is buffered in a JObject so "dName" can be inspected before
                // choosing the target type. Only "Текстовое" maps to Text; any other value makes
                // the header null.
                JObject jo = JObject.Load(reader);
                if (jo["dName"].Value<string>() == "Текстовое")
                {
                    return jo.ToObject<Text>(serializer);
                }
                return null;
            }

            /// <summary>
            /// With CanWrite false, Json.NET serialises HeaderType values normally and does not
            /// call WriteJson.
            /// </summary>
            public override bool CanWrite
            {
                get { return false; }
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Pairs a key string with the byte offset of its row. Sort and the merge order these
        /// entries by key alone.
        /// </summary>
        public class IndexEntry : IComparable
        {
            public string s;
            /// <summary>
            /// Byte offset of the start of the row in the table data file, taken from the static
            /// bytesPassed during Sort.
            /// </summary>
            public long index;

            public IndexEntry(string s, long index)
            {
                this.s = s;
                this.index = index;
            }

            public int CompareTo(object obj)
            {
                // The ordering is the culture-sensitive order of s. Comparing with an object that is
                // not an IndexEntry throws.
                return s.CompareTo((obj as IndexEntry).s);
            }
        }

        /// <summary>
        /// Returns s unchanged if it is free. Otherwise it appends "(n)" with the smallest free n
        /// from 1 upward. Example: with names {"T","T(1)"}, "T" yields "T(2)".
        /// </summary>
        public static string GetFirstFreeName(string s, List<string> names)
        {
            if (names.IndexOf(s) == -1)
            {
                return s;
            }
            int num = 1;
            string ans = $"{s}({num})";
            while (names.IndexOf(ans) != -1)
            {
                num++;
                ans = $"{s}({num})";
            }
            return ans;
        }

        public static string DropDels(string s, ref List<char> dds)
        {
            // Builds a copy of s with every character listed in dds removed, whatever its
            // position.
            string res = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (dds.IndexOf(s[i]) == -1)
                {
                    res += s[i];
                }
            }
            return res;
        }

        /// <summary>
        /// разделяет строку по разделителям (функция также удаляет разделители и кладет их в список-результат). Разделитель внутри строковых констант игнорируется
        /// </summary>
        /// <param name="s">разбиваемая строка</param>
        /// <param name="c">заранее выбранные разделители основные</param>
        /// <param name="st">дополнительные разделители - начало и конец строковой константы</param>
        /// <returns>список составляющих исходной строки без разделителей</returns>
        public static List<string> Split(string s, List<char> c, List<(char, char)> st)
        {
            // stb[j] records whether quote pair j is open, and stc counts the open pairs. A
            // separator splits only when stc is 0. Quote characters stay in the output. Example: s
            // = "a,'b,c',d", c = {','}, st = {('\'','\'')} gives ["a","'b,c'","d"].
            List<string> res = new List<string>() { "" };
            bool[] stb = new bool[st.Count];
            int stc = 0;
            for (int i = 0; i < s.Length; i++)
            {
                int who = -1;
                for (int j = 0; j < st.Count; j++)
                {
                    // Either character of a pair toggles the same flag, so the first occurrence
                    // opens the pair and the next one closes it, whichever of the two it is.
                    if (s[i] == st[j].Item1 || s[i] == st[j].Item2)
                    {
                        who = j;
                        break;
                    }
                }
                if (who != -1)
                {
                    if (stb[who])
                    {
                        stb[who] = false;
                        stc--;
                    }
                    else
                    {
                        stb[who] = true;
                        stc++;
                    }
                    res[res.Count - 1] += s[i];
                }
                else if (c.IndexOf(s[i]) != -1 && stc == 0)
                {
                    res.Add("");
                }
                else
                {
                    res[res.Count - 1] += s[i];
                }
            }
            return res;
        }

        public static List<string> Split(string s, string sep)
        {
            // Splits on a multi-character separator. Example: "a::b" with "::" gives ["a","b"],
            // and "a::" gives ["a",""].
            List<string> res = new List<string>() { "" };
            for (int i = 0; i < s.Length; i++)
            {
                // The length check keeps Substring inside the string near its end.
                if (i + sep.Length <= s.Length && s.Substring(i, sep.Length) == sep)
                {
                    res.Add("");
                    // The loop's own i++ moves past the last separator character, so the index
                    // lands just after the separator.
                    i += sep.Length - 1;
                }
                else
                {
                    res[res.Count - 1] += s[i];
                }
            }
            return res;
        }

        /// <summary>
        /// Rows handled so far in the current long operation; Timer_Tick reports it. ExtractData
        /// counts written rows, BuildTempLargeFile counts lines read, and Sort adds whole chunk
        /// sizes.
        /// </summary>
        static int linesRead = 0;
        /// <summary>
        /// у Stopwatch есть Extension, в котором нельзя задать частоту вызова
        /// </summary>
        static Stopwatch stopwatch = null;
        /// <summary>
        /// проинициализированный прогресс-бар, готовый принимать данные
        /// </summary>
        static IProgress<(int, TimeSpan)> progress = null;
        /// <summary>
        /// сброс прогресса
        /// </summary>
        static void ResetProgress()
        {
            linesRead = 0;
            stopwatch = null;
            progress = null;
        }
        /// <summary>
        /// предоставляет данные ввода таблицы с учётом допустимых форм заголовков. предназначен для работы в другом потоке, параметр ссылочный
        /// </summary>
        /// <param name="up">параметры загрузки: путь к файлу с данными, разделители и новая таблица</param>
        /// <param name="progress1">проинициализированный прогресс-бар</param>
        public static void ExtractData(UploadParams up, IProgress<(int, TimeSpan)> progress1)
        {
            ResetProgress();
            StaticTools.progress = progress1;
            // The timer reports (row count, elapsed time) every 500 ms from a pool thread. It
            // keeps reading the static fields, so only one import or index build can run at a
            // time.
            // The stopwatch is started before the timer because Timer_Tick reads Elapsed.
            stopwatch = Stopwatch.StartNew();
            var timer = new System.Threading.Timer(Timer_Tick);
            timer.Change(dueTime: 0, period: 500);
            // The source file is opened before CreateData and before the table's data file is
            // opened for writing.
            using (StreamReader s = new StreamReader(up.path))
            {
                up.newTable.CreateData();
                using (StreamWriter w = new StreamWriter(ConstantPaths.GetTableDataPath(up.newTable.path)))
                {
                    // Rows end in "\r\n" on every system: Sort and Query.AnalyzeLog cut these
                    // two bytes off each row.
                    w.NewLine = "\r\n";
                    // The first source line is read and discarded, so it never becomes a row.
                    s.ReadLine();
                    List<Header> headers = up.newTable.headers;
                    // Each header formula is split on '+' into terms. A term starting with '"' is
                    // a literal whose first and last characters are dropped. Any other term is a
                    // zero-based field index into the split source line. Example: the formula 0+"
                    // "+2 on the line "a;b;c" with ';' yields "a c".
                    List<List<string>> headersFormulas = new List<List<string>>(headers.Count);
                    for (int i = 0; i < headers.Count; i++)
                    {
                        headersFormulas.Add(headers[i].formula.Split('+').ToList());
                    }
                    while (!s.EndOfStream)
                    {
                        string[] res = new string[headers.Count];
                        List<string> list = StaticTools.Split(s.ReadLine(), ref up.seps);
                        for (int i = 0; i < headers.Count; i++)
                        {
                            for (int j = 0; j < headersFormulas[i].Count; j++)
                            {
                                if (headersFormulas[i][j][0] == '"')
                                {
                                    res[i] += headersFormulas[i][j].Substring(1, headersFormulas[i][j].Length - 2);
                                }
                                else
                                {
                                    int position = int.Parse(headersFormulas[i][j]);
                                    // A field index beyond the end of a short line adds nothing.
                                    // If no term adds anything, res[i] stays null, and String.Join
                                    // writes it as an empty field.
                                    if (list.Count > position)
                                    {
                                        res[i] += list[position];
                                    }
                                }
                            }
                        }
                        w.WriteLine(String.Join("|", res));
                        linesRead++;
                    }
                }
            }
            // Change(-1, -1) disables the timer. Clearing progress afterwards makes any tick
            // already queued report nothing.
            timer.Change(dueTime: -1, period: -1);
            StaticTools.progress = null;
        }

        private static void Timer_Tick(object state)
        {
            // The fields are read once: another run may set them to null while this tick runs.
            IProgress<(int, TimeSpan)> p = progress;
            Stopwatch sw = stopwatch;
            if (p != null && sw != null)
            {
                p.Report((linesRead, sw.Elapsed));
            }
        }

        /// <summary>
        /// сравнивает строки по заданному знаку сравнения
        /// </summary>
        /// <param name="left">левая строка</param>
        /// <param name="right">правая строка</param>
        /// <param name="cm">знак сравнения</param>
        public static bool CompareStrings(string left, string right, Comparisons cm)
        {
            // Equal uses ordinal ==, while Less and Great use the culture-sensitive
            // String.CompareTo. An undefined Comparisons value throws.
            switch (cm)
            {
                case Comparisons.Equal:
                    return left == right;
                case Comparisons.Less:
                    return left.CompareTo(right) == -1;
                case Comparisons.Great:
                    return left.CompareTo(right) == 1;
                default:
                    throw new Exception("Неизвестный знак сравнения");
            }
        }

        public static bool IsOneEquation(string s)
        {
            // The string counts as one condition when no space-separated token parses as a
            // BoleanConnectives value. The parse is case-sensitive, and Enum.TryParse also accepts
            // purely numeric tokens.
            string[] ss = s.Split(' ');
            foreach (string item in ss)
            {
                if (Enum.TryParse<BoleanConnectives>(item, out _))
                {
                    return false;
                }
            }
            return true;
        }

        public static string RemoveSymbol(string s, char c, List<(char, char)> st)
        {
            // Uses the same open-quote tracking as the quote-aware Split. Example: removing ' '
            // from a = "x y" gives a="x y".
            string res = "";
            bool[] stb = new bool[st.Count];
            int stc = 0;
            for (int i = 0; i < s.Length; i++)
            {
                int who = -1;
                for (int j = 0; j < st.Count; j++)
                {
                    if (s[i] == st[j].Item1 || s[i] == st[j].Item2)
                    {
                        who = j;
                        break;
                    }
                }
                if (who != -1)
                {
                    if (stb[who])
                    {
                        stb[who] = false;
                        stc--;
                    }
                    else
                    {
                        stb[who] = true;
                        stc++;
                    }
                    res += s[i];
                }
                else if (s[i] != c || stc != 0)
                {
                    res += s[i];
                }
            }
            return res;
        }

        public static int FindIn(string s, ref List<char> st)
        {
            // Returns the position in s of the first character that appears in st, or -1 when none
            // does.
            for (int i = 0; i < s.Length; i++)
            {
                if (st.IndexOf(s[i]) != -1)
                {
                    return i;
                }
            }
            return -1;
        }

        public static void UnbuildTempLargeFile(string path)
        {
            // Removes the temp file that ConstantPaths places next to path, if that file exists.
            string pathTemp = ConstantPaths.GetTempPathNear(path);
            if (File.Exists(pathTemp))
            {
                File.Delete(pathTemp);
            }
        }

        /// <summary>
        /// прочитать файл, сохраняя смещение
        /// </summary>
        /// <param name="path">путь к файлу</param>
        /// <param name="progress1">способ передачи данных</param>
        public static string BuildTempLargeFile(string path, string outPath, IProgress<(int, TimeSpan)> progress1)
        {
            ResetProgress();
            progress = progress1;
            stopwatch = Stopwatch.StartNew();
            var timer = new System.Threading.Timer(Timer_Tick);
            timer.Change(dueTime: 0, period: 500);
            // This local hides the static bytesPassed used by Sort, so building this file leaves
            // the sort state untouched.
            long bytesPassed = 0;
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            using (StreamWriter stream = new StreamWriter(outPath))
            {
                stream.Write('\n');
                while (fileStream.Position != fileStream.Length)
                {
                    linesRead++;
                    // An unterminated final line comes back as (0, null). It still gets an entry
                    // at its start offset, and because the stream is then at its end, the loop
                    // stops.
                    var res = GetBytesToEnd(ref fileStream);
                    int bytesNow = res.Item1;
                    // A line of exactly 2 bytes is an empty line, "\r\n" as Query.AnalyzeLine
                    // ends the report's lines. Its row number and bytes are still counted, but
                    // it gets no offset entry. The first line written is a lone '\n', so every
                    // row entry follows a line break, as the binary search needs.
                    if (bytesNow == 2)
                    {
                        bytesPassed += bytesNow;
                        continue;
                    }
                    // Each entry is "row|offset", with 1-based rows and byte offsets. Example:
                    // lines "a\r\n", "\r\n" and "bc\r\n" give "1|0" and "3|5", with row 2 skipped
                    // as empty.
                    string s = $"{linesRead}|{bytesPassed}";
                    stream.WriteLine(s);
                    bytesPassed += bytesNow;
                }
            }
            fileStream.Close(); fileStream.Dispose();
            stopwatch.Stop();
            timer.Change(dueTime: -1, period: -1);
            StaticTools.progress = null;
            return outPath;
        }

        public static (int, string) GetBytesToEnd(ref FileStream fs)
        {
            if (fs.Position == fs.Length)
            {
                return (0, null);
            }
            // Reads byte by byte up to and including '\n', returning the byte count and the UTF-8
            // text with its line ending. Position checks come before each read, so ReadByte's -1
            // at end of stream is never stored.
            List<byte> res = new List<byte>();
            do
            {
                res.Add((byte)fs.ReadByte());
            } while (fs.Position != fs.Length && res[res.Count - 1] != '\n');
            // A final line without '\n' is consumed but reported as (0, null), leaving the stream
            // at its end.
            if (res[res.Count - 1] != '\n')
            {
                return (0, null);
            }
            return (res.Count, Encoding.UTF8.GetString(res.ToArray()));
        }

        public static (int, string) GetBytesToEnd(ref FileStream fs, long seek)
        {
            // Unlike the overload above, this one returns an unterminated last line instead of
            // null.
            fs.Seek(seek, SeekOrigin.Begin);
            if (fs.Position == fs.Length)
            {
                return (0, null);
            }
            List<byte> res = new List<byte>();
            do
            {
                res.Add((byte)fs.ReadByte());
            } while (fs.Position != fs.Length && res[res.Count - 1] != '\n');
            return (res.Count, Encoding.UTF8.GetString(res.ToArray()));
        }

        public static string GetNextFullString(ref FileStream fs, long byteSeek)
        {
            // Bisection offsets fall mid-line, so the rest of the current line is read and thrown
            // away, and the next whole line is returned. An offset exactly at a line start skips
            // that line as well. Returns null when no complete line follows.
            fs.Seek(byteSeek, SeekOrigin.Begin);
            if (fs.Position == fs.Length)
            {
                return null;
            }
            GetBytesToEnd(ref fs);
            var res = GetBytesToEnd(ref fs);
            return res.Item2;
        }

        /// <summary>
        /// бинарный поиск в файле по определённому столбу
        /// </summary>
        /// <param name="path">путь к файлу tdat</param>
        /// <param name="clmn">целочисленный столбец</param>
        /// <param name="rowID">rowID</param>
        public static string BinarySearchInt(string path, int clmn, int rowID)
        {
            FileStream fs = new FileStream(path, FileMode.Open);
            // Invariant: the line after offset left has a key below rowID (left = -1 stands before
            // the file), and the line after offset right has a key of at least rowID or does not
            // exist. Probing offset 0 skips the leading '\n', reaching the first entry.
            long left = -1;
            long right = fs.Length;
            while (right - left > 1)
            {
                long mid = (right + left) / 2;
                string res = GetNextFullString(ref fs, mid);
                // Past the last full line there is nothing to compare, so that region counts as
                // too large.
                if (res == null)
                {
                    right = mid;
                    continue;
                }

                if (int.Parse(res.Split('|')[clmn]) < rowID)
                {
                    left = mid;
                }
                else
                {
                    right = mid;
                }
            }
            // Returns the first line whose column is at least rowID, with its line ending, even if
            // not equal. It returns null when every key is smaller.
            string ans = GetNextFullString(ref fs, right);
            fs.Close(); fs.Dispose();
            return ans;
        }

        public static List<string> BinarySearchString(string path, int clmn, string val)
        {
            FileStream fs = new FileStream(path, FileMode.Open);
            long left = -1;
            long right = fs.Length;
            while (right - left > 1)
            {
                long mid = (right + left) / 2;
                string res = GetNextFullString(ref fs, mid);
                if (res == null)
                {
                    right = mid;
                    continue;
                }

                // Uses the same culture-sensitive CompareTo as IndexEntry, so the order matches
                // how SortDatabase wrote the file.
                if (res.Split('|')[clmn].CompareTo(val) < 0)
                {
                    left = mid;
                }
                else
                {
                    right = mid;
                }
            }
            string first = GetNextFullString(ref fs, right);
            string[] resArr = first == null ? new string[0] : first.Split('|');
            List<string> res1 = new List<string>();
            // All matches are adjacent in a sorted file, so lines are collected until the key
            // differs. An empty list means no match.
            while (resArr.Length > clmn && resArr[clmn] == val)
            {
                res1.Add(String.Join("|", resArr));
                // The stream already sits at the start of the next line, so the single-argument
                // GetBytesToEnd continues sequentially without seeking.
                string next = GetBytesToEnd(ref fs).Item2;
                resArr = next == null ? new string[0] : next.Split('|');
            }
            fs.Close(); fs.Dispose();
            return res1;
        }

        /// <summary>
        /// The table data stream that Sort reads strictly forward, one chunk after another.
        /// </summary>
        private static FileStream fsrd = null;
        /// <summary>
        /// Byte offset of the next unread row in fsrd; it becomes the offset stored in each
        /// IndexEntry.
        /// </summary>
        private static long bytesPassed = 0;

        private static void UpdateSort()
        {
            fsrd = null;
            bytesPassed = 0;
        }

        public static int BoolToInt(bool b)
        {
            if (b)
                return 1;
            else
                return 0;
        }

        private static void Sort(ref Table t, int headerIndex, ref string thisExt, ref string thisNameWithoutExt, ref string path, int l, int r, ref int k, string part)
        {
            // Sorts rows [l, r) of the data file into a file named by part and k. k tracks
            // recursion depth, so the file names of nested levels never collide. newName uses k
            // before it is incremented.
            string newName = $"{t.path}\\TableData_index_{part}_{k}.dat";
            // Chunks of at most a million rows are sorted in memory. Larger ranges are halved, so
            // 3,000,000 records become four chunks of 750,000.
            if (r - l <= 1_000_000)//maximumStrings
            {
                List<IndexEntry> all = new List<IndexEntry>();
                List<List<string>> dataDivided = new List<List<string>>();
                int resLength = 0;
                // Rows are read sequentially from fsrd, so the left half must be sorted before the
                // right half for offsets to line up with the file.
                for (int i = 0; i < r - l; i++)
                {
                    var suspect = GetBytesToEnd(ref fsrd);
                    // Every line ends in two bytes, "\r\n" as ExtractData writes it. Taking the
                    // length minus 2 drops that line ending before the row is split on '|'.
                    string suspectData = suspect.Item2.Substring(0, suspect.Item2.Length - 2);
                    if (StaticTools.CheckNonNull(suspectData))
                    {
                        List<string> divided = suspectData.Split('|').ToList();
                        // Rows with too few fields or an empty key get no index entry, but their
                        // bytes still advance bytesPassed, so later offsets stay correct.
                        if (divided.Count > headerIndex && StaticTools.CheckNonNull(divided[headerIndex]))
                        {
                            dataDivided.Add(divided);
                            all.Add(new IndexEntry(dataDivided[resLength][headerIndex], bytesPassed));
                            resLength++;
                        }
                    }
                    bytesPassed += suspect.Item1;
                }
                // List.Sort is not stable, so rows with equal keys can end up in any order.
                all.Sort();
                linesRead += r - l;
                using (StreamWriter write = new StreamWriter(newName))
                {
                    for (int i = 0; i < all.Count; i++)
                    {
                        write.WriteLine($"{all[i].s}|{all[i].index}");
                    }
                }
                return;
            }
            // Children write left_{k+1} and right_{k+1}. These are merged below into mid_{k+1},
            // which is then renamed to this level's newName.
            k++; 
            int mid = (l + r) / 2;
            Sort(ref t, headerIndex, ref thisExt, ref thisNameWithoutExt, ref path, l, mid, ref k, "left");
            Sort(ref t, headerIndex, ref thisExt, ref thisNameWithoutExt, ref path, mid, r, ref k, "right");
            string leftPath = $"{t.path}\\TableData_index_left_{k}.dat",
                rightPath = $"{t.path}\\TableData_index_right_{k}.dat",
                midPath = $"{t.path}\\TableData_index_mid_{k}.dat";
            StreamReader leftW = null, rightW = null;
            IndexEntry leftEntry = null, rightEntry = null;
            string leftS = "", rightS = "";
            // Each side's reader is opened only if its file exists, and its first line is parsed
            // so the merge can compare heads.
            if (File.Exists(leftPath))
            {
                leftW = new StreamReader(leftPath);
                if (!leftW.EndOfStream)
                {
                    leftS = leftW.ReadLine();
                    string[] tmp = leftS.Split('|');
                    leftEntry = new IndexEntry(tmp[0], long.Parse(tmp[1]));
                }
            }
            if (File.Exists(rightPath))
            {
                rightW = new StreamReader(rightPath);
                if (!rightW.EndOfStream)
                {
                    rightS = rightW.ReadLine();
                    string[] tmp = rightS.Split('|');
                    rightEntry = new IndexEntry(tmp[0], long.Parse(tmp[1]));
                }
            }
            using (StreamWriter mid1 = new StreamWriter(midPath))
            {
                while (leftEntry != null || rightEntry != null)
                {
                    // The left entry is taken only when strictly smaller, so on equal keys the
                    // right side's line goes first. Lines are copied verbatim, not reformatted.
                    if (rightEntry == null || (leftEntry != null && leftEntry.CompareTo(rightEntry) < 0))
                    {
                        mid1.WriteLine(leftS);
                        leftEntry = null;
                        if (!leftW.EndOfStream)
                        {
                            leftS = leftW.ReadLine();
                            // A blank line ends that side, just as end of file does.
                            if (StaticTools.CheckNonNull(leftS))
                            {
                                string[] tmp = leftS.Split('|');
                                leftEntry = new IndexEntry(tmp[0], long.Parse(tmp[1]));
                            }
                        }
                    }
                    else
                    {
                        mid1.WriteLine(rightS);
                        rightEntry = null;
                        if (!rightW.EndOfStream)
                        {
                            rightS = rightW.ReadLine();
                            if (StaticTools.CheckNonNull(rightS))
                            {
                                string[] tmp = rightS.Split('|');
                                rightEntry = new IndexEntry(tmp[0], long.Parse(tmp[1]));
                            }
                        }
                    }
                }
                mid1.Close();
            }
            if (leftW != null)
            {
                leftW.Dispose();
            }
            if (rightW != null)
            {
                rightW.Dispose();
            }
            // The halves are deleted and the merged file takes this level's name. Decrementing k
            // restores the depth for the caller.
            File.Delete(leftPath);
            File.Delete(rightPath);
            File.Move(midPath, newName);
            k--;
        }

        public static void SortDatabase(Table t, int headerIndex, IProgress<(int, TimeSpan)> progress1, string outPath)
        {
            // Both the progress state and the sort stream state are reset before the top-level
            // Sort, which reads t.records rows starting at offset 0.
            ResetProgress();
            UpdateSort();
            progress = progress1;
            stopwatch = Stopwatch.StartNew();
            string path = ConstantPaths.GetTableDataPath(t.path);
            string thisExt = Path.GetExtension(path);
            string thisNameWithoutExt = Path.GetFileNameWithoutExtension(path);
            fsrd = new FileStream(path, FileMode.Open);
            // Reports (rows read, elapsed time) every 500 ms, as ExtractData does.
            var timer = new System.Threading.Timer(Timer_Tick);
            timer.Change(dueTime: 0, period: 500);
            int k = 0;
            // The top call uses part "result" and depth 0, so the final sorted file is
            // TableData_index_result_0.dat.
            Sort(ref t, headerIndex, ref thisExt, ref thisNameWithoutExt, ref path, 0, t.records, ref k, "result");
            fsrd.Close();
            fsrd.Dispose();
            timer.Change(dueTime: -1, period: -1);
            progress = null;

            string inPath = t.path + "\\TableData_index_result_0.dat";
            using (StreamReader read = new StreamReader(inPath))
            {
                using (StreamWriter write = new StreamWriter(outPath))
                {
                    // The leading '\n' lets BinarySearchString's first probe skip a line and still
                    // land on the first entry.
                    write.Write('\n');
                    while (!read.EndOfStream)
                    {
                        write.WriteLine(read.ReadLine());
                    }
                }
            }
            File.Delete(inPath);
        }

        private static void DeleteDirectory(string startLocation)
        {
            // Removes empty subdirectories bottom-up. Children go first so a parent emptied by
            // them can be removed too. Folders with files stay, and startLocation itself is never
            // deleted.
            foreach (var directory in Directory.GetDirectories(startLocation))
            {
                DeleteDirectory(directory);
                if (Directory.GetFiles(directory).Length == 0 &&
                    Directory.GetDirectories(directory).Length == 0)
                {
                    Directory.Delete(directory, false);
                }
            }
        }
    }

    /// <summary>
    /// Bundles the import settings that ExtractData reads. The constructor leaves enc null.
    /// </summary>
    public class UploadParams
    {
        public string path;
        /// <summary>
        /// The field separators that ExtractData passes by ref to Split for every source line.
        /// </summary>
        public List<char> seps;
        public Encoding enc;
        public Table newTable;
        public int countRows;
        public UploadParams()
        {
            this.seps = new List<char>();
            this.path = "";
            this.newTable = new Table();
            this.countRows = 0;
        }
    }
}
