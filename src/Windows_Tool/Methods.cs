/*
 * Runs process operations through one lazily created shared instance: executing a command line
 * through cmd and waiting for it, terminating the running program, killing processes by name, and
 * looking up a running process. The methods share no state besides that instance.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Windows_Tool
{
    public class Methods
    {
        private static volatile Methods Class;

        private static object SyncObject = new object();

        public static Methods GetInstance
        {
            get
            {
                // Checked again inside the lock so that two threads that both saw null create only
                // one instance.
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null)
                        {
                            Class = new Methods();
                        }
                    }
                }
                return Class;
            }
        }

        // CMDを普通に行います。
        public void Cmd(string line)
        {
            Process Shell = new Process();
            ProcessStartInfo StartInfo = new ProcessStartInfo();
            StartInfo.FileName = "cmd";
            // The /c switch makes cmd run the line and then exit, which lets WaitForExit return.
            StartInfo.Arguments = "/c " + line;
            StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            Shell.StartInfo = StartInfo;

            Shell.Start();
            Shell.WaitForExit();
            Shell.Dispose();
        }

        // 現在のプロセスを強制終了します。
        public void Exit()
        {
            int currentProcessId = Process.GetCurrentProcess().Id;
            // taskkill /f ends the process immediately, without the program's normal shutdown.
            Cmd("taskkill /f /pid \"" + currentProcessId + "\"");
        }

        // プロセスを終了する。
        public void KillProcess(string name)
        {
            // A failure on one process, such as one that has already exited, is ignored so that
            // the remaining processes are still killed.
            Process.GetProcessesByName(name).ToList().ForEach(delegate (Process pro)
            {
                try
                {
                    pro.Kill();
                }
                catch { }
            });
        }

        // プロセスが存在するか調べる。
        public bool RunProcess(string name, ref string path)
        {
            Process[] processes = Process.GetProcessesByName(name);
            if (processes.Length != 0)
            {
                // Only the first match's executable path is written to path; path keeps its old
                // value when nothing matches.
                path = processes[0].MainModule.FileName;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
