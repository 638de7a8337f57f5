// Stands in for Stimulsoft Reports (export). Our own code, not the vendor's library.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Export
{
    /// <summary>
    /// Writes what the report holds to a plain text file (UTF-8): the title, then for the variables
    /// and each table its caption, the column titles and the rows, cells separated by tabs.
    /// </summary>
    public static class StiTextExport
    {
        public static void Export(string title, List<StiTextBlock> blocks, string fileName)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(title);
            foreach (StiTextBlock block in blocks)
            {
                text.AppendLine();
                text.AppendLine(block.Caption);
                text.AppendLine(string.Join("\t", block.Header));
                foreach (string[] row in block.Rows)
                    text.AppendLine(string.Join("\t", row));
            }
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(true));
        }
    }
}
