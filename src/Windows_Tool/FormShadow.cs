/*
 * A borderless Form base class that, while desktop composition is on, has DWM draw a drop shadow
 * by enabling non-client rendering and extending the frame one pixel into the bottom of the client
 * area on each non-client paint. WndProc ignores non-client double-clicks and reports a zero frame
 * size, so the whole window is client area. It also turns client hits into caption hits so the
 * bare surface drags the window. FormDown lets chosen child controls start the same drag.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;
using System.Collections.Generic;

namespace Windows_Tool
{
    public class FormShadow : Form
    {
        readonly bool m_aeroEnabled;

        /// <summary>
        /// Composition is checked once, so turning it on or off later is not seen by this window.
        /// </summary>
        public FormShadow() => m_aeroEnabled = CheckAeroEnabled();

        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        bool CheckAeroEnabled()
        {
            // DWM only exists from major version 6, so older systems answer false without calling
            // into dwmapi.dll.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0;
                // The HRESULT is ignored; on failure enabled stays 0 and the method answers false.
                DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1);
            }
            return false;
        }

        private const int WM_NCPAINT = 0x85;
        private const int WM_NCHITTEST = 0x84;
        private const int WM_NCCALCSIZE = 0x83;
        private const int WM_NCLBUTTONDBLCLK = 0xA3;

        protected override void WndProc(ref Message m)
        {
            // Returning before base.WndProc keeps the system from maximizing or restoring on a
            // double-click.
            if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                m.Result = IntPtr.Zero;
                return;
            }

            // Base processing runs first so the cases below can overwrite the result it set.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case WM_NCPAINT:
                    if (m_aeroEnabled)
                    {
                        int attrValue = 2;
                        DwmSetWindowAttribute(Handle, 2, ref attrValue, sizeof(int));
                        MARGINS margins = new MARGINS()
                        {
                            bottomHeight = 1,
                            leftWidth = 0,
                            rightWidth = 0,
                            topHeight = 0
                        };
                        DwmExtendFrameIntoClientArea(Handle, ref margins);
                    }
                    break;
                case WM_NCCALCSIZE:
                    // A zero result leaves the client rectangle equal to the window rectangle,
                    // which removes the standard frame.
                    m.Result = (IntPtr)0;
                    break;
                case WM_NCHITTEST:
                    // HTCLIENT (1) becomes HTCAPTION (2), so a press on the form itself is treated
                    // as a title-bar drag.
                    if (m.Result.ToInt32() == 1)
                        m.Result = new IntPtr(2);
                    break;
            }
        }

        public struct MARGINS
        {
            public int leftWidth, rightWidth, topHeight, bottomHeight;
        }

        public void FormDown(List<Control> list)
        {
            list.ForEach(x =>
            x.MouseDown += (s, e) =>
            {
                x.Capture = false;
                Capture = false;
                // Releasing capture and then sending WM_NCLBUTTONDOWN with HTCAPTION to
                // base.WndProc starts the system move loop, as if the title bar were pressed.
                Message message = Message.Create(Handle, 0xA1, new IntPtr(2), IntPtr.Zero);
                base.WndProc(ref message);
            });
        }
    }
}
