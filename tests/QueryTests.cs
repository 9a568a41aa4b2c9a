/*
 * Drives queries on a table named people. Text is built the way VisualQueryConstructor builds it
 * and parsed by Query.BuildQuery. AnalyzeQuery writes the result to a report file of |-joined
 * lines, which QueryProgress shows in a LargeFileViewer. The tests check the matching rows, the
 * error messages for bad queries, paging and scrolling in the viewer, and that a value holding a
 * quote and an equals sign matches as typed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ApexDBMS;
using ApexDBMS.BankTree;
using ApexDBMS.QueryTree;
using Xunit;

namespace ApexDBMS.Tests
{
    public class QueryTests
    {
        /// <summary>
        /// A header a;b;c, then n rows in which b is x when i is a multiple of 3 and y otherwise,
        /// and c is v followed by i%5; for n=20, b=x with c=v3 holds only for rows 3 and 18.
        /// </summary>
        static string[] Rows(int n) =>
            new[] { "a;b;c" }.Concat(Enumerable.Range(1, n).Select(i => $"{i};{(i % 3 == 0 ? "x" : "y")};v{i % 5}")).ToArray();

        static string[] Report(Query q) => File.ReadAllLines(q.AnalyzeQuery(new Progress<(int, int, TimeSpan)>()).Item1);

        /// <summary>
        /// The query as VisualQueryConstructor builds it from the values typed in.
        /// </summary>
        static Query Build(params (string, string)[] values)
        {
            // Conditions are joined with AND as name='value', and with no values there is no
            // WHERE, so every row is returned.
            string s = "SELECT * FROM people";
            if (values.Length > 0)
                s += " WHERE " + string.Join(" AND ", values.Select(v => $"{v.Item1}='{v.Item2}'"));
            var res = Query.BuildQuery(s);
            // Item1 is the error message, and it is null for a query that parsed.
            Assert.Null(res.Item1);
            return res.Item2;
        }

        static QueryProgress Run(Query q)
        {
            QueryProgress qp = new QueryProgress(q);
            var task = qp.Analyze();
            // Pumps messages until the task finishes, then GetResult rethrows any exception the
            // task ended with.
            while (!task.IsCompleted)
                Application.DoEvents();
            task.GetAwaiter().GetResult();
            return qp;
        }

        [Fact]
        public void ReportHoldsExactlyTheMatchingRows()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("people", Rows(20));
                Assert.Equal(new[] { "a|b|c", "3|x|v3", "18|x|v3" }, Report(Build(("b", "x"), ("c", "v3"))));
                // The header line plus all 20 rows gives 21 lines.
                Assert.Equal(21, Report(Build()).Length);
            }
        }

        [Fact]
        public void BuildQueryRefusesBadQueries()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("people", Rows(3));
                Assert.Equal("Запрос содержит двойные пробелы", Query.BuildQuery("SELECT * FROM people WHERE a='1  2'").Item1);
                Assert.Equal("Несуществующая таблица источника", Query.BuildQuery("SELECT * FROM nobody").Item1);
                Assert.Equal("Несуществующее поле условия", Query.BuildQuery("SELECT * FROM people WHERE d='1'").Item1);
                Assert.Equal("Запрос не содержит имени типа", Query.BuildQuery("DELETE * FROM people").Item1);
            }
        }

        [Fact]
        public void ReportPagesToAnyRowAndNothingFoundShowsNoRows()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("people", Rows(120));
                LargeFileViewer viewer = Run(Build()).viewer;
                Assert.Equal("1", viewer.dg.Rows[0].Cells[0].Value);
                Assert.Equal("v1", viewer.dgView.Rows[2].Cells[3].Value);
                foreach (int row in new[] { 60, 110 })
                {
                    // Load takes a zero-based data row, so the entry at
                    // firstDisplayedRowIndexRelative in dataStack starts with row+1, for example
                    // 61 for 60.
                    viewer.Load(row);
                    string[] shown = (string[])viewer.dataStack[viewer.firstDisplayedRowIndexRelative];
                    Assert.Equal((row + 1).ToString(), shown[0]);
                }

                QueryProgress none = Run(Build(("a", "nobody")));
                // A query that finds nothing leaves the viewer null.
                Assert.Null(none.viewer);
            }
        }

        [Fact]
        public void ValueWithQuotesIsFoundAsTyped()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("people", "a;b;c", "1;x'=y;v", "2;x;v");
                VisualQueryConstructor vqc = new VisualQueryConstructor("people");
                vqc.Show();
                DataGridView dg = (DataGridView)Fixture.Field(vqc, "dg");
                dg.Rows[1].Cells[2].Value = "x'=y";
                Fixture.Click(vqc, "tsOK");
                // Waits up to 300 rounds of 10 ms for the run started by tsOK to create the
                // viewer.
                for (int i = 0; i < 300 && vqc.queryProgress.viewer == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // Only row 1 matches, so the value was split neither at its = nor at its quote.
                Assert.Equal(new[] { "1", "x'=y", "v" }, (string[])vqc.queryProgress.viewer.dataStack[0]);
                Assert.Single(vqc.queryProgress.viewer.dataStack);
                vqc.queryProgress.Close();
            }
        }

        static string FirstShown(LargeFileViewer viewer) => (string)viewer.dg.Rows[0].Cells[0].Value;

        /// <summary>
        /// Calls the control's protected OnScroll by reflection, which raises Scroll as if the user
        /// had moved it.
        /// </summary>
        static void Scroll(Control control, ScrollEventArgs e) =>
            control.GetType().GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        [Fact]
        public void ScrollingShowsTheRowsTheScrollbarPointsAt()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("people", Rows(120));
                string report = Build().AnalyzeQuery(new Progress<(int, int, TimeSpan)>()).Item1;
                // Another reader that lets no one write: the viewer only reads.
                using (new FileStream(report, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Without grids passed in the viewer shows the rows in its own.
                    LargeFileViewer viewer = new LargeFileViewer(report, new[] { "a", "b", "c" }.ToList(), 120, 1);
                    Assert.Equal("1", FirstShown(viewer));
                    // The scrollbar raises Scroll before its Value moves.
                    Scroll(viewer.sb, new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, 60));
                    Assert.Equal("61", FirstShown(viewer));
                    // Invoking OnScroll alone leaves Value where it was, so it is set here to
                    // where the thumb went.
                    viewer.sb.Value = 60;
                    // A horizontal grid scroll leaves the rows where they are.
                    Scroll(viewer.dg, new ScrollEventArgs(ScrollEventType.SmallIncrement, 0, 300, ScrollOrientation.HorizontalScroll));
                    Assert.Equal(60, viewer.sb.Value);
                    Assert.Equal("61", FirstShown(viewer));
                }
            }
        }

    }
}
