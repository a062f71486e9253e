/*
 * Runs the native Dism.exe to enable the NetFx3 feature on the running Windows installation
 * without restarting, waits for it to finish, then waits for a keypress.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace EnableDotNetDotNet
{
    class Program
    {
        public static string NativeSystemPath
        {
            get
            {
                if (Environment.Is64BitOperatingSystem)
                {
                    // Sysnative lets a 32-bit process on 64-bit Windows reach the real System32
                    // instead of the redirected SysWOW64.
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Sysnative");
                }
                else
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.System);
                }
            }
        }
        static void Main(string[] args)
        {
            string fileName = Path.Combine(NativeSystemPath, "Dism.exe");
            Process process = new Process();

            process.StartInfo.FileName = fileName;
            // /online targets the running system.
            process.StartInfo.Arguments = "/online /enable-feature /featurename:NetFx3 /NoRestart";
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            process.Start();
            // Blocks so the exit prompt appears only after DISM finishes.
            process.WaitForExit();
            Console.WriteLine("Press any key to exit");
            Console.ReadKey();
        }
    }
}
