using System.Drawing;

namespace Windows_Tool
{
    /// <summary>
    /// The window palette. DarkTheme picks the dark or the light set; Enable and NoSupport are the
    /// same in both, since labels are compared against them to know their state. SelectFiles
    /// writes in WhiteSmoke on BackSelectFiles and Header, so those stay dark enough for it.
    /// </summary>
    class Colors
    {
        private static volatile Colors Class;
        private static readonly object SyncObject = new object();
        public static Colors GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Colors();
                return Class;
            }
        }

        public bool DarkTheme { get; set; }

        public Color Active => DarkTheme ? Color.FromArgb(86, 176, 255) : Color.FromArgb(0, 120, 215);
        public Color Back => DarkTheme ? Color.FromArgb(37, 37, 38) : Color.FromArgb(243, 243, 243);
        public Color BackLang => DarkTheme ? Color.FromArgb(62, 62, 66) : Color.FromArgb(218, 218, 218);
        public Color BackSelectFiles => DarkTheme ? Color.FromArgb(51, 51, 55) : Color.DimGray;
        public Color Enable => Color.FromArgb(46, 173, 253);
        public Color Fore => DarkTheme ? Color.FromArgb(230, 230, 230) : Color.FromArgb(30, 30, 30);
        public Color ForeHeader => Fore;
        public Color Header => DarkTheme ? Color.FromArgb(24, 24, 26) : Color.Gray;
        public Color HideSwitch => DarkTheme ? Color.FromArgb(60, 60, 62) : Color.FromArgb(200, 200, 200);
        public Color NoSupport => Color.FromArgb(150, 150, 150);
        public Color Outline => DarkTheme ? Color.FromArgb(70, 70, 74) : Color.FromArgb(210, 210, 210);
    }
}
