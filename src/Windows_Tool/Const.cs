/*
 * Shared string constants: the app name, file extensions, and the "system" tag value that marks
 * controls depending on the Windows release.
 */
namespace Windows_Tool
{
    public class Const
    {
        public const string Name = "Windows Tool";

        public const string Zip = ".zip";
        public const string Msi = ".msi";
        public const string Exe = ".exe";
        public const string Bat = ".bat";

        public const string TagSystem = "system";
    }
}
