using System;
using System.IO;
namespace WPF_8words_T2_Distributable.Encryption
{
    public class findDir
    {
        public static string defaultDir;
        public string resultDir;

        // A static constructor runs before the first findDir is made, so defaultDir holds the working directory from before About changes it.
        static findDir()
        {
            defaultDir = Directory.GetCurrentDirectory();
        }

        /// <summary>
        /// Walks up from the executable folder to the first ancestor that contains folder and
        /// returns that subfolder. The walk stops at the ancestor named appFolder, after checking
        /// it, or at the root; resultDir then stays the base directory.
        /// </summary>
        public findDir(string folder, string appFolder)
        {
            this.resultDir = AppDomain.CurrentDomain.BaseDirectory;
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, folder)))
                {
                    this.resultDir = Path.Combine(dir.FullName, folder);
                    return;
                }
                if (dir.Name == appFolder)
                {
                    return;
                }
                dir = dir.Parent;
            }
        }
    }
}
