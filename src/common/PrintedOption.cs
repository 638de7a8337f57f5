using System.Collections.Generic;

namespace common
{
    /// <summary>
    /// How a grid is printed, as chosen in frmGetPrintOption and saved per form and grid: the report
    /// title, the paper, the font size and the keys of the printed columns in their order.
    /// </summary>
    public class PrintedOption
    {
        public PrintedOption()
        {
            Title = "";
            PaperSize = PageSizes.A4;
            FontSize = 9f;
            Columns = new List<string>();
        }

        public string Title { get; set; }
        public PageSizes PaperSize { get; set; }
        public bool IsLandscape { get; set; }
        public float FontSize { get; set; }
        public List<string> Columns { get; private set; }
    }
}
