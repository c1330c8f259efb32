using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace Windows_Tool
{
    public class Zip
    {
        private static volatile Zip Class;
        private static object SyncObject = new object();
        public static Zip GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Zip();
                return Class;
            }
        }

        /// <summary>
        /// Extracts beside the archive into a folder named after it plus suffix, for example
        /// "VCRedist.zip" with " 05.03.2024" gives "VCRedist 05.03.2024", then removes the archive.
        /// </summary>
        public async Task Extract(string path, string suffix)
        {
            string folder = path.Remove(path.LastIndexOf('.')) + suffix;
            await Task.Run(() =>
            {
                ZipFile.ExtractToDirectory(path, folder);
                File.Delete(path);
            });
        }
    }
}
