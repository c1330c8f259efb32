/*
 * Builds interface text from label colours: an offer to select or remove a whole catalog, and a
 * note for unsupported items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Windows_Tool
{
    class Messages
    {
        private static volatile Messages Class;
        private static object SyncObject = new object();

        public static Messages GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null)
                            Class = new Messages();
                    }
                }
                return Class;
            }
        }

        public string Category(IEnumerable<Label> list)
        {
            // Offers Remove only when every label has the Enable colour; an empty list also counts
            // as all enabled.
            return (list.All(x => x.ForeColor == Colors.GetInstance.Enable) ? Lang.GetInstance.Remove : Lang.GetInstance.Select) + " " + Lang.GetInstance.AllCatalog;
        }

        public string LabelAll(Label lab)
        {
            return (lab.ForeColor == Colors.GetInstance.Enable ? Lang.GetInstance.Remove : Lang.GetInstance.Select) + " " + Lang.GetInstance.AllCatalog;
        }

        public string NoSupport(Label lab)
        {
            // Other labels get no note; a label with the NoSupport colour gets a blank line and
            // then the translated note.
            if (lab.ForeColor != Colors.GetInstance.NoSupport)
                return "";
            return Environment.NewLine + Environment.NewLine + Lang.GetInstance.Translate("NotSupported");
        }
    }
}
