using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Windows_Tool
{
    /// <summary>
    /// Label colouring: selected labels wear Colors.Enable, unsupported ones Colors.NoSupport, the
    /// rest the theme's Fore.
    /// </summary>
    public static class SugarLabel
    {
        /// <summary>
        /// Brings every plain label under the control, panels included, to the current Fore; selected
        /// and unsupported labels keep their colour.
        /// </summary>
        public static void RefreshColor(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is Label label && label.ForeColor != Colors.GetInstance.Enable && label.ForeColor != Colors.GetInstance.NoSupport)
                    label.ForeColor = Colors.GetInstance.Fore;
                else if (child is Panel)
                    RefreshColor(child);
            }
        }

        /// <summary>
        /// True when the text is wider than the label, so it is shown cut.
        /// </summary>
        public static bool LabelEllipsis(Label label) => TextRenderer.MeasureText(label.Text, label.Font).Width > label.Width;

        public static void LabelColor(Label label)
        {
            label.ForeColor = label.ForeColor == Colors.GetInstance.Enable ? Colors.GetInstance.Fore : Colors.GetInstance.Enable;
        }

        /// <summary>
        /// A selected header clears its whole group; otherwise the whole group is selected.
        /// </summary>
        public static void LabelColorAll(Label header, List<Label> labels)
        {
            header.ForeColor = header.ForeColor == Colors.GetInstance.Enable ? Colors.GetInstance.Fore : Colors.GetInstance.Enable;
            labels.ForEach(label => label.ForeColor = header.ForeColor);
        }
    }
}
