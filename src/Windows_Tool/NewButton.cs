/*
 * Button styled in its constructor: flat, borderless, auto-sized, black text on gainsboro, using
 * the shared button font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Windows_Tool
{
    public class NewButton : Button
    {
        public NewButton()
        {
            BackColor = Color.Gainsboro;
            ForeColor = Color.Black;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Font = MyFont.Button;
            AutoSize = true;
        }
    }
}
