using System.Drawing;

namespace common
{
    /// <summary>
    /// One column of a printed list: the data field it shows, its title, its share of the page width
    /// in percent, its place and its fonts.
    /// </summary>
    public class printFields
    {
        public string fieldName { get; set; }
        public string title { get; set; }
        public int fieldPercent { get; set; }
        public bool isDateField { get; set; }
        public int colOrder { get; set; }
        public Font titleFont { get; set; }
        public Font dataFont { get; set; }
    }
}
