/*
 * Reads and restores the screen positions of desktop icons by sending list-view messages to the
 * desktop's icon window, which belongs to another process. Export allocates a buffer inside that
 * process, has the window fill it with each item's text and position, and copies the results back.
 * Import matches saved entries to the current items by name and sends the saved coordinates for
 * their current indexes. Every call shares one cached window handle and one instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Windows_Tool.Save
{
    public class IconsLocation
    {
        [DllImport("user32", EntryPoint = "GetShellWindow")]
        private static extern IntPtr GetShellWindow();

        [DllImport("user32", EntryPoint = "FindWindowEx")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32", EntryPoint = "PostMessage")]
        private static extern bool PostMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        [DllImport("user32", EntryPoint = "GetWindowThreadProcessId")]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpwdProcessID);

        [DllImport("kernel32", EntryPoint = "OpenProcess")]
        private static extern IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32", EntryPoint = "VirtualAllocEx")]
        private static extern IntPtr VirtualAllocEx(IntPtr hProcess, IntPtr lpAddress, int dwSize, uint flAllocationType, uint flProtect);

        [DllImport("kernel32", EntryPoint = "VirtualFreeEx")]
        private static extern bool VirtualFreeEx(IntPtr hProcess, IntPtr lpAddress, int dwSize, uint dwFreeType);

        [DllImport("kernel32", EntryPoint = "WriteProcessMemory")]
        private static extern bool WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, ref LvItem lpBuffer, int dwSize, IntPtr lpNumberOfBytesWritten);

        [DllImport("kernel32", EntryPoint = "WriteProcessMemory")]
        private static extern bool WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, IntPtr lpBuffer, int dwSize, IntPtr lpNumberOfBytesWritten);

        [DllImport("kernel32", EntryPoint = "ReadProcessMemory")]
        private static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, IntPtr lpBuffer, int dwSize, IntPtr lpNumberOfBytesRead);

        [DllImport("kernel32", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("shell32", EntryPoint = "SHChangeNotify")]
        public static extern int SHChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2);

        private const int BufferSize = 1024;
        private const int MemCommit = 0x1000;

        private static volatile IconsLocation Class;
        private static object SyncObject = new object();
        /// <summary>
        /// Double-checked locking: the volatile field and the second null test inside the lock stop
        /// two threads that race past the first test from each creating an instance.
        /// </summary>
        public static IconsLocation GetInstance {
            get {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null)
                        {
                            Class = new IconsLocation();
                        }
                    }
                }
                return Class;
            }
        }

        private IntPtr DesktopHWND;
        /// <summary>
        /// Setting this to true makes the next handle lookup search again; it is cleared as soon as
        /// the search runs.
        /// </summary>
        public bool RefreshDesktopHWND = true;
        private IntPtr GetDesktopHWND()
        {
            if (RefreshDesktopHWND)
            {
                RefreshDesktopHWND = false;
                // If either search finds nothing the cached handle is IntPtr.Zero, and it stays
                // that way until RefreshDesktopHWND is set again.
                DesktopHWND = FindWindowEx(FindWindowEx(GetShellWindow(), IntPtr.Zero, "SHELLDLL_DefView", null), IntPtr.Zero, "SysListView32", "FolderView");
            }
            return DesktopHWND;
        }

        public async Task Refresh()
        {
            // PostMessage returns without waiting for the window to handle the message, so the
            // fixed delay is what gives the window time to act before callers continue.
            PostMessage(GetDesktopHWND(), 0x0100, 116, 0);
            await Task.Delay(500);
        }

        readonly int ItemSize = Marshal.SizeOf(typeof(LvItem));
        readonly int PointSize = Marshal.SizeOf(typeof(Point));
        public List<IconLocation> Export()
        {
            var desktop = GetDesktopHWND();
            GetWindowThreadProcessId(desktop, out int processId);

            // The window reads and writes message structures at addresses in its own process, so
            // the buffer has to be allocated there rather than locally.
            var hProc = OpenProcess(0x1F0FFF, false, processId);

            var remoteBuffer = VirtualAllocEx(hProc, IntPtr.Zero, BufferSize, MemCommit, 0x4);
            // The remote buffer holds the struct at offset 0 and the item's text right after it,
            // so pszText points ItemSize bytes past the buffer's start.
            var item = new LvItem()
            {
                mask = 1,
                pszText = (IntPtr)(remoteBuffer.ToInt64() + ItemSize),
                cchTextMax = 237
            };

            var iconLocations = new List<IconLocation>();
            string text;
            // A one-element array gives the point a heap object that can be pinned and addressed.
            var refPoint = new Point[1];
            // Pinned, so the address handed to ReadProcessMemory stays the array's for the whole
            // loop.
            var pin = GCHandle.Alloc(refPoint, GCHandleType.Pinned);
            var pointPtr = pin.AddrOfPinnedObject();
            var localBuffer = Marshal.AllocHGlobal(BufferSize);

            // The message's return value is taken as the number of items; with zero the loop is
            // skipped and an empty list comes back.
            int itemCount = (int)SendMessage(desktop, 0x1004, 0, IntPtr.Zero);
            for (int i = 0; i < itemCount; i++)
            {
                item.iItem = i;
                // Only iItem changes between passes, but the struct is rewritten each time because
                // the previous point read overwrote the start of the buffer.
                WriteProcessMemory(hProc, remoteBuffer, ref item, ItemSize, IntPtr.Zero);
                SendMessage(desktop, 0x1005, 0, remoteBuffer);
                // The whole buffer is copied so the text stored after the struct comes back along
                // with it.
                ReadProcessMemory(hProc, remoteBuffer, localBuffer, BufferSize, IntPtr.Zero);
                text = Marshal.PtrToStringAnsi((IntPtr)(localBuffer.ToInt64() + ItemSize));
                // The same remote buffer is reused for the point, overwriting the struct's first
                // PointSize bytes.
                WriteProcessMemory(hProc, remoteBuffer, pointPtr, PointSize, IntPtr.Zero);
                SendMessage(desktop, 0x1010, i, remoteBuffer);
                ReadProcessMemory(hProc, remoteBuffer, pointPtr, PointSize, IntPtr.Zero);
                var curPoint = refPoint[0];
                iconLocations.Add(new IconLocation()
                {
                    Index = i,
                    Name = text,
                    X = curPoint.X,
                    Y = curPoint.Y
                });
            }

            Marshal.FreeHGlobal(localBuffer);
            pin.Free();
            VirtualFreeEx(hProc, remoteBuffer, 0, 0x8000);
            CloseHandle(hProc);
            return iconLocations;
        }

        public async Task Import(List<IconLocation> iconLocations)
        {
            await Refresh();
            var desktop = GetDesktopHWND();
            var newIconLocations = new List<IconLocation>();
            // Each pair of equal names adds an entry, so two saved entries with one name give two
            // entries for that index and the later one is sent last; current items with no saved
            // name are left untouched.
            Export().ForEach(item =>
            {
                iconLocations.ForEach(oldItem =>
                {
                    if (item.Name == oldItem.Name)
                        newIconLocations.Add(new IconLocation()
                        {
                            Index = item.Index,
                            X = oldItem.X,
                            Y = oldItem.Y
                        });
                });
            });
            void sendPosition(List<IconLocation> list)
            {
                list.ForEach(item =>
                {
                    // Packs Y into the high 16 bits and X into the low 16 bits, e.g. X=100, Y=200
                    // gives (200 << 16) | 100 = 0x00C80064; a negative X such as -10 keeps only
                    // its low word 0xFFF6.
                    SendMessage(desktop, 0x100F, item.Index, (IntPtr)((short)item.Y << 16 | (item.X & 0xffff)));
                });
            };

            sendPosition(newIconLocations);

            await Refresh();

            // The second pass sends the name-matched positions again, by the current indexes.
            sendPosition(newIconLocations);
        }

        /// <summary>
        /// Its layout must match the native item structure field for field, since it is copied byte
        /// for byte into the other process and its size sets where the text starts.
        /// </summary>
        private struct LvItem
        {
            public uint mask;
            public int iItem;
            public int iSubItem;
            public uint state;
            public uint stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
        }
    }
}
