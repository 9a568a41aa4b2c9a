/*
 * Checks that building an index on a column changes how a query finds rows but not which rows it
 * returns. It compares the report files AnalyzeQuery writes before and after IndicesBuild.
 */
using System;
using System.IO;
using System.Linq;
using ApexDBMS;
using ApexDBMS.BankTree;
using ApexDBMS.QueryTree;
using Xunit;

namespace ApexDBMS.Tests
{
    public class IndexTests
    {
        [Fact]
        public void IndexedQueryGivesTheSameRowsAsFullScan()
        {
            using (Fixture fx = new Fixture())
            {
                // Forty rows where b is i%2 and c is v followed by i%7, so c='v3' AND b='1' holds
                // for i of 3, 17 and 31.
                Table t = fx.ImportTable("people", new[] { "a;b;c" }.Concat(Enumerable.Range(1, 40).Select(i => $"{i};{i % 2};v{i % 7}")).ToArray());
                Query query = Query.BuildQuery("SELECT * FROM people WHERE c='v3' AND b='1'").Item2;
                // Before indexing no header serves the condition, which FindIndexedHeader signals
                // with -1.
                Assert.Equal(-1, t.FindIndexedHeader(query.expr).Item2);
                string[] scan = File.ReadAllLines(query.AnalyzeQuery(new Progress<(int, int, TimeSpan)>()).Item1);

                new IndicesBuild(Form1.configApp.dbBank.tables.Select(tb => tb.name).ToList()).BuildIndex(t, 2).GetAwaiter().GetResult();
                Bank saved = new Bank { bank = Form1.configApp.dbBank.bank };
                Bank.Upload(ref saved);
                Assert.True(saved.tables[0].headers[2].isIndexed);
                // Column 2 is c, so the indexed lookup returns the searched value v3 together with
                // that column index.
                Assert.Equal(("v3", 2), t.FindIndexedHeader(query.expr));

                string[] indexed = File.ReadAllLines(query.AnalyzeQuery(new Progress<(int, int, TimeSpan)>()).Item1);
                Assert.Equal(new[] { "a|b|c", "3|1|v3", "17|1|v3", "31|1|v3" }, scan);
                Assert.Equal(scan.OrderBy(r => r), indexed.OrderBy(r => r));
                // Fewer fields, in another order: the conditions still read the table's columns.
                Query some = Query.BuildQuery("SELECT (c,a) FROM people WHERE c='v3' AND b='1'").Item2;
                Assert.Equal(new[] { "c|a", "v3|3", "v3|17", "v3|31" }, File.ReadAllLines(some.AnalyzeQuery(new Progress<(int, int, TimeSpan)>()).Item1).OrderBy(r => r.Length).ThenBy(r => r));

                Query none = Query.BuildQuery("SELECT * FROM people WHERE c='v9'").Item2;
                // Item2 is the count of rows found, and none has v9 because i%7 only gives v0 to
                // v6.
                Assert.Equal(0, none.AnalyzeQuery(new Progress<(int, int, TimeSpan)>()).Item2);
            }
        }
    }
}
