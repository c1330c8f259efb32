using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Windows_Tool.Save
{
    /// <summary>
    /// Re-creates the symbolic links that SystemFile.GetAllFiles recorded on export.
    /// </summary>
    public class SymbolicLink
    {
        private static volatile SymbolicLink Class;
        private static readonly object SyncObject = new object();

        public static SymbolicLink GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new SymbolicLink();
                return Class;
            }
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CreateSymbolicLink(string link, string target, int flags);

        /// <summary>
        /// Flag 1 makes a directory link. A path that is already taken stays as it is.
        /// </summary>
        public void Create(List<Symbolic> list) =>
            list.ForEach(symbolic => CreateSymbolicLink(symbolic.Link, symbolic.Target, symbolic.Directory ? 1 : 0));
    }
}
