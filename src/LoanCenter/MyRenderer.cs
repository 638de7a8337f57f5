/*
 * Supplies a ToolStrip renderer whose color table overrides only the colors of a selected menu
 * item: red, with a green-to-yellow gradient. Every other color keeps the professional defaults.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LoanCenter
{
    public class MyRenderer : ToolStripProfessionalRenderer
    {
        public MyRenderer()
            : base(new MyColors())
        {
        }
    }
    public class MyColors : ProfessionalColorTable
    {
        public override Color MenuItemSelected
        {
            get
            {
                return Color.Red;
            }
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return Color.Green;
            }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return Color.Yellow;
            }
        }

    }
}
