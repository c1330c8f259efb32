/*
 * Helpers for switchable panels. One greys out "system"-tagged toggles and labels. The other puts
 * a panel at a fixed z-order slot and highlights its menu label.
 */
using System.Linq;
using System.Windows.Forms;

namespace Windows_Tool
{
    public static class PanelControl
    {
        public const int ZIndex = 3;
        public static void NoSupportControl(Control control)
        {
            // Only direct children are scanned; nested containers are not searched.
            control.Controls.OfType<Toggle>().ToList().ForEach(x => { if (x.Tag as string == "system") x.Enabled = false; });
            control.Controls.OfType<Label>().ToList().ForEach(x => { if (x.Tag as string == "system") x.ForeColor = Colors.GetInstance.NoSupport; });
        }

        public static void PanelSwitch(Panel owner, Panel panel, Label label)
        {
            foreach (Label x in owner.Controls.OfType<Label>())
            {
                // Resets every menu label to the owner's colour first, so only the newly chosen
                // label stays highlighted.
                x.ForeColor = owner.ForeColor;
            }
            owner.Parent.Controls.SetChildIndex(panel, ZIndex);
            label.ForeColor = Colors.GetInstance.Active;
        }
    }
}
