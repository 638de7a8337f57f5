using System.Drawing;

namespace common
{
    /// <summary>
    /// The fonts of the printed reports, all in the print font (vars.FONT_NAME). A report may swap one
    /// for a while and put it back (the cheque does so for fontPrice).
    /// </summary>
    public class PrintFontClass
    {
        public static Font fontMainTitle = new Font(vars.FONT_NAME, 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
        public static Font fontListTitle = new Font(vars.FONT_NAME, 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
        public static Font fontListText = new Font(vars.FONT_NAME, 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
        public static Font fontAllText = new Font(vars.FONT_NAME, 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
        public static Font fontPrice = new Font(vars.FONT_NAME, 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
        public static Font fontDate = new Font(vars.FONT_NAME, 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
        public static Font fontSigner = new Font(vars.FONT_NAME, 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
    }
}
