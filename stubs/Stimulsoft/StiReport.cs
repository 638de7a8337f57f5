// Stands in for Stimulsoft Reports (StiReport). Our own code, not the vendor's library: it keeps the
// variables, data and component settings that the program registers and shows them in a plain
// preview window. The program's report templates are encrypted resources that are not part of the
// sources; a loaded template gives an empty report and nothing of it is decoded.
using System.Collections.Generic;
using System.Data;
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Engine;

namespace Stimulsoft.Report
{
    public enum StiReportUnitType
    {
        Centimeters,
        Inches
    }

    public enum StiReportLanguageType
    {
        CSharp
    }

    /// <summary>
    /// A report: its dictionary of variables, the data tables registered by name, and its pages with
    /// their components.
    /// </summary>
    public class StiReport
    {
        private StiDictionary dictionary = new StiDictionary();
        private StiPagesCollection pages = new StiPagesCollection();
        private List<KeyValuePair<string, DataTable>> data = new List<KeyValuePair<string, DataTable>>();

        public StiReport()
        {
            pages.Add(new StiPage("Page1"));
        }

        public StiEngineVersion EngineVersion { get; set; }
        public string[] ReferencedAssemblies { get; set; }
        public string ReportAlias { get; set; }
        public string ReportGuid { get; set; }
        public string ReportName { get; set; }
        public string ReportSource { get; set; }
        public StiReportUnitType ReportUnit { get; set; }
        public StiReportLanguageType ScriptLanguage { get; set; }
        public bool UseProgressInThread { get; set; }

        public StiDictionary Dictionary
        {
            get { return dictionary; }
        }

        public StiPagesCollection Pages
        {
            get { return pages; }
        }

        /// <summary>
        /// Loads a template saved with a key. The templates are not part of the sources, so the bytes
        /// are not read: the report starts again empty (one page, no variables, no data) and takes
        /// what the caller sets next.
        /// </summary>
        public void LoadEncryptedReport(byte[] bytes, string key)
        {
            dictionary = new StiDictionary();
            data.Clear();
            pages = new StiPagesCollection();
            pages.Add(new StiPage("Page1"));
        }

        /// <summary>
        /// Registers a table under a name; a second table under the same name replaces the first.
        /// </summary>
        public void RegData(string name, DataTable dataTable)
        {
            for (int i = 0; i < data.Count; i++)
            {
                if (string.Equals(data[i].Key, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    data[i] = new KeyValuePair<string, DataTable>(name, dataTable);
                    return;
                }
            }
            data.Add(new KeyValuePair<string, DataTable>(name, dataTable));
        }

        /// <summary>
        /// Finds a component by name on any page. An empty template has none, so a component the code
        /// asks for is added to the first page, of the kind its name gives.
        /// </summary>
        public StiComponent GetComponentByName(string componentName)
        {
            foreach (StiPage page in pages)
            {
                StiComponent found = page.Components.Find(componentName);
                if (found != null)
                    return found;
            }
            return pages[0].Components[componentName];
        }

        /// <summary>
        /// Opens the preview window of the report (not modal).
        /// </summary>
        public void Show()
        {
            new StiPreviewForm(this).Show();
        }

        internal string Title
        {
            get
            {
                if (!string.IsNullOrEmpty(ReportAlias) && ReportAlias != "Report")
                    return ReportAlias;
                return Stimulsoft.Base.Localization.StiLocalization.Report;
            }
        }

        internal IList<KeyValuePair<string, DataTable>> Data
        {
            get { return data; }
        }

        /// <summary>
        /// The report as blocks of text rows: the variables first, then each registered table.
        /// Printing and export use these.
        /// </summary>
        internal List<StiTextBlock> GetTextBlocks()
        {
            List<StiTextBlock> blocks = new List<StiTextBlock>();
            StiTextBlock vars = new StiTextBlock();
            vars.Caption = Stimulsoft.Base.Localization.StiLocalization.Variables;
            vars.Header = new string[] { Stimulsoft.Base.Localization.StiLocalization.Name, Stimulsoft.Base.Localization.StiLocalization.Value };
            foreach (StiVariable v in dictionary.Variables)
                vars.Rows.Add(new string[] { v.Name, v.Value ?? "" });
            if (vars.Rows.Count > 0)
                blocks.Add(vars);

            foreach (KeyValuePair<string, DataTable> pair in data)
            {
                if (pair.Value == null)
                    continue;
                StiTextBlock block = new StiTextBlock();
                block.Caption = pair.Key;
                block.Header = new string[pair.Value.Columns.Count];
                for (int c = 0; c < pair.Value.Columns.Count; c++)
                    block.Header[c] = pair.Value.Columns[c].ColumnName;
                foreach (DataRow row in pair.Value.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    string[] cells = new string[pair.Value.Columns.Count];
                    for (int c = 0; c < cells.Length; c++)
                        cells[c] = System.Convert.ToString(row[c]);
                    block.Rows.Add(cells);
                }
                blocks.Add(block);
            }
            return blocks;
        }
    }

    public class StiPagesCollection : IEnumerable<StiPage>
    {
        private List<StiPage> list = new List<StiPage>();

        public StiPage this[int index]
        {
            get { return list[index]; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        internal void Add(StiPage page)
        {
            list.Add(page);
        }

        public IEnumerator<StiPage> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
