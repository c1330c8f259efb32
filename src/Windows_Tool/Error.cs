using System;
using System.IO;
using System.Net;
using System.Net.Http;

namespace Windows_Tool
{
    public class Error
    {
        private static volatile Error Class;
        private static object SyncObject = new object();
        public static Error GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Error();
                return Class;
            }
        }

        /// <summary>
        /// A broken download leaves a partial file that FileCheck would count as present, so it is
        /// removed. A lost connection gets a notification; anything else shows the full exception.
        /// </summary>
        public void Internet(Exception exception, string path)
        {
            try { SystemFile.GetInstance.FileDelete(path); } catch { }
            if (exception is HttpRequestException || exception is WebException || exception is IOException)
                Notification.Show(Lang.GetInstance.Error(Path.GetFileNameWithoutExtension(path)));
            else
                ErrorWindow.Show(exception.ToString());
        }
    }
}
