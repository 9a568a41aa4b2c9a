using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ApexDBMS
{
    /// <summary>
    /// Pages through a '|'-delimited file without loading it whole. It keeps stackSize rows (twice
    /// visualStackSize) read from a block boundary, and shows visualStackSize of them in dg
    /// starting at firstDisplayedRowIndexRelative.
    /// </summary>
    public class LargeFileViewer
    {
        /// <summary>
        /// Размер визуальной части буфера
        /// </summary>
        public int visualStackSize = 50;

        /// <summary>
        /// Полный размер буфера
        /// </summary>
        public int stackSize;

        /// <summary>
        /// Буфер
        /// </summary>
        public ArrayList dataStack = new ArrayList();

        /// <summary>
        /// Индекс строки, с которой отображается буфер
        /// </summary>
        public int firstDisplayedRowIndex;

        /// <summary>
        /// Путь до файла
        /// </summary>
        public string path;

        /// <summary>
        /// Хранит изначальные заголовки файла
        /// </summary>
        public List<string> headers;

        /// <summary>
        /// Первый видимый индекс отображения записей
        /// </summary>
        public int firstDisplayedRowIndexRelative;

        /// <summary>
        /// Количество полей записи
        /// </summary>
        public int countHeaders;

        public bool buildExsisted = true;

        public string buildPath = null;

        /// <summary>
        /// Основной датагрид для просмотра записей
        /// </summary>
        public DataGridView dg = new DataGridView();

        /// <summary>
        /// Скроллер для просмотра записей
        /// </summary>
        public VScrollBar sb = new VScrollBar();

        /// <summary>
        /// Датагрид для просмотра полей записи
        /// </summary>
        public DataGridView dgView = new DataGridView();

        private int _selectedRowIndex;
        public int selectedRowIndex
        {
            get
            {
                return _selectedRowIndex;
            }
            set
            {
                _selectedRowIndex = value;
                RowSelectionChanged();
            }
        }

        public LargeFileViewer(string path, List<string> headers, int countRows, int countHeaders, DataGridView dg = null, VScrollBar sb = null, DataGridView dgView = null, string buildPath = null)
        {
            // firstDisplayedRowIndex starts at -50 so that in the first Load(0) the block numbers
            // differ (-50/50 = -1, 0/50 = 0). That forces the buffer to be read.
            stackSize = 2 * visualStackSize;
            firstDisplayedRowIndex = -visualStackSize;
            // A grid or scrollbar not passed in is the viewer's own, and the code below uses it.
            if (dg != null) this.dg = dg; else dg = this.dg;
            if (sb != null) this.sb = sb; else sb = this.sb;
            if (dgView != null) this.dgView = dgView; else dgView = this.dgView;
            this.path = path;
            // With no build path, an index is built next to the file, and buildExsisted = false
            // tells the finalizer to remove it.
            if (StaticTools.CheckNonNull(buildPath)) this.buildPath = buildPath;
            else
            {
                buildExsisted = false;
                this.buildPath = StaticTools.BuildTempLargeFile(path, ConstantPaths.GetTempPathNear(path), null);
            }
            this.headers = headers;
            this.countHeaders = countHeaders;

            for (int i = 0; i < this.headers.Count; i++)
                dg.Columns.Add(this.headers[i], this.headers[i]);

            dgView.Columns.Add("N", "N");
            dgView.Columns.Add("Тип", "Тип");
            dgView.Columns.Add("Название поля", "Название поля");
            dgView.Columns.Add("Значение", "Значение");
            dgView.Columns["Значение"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The scrollbar value is the absolute index of the first displayed data row.
            sb.Maximum = countRows;
            sb.Scroll += Sb_Scroll;

            dg.SelectionChanged += Dg_SelectionChanged;
            dg.Scroll += Dg_Scroll;

            // The buffer must be filled before UpdateDg. Setting selectedRowIndex while dg is
            // still empty only clears dgView.
            Load(0);
            selectedRowIndex = 0;
            UpdateDg(selectedRowIndex);
            // Set again after UpdateDg has selected row 0, so the setter fills dgView from that
            // row.
            selectedRowIndex = 0;
        }

        private void Dg_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical grid scroll moves the scrollbar by the same delta, clamped to its range
            // (Value 120, grid 3→5 gives 122). The view then reloads as if the scrollbar had moved.
            // A horizontal scroll only moves the columns.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) return;
            sb.Value = Math.Min(Math.Max(sb.Value + e.NewValue - e.OldValue, sb.Minimum), sb.Maximum);
            Sb_Scroll(null, null);
        }

        /// <summary>
        /// True while UpdateDg rebuilds rows. Rows.Clear/Add raise SelectionChanged, which would
        /// otherwise overwrite selectedRowIndex.
        /// </summary>
        public bool updatingRows = false;
        private void Dg_SelectionChanged(object sender, EventArgs e)
        {
            if (updatingRows) return;
            if (dg.SelectedRows.Count == 0) return;
            // Grid row index plus the window start gives the absolute row.
            selectedRowIndex = firstDisplayedRowIndex + dg.SelectedRows[0].Index;
        }

        private void RowSelectionChanged()
        {
            dgView.Rows.Clear();
            if (dg.SelectedRows.Count == 0) return;
            for (int i = 0; i < headers.Count; i++)
            {
                // Empty cells come back as null and show as "".
                object val = dg.SelectedRows[0].Cells[i].Value;
                string nnull;
                if (val == null) nnull = "";
                else nnull = val.ToString();
                dgView.Rows.Add(new object[] { i.ToString(), "Т", headers[i], nnull });
            }
        }

        ~LargeFileViewer()
        {
            if (!buildExsisted) StaticTools.UnbuildTempLargeFile(path);
        }

        private void UpdateDg(int selectedRowIndex)
        {
            updatingRows = true;
            dg.Rows.Clear();
            int ind = -1;
            // Shows at most 50 rows, fewer near the end of the buffer (offset 30 with 70 buffered
            // rows gives 40).
            for (int i = 0; i < Math.Min(visualStackSize, dataStack.Count - firstDisplayedRowIndexRelative); i++)
            {
                dg.Rows.Add((string[])dataStack[i + firstDisplayedRowIndexRelative]);
                // The selection is restored only if the selected absolute row lies in the visible
                // window.
                if (firstDisplayedRowIndex + i == selectedRowIndex) ind = i;
            }
            updatingRows = false;
            if (ind != -1) dg.Rows[ind].Selected = true;
            else dg.ClearSelection();
            dg.Refresh();
        }

        private void Sb_Scroll(object sender, ScrollEventArgs e)
        {
            // Read before reloading, because UpdateDg restores the selection from this value.
            int sri = selectedRowIndex;
            // The scrollbar's Value changes only after its Scroll event, so the event's NewValue
            // is the position to show. Dg_Scroll passes no event after setting Value.
            Load(e == null ? sb.Value : e.NewValue);
            UpdateDg(sri);
        }

        
        /// <summary>
        /// Finds the block by reading lines from the start. k starts at -countHeaders so header
        /// lines are skipped before data rows are counted.
        /// </summary>
        public void LoadWithoutIndex(int firstRowIndex)
        {
            firstDisplayedRowIndexRelative = firstRowIndex % visualStackSize;
            firstRowIndex = firstRowIndex / visualStackSize * visualStackSize;
            if (firstDisplayedRowIndex / visualStackSize != firstRowIndex / visualStackSize)
            {
                firstDisplayedRowIndex = firstRowIndex + firstDisplayedRowIndexRelative;
                int k = -countHeaders;
                dataStack.Clear();
                using (StreamReader sr = new StreamReader(path))
                {
                    while (!sr.EndOfStream)
                    {
                        if (k == firstRowIndex)
                        {
                            for (int i = 0; i < stackSize; i++)
                            {
                                string line1 = sr.ReadLine();
                                if (StaticTools.CheckNonNull(line1))
                                    dataStack.Add(line1.Split('|'));
                            }
                            break;
                        }
                        else
                        {
                            sr.ReadLine();
                        }
                        k++;
                    }
                }
            }
            else firstDisplayedRowIndex = firstRowIndex + firstDisplayedRowIndexRelative;
        }

        public void Load(int firstRowIndex)
        {
            // Row 137 gives offset 37 in block start 100. The buffer then holds rows 100..199, so
            // offset 49 plus 50 visible rows still fits.
            firstDisplayedRowIndexRelative = firstRowIndex % visualStackSize;
            firstRowIndex = firstRowIndex / visualStackSize * visualStackSize;
            // The file is read only when the block changes. Otherwise only the window inside the
            // buffer moves.
            if (firstDisplayedRowIndex / visualStackSize != firstRowIndex / visualStackSize)
            {
                firstDisplayedRowIndex = firstRowIndex + firstDisplayedRowIndexRelative;
                // The index lookup key is the block start shifted by the header count plus one.
                // The second '|' field of the found record is the byte offset to seek to.
                string search = StaticTools.BinarySearchInt(buildPath, 0, firstRowIndex + countHeaders + 1);
                string[] a = search.Split('|');
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                fs.Seek(long.Parse(a[1]), SeekOrigin.Begin);
                dataStack.Clear();
                for (int i = 0; i < stackSize; i++)
                {
                    // Null ends the data, so near the end of the file the buffer holds fewer than
                    // stackSize rows. The line end is cut so the last field holds only its value.
                    string s = StaticTools.GetBytesToEnd(ref fs).Item2;
                    if (s != null)
                        dataStack.Add(s.TrimEnd('\r', '\n').Split('|'));
                }
                fs.Close();
                fs.Dispose();
            }
            else firstDisplayedRowIndex = firstRowIndex + firstDisplayedRowIndexRelative;
        }
    }
}
