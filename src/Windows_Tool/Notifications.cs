/*
 * Builds a Notification from the given line and flag and shows it, on the given control's UI
 * thread when one is supplied.
 */
using System.Windows.Forms;

namespace Windows_Tool
{
    public static class Notifications
    {
        public static void FormShow(Control control, string line, bool value)
        {
            MethodInvoker methodInvoker = new MethodInvoker(() => new Notification(line, value).Show());

            // With no control, the form is created on the calling thread; otherwise Control.Invoke
            // runs it synchronously on the control's thread.
            if (control == null)
                methodInvoker();
            else
                control.Invoke(methodInvoker);
        }
    }
}
