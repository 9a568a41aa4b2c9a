using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ApexDBMS.QueryTree;

namespace ApexDBMS
{
    public partial class QueryProgress : Form
    {
        /// <summary>
        /// Истина, если пользователь вернулся к редактированию запроса
        /// </summary>
        public bool editQueryOut = false;

        private Query query;

        private bool finished = false;

        /// <summary>
        /// Просмотр отчёта; держится, пока открыта форма
        /// </summary>
        public LargeFileViewer viewer;

        public QueryProgress(Query query)
        {
            InitializeComponent();
            this.query = query;
        }

        private async void QueryProgress_Shown(object sender, EventArgs e)
        {
            await Analyze();
        }

        /// <summary>
        /// Runs the query off the UI thread, then pages through its report. The report's first
        /// line holds the field names.
        /// </summary>
        public async Task Analyze()
        {
            IProgress<(int, int, TimeSpan)> progress = new Progress<(int, int, TimeSpan)>(p => { if (!finished) ShowStatus(p.Item1, p.Item2, p.Item3); });
            var res = await Task.Run(() => query.AnalyzeQuery(progress));
            // A report queued by the timer may still arrive; it must not hide the result.
            finished = true;
            ShowStatus(-1, res.Item2, res.Item3);
            if (res.Item2 == 0)
            {
                lStatus.Text += "  Ничего не найдено";
                return;
            }
            string headers;
            using (StreamReader sr = new StreamReader(res.Item1))
                headers = sr.ReadLine();
            viewer = new LargeFileViewer(res.Item1, headers.Split('|').ToList(), res.Item2, 1, dg, sb, dgView);
        }

        private void ShowStatus(int read, int found, TimeSpan time)
        {
            lStatus.Text = (read == -1 ? "" : $"Прочитано записей: {read}  ") + $"Найдено записей: {found}  Время: {time:hh\\:mm\\:ss\\.ff}";
        }

        private void tsEdit_Click(object sender, EventArgs e)
        {
            editQueryOut = true;
            Close();
        }
    }
}
