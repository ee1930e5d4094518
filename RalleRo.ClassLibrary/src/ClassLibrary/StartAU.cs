/*
 * Launches the AutoUpdate.exe updater, or another executable, from the application's startup
 * folder, and can check whether the updater is present.
 */
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
namespace RalleRo.ClassLibrary
{
    /// <summary>
    /// 自动更新类
    /// </summary>
    public class StartAU
    {
        /// <summary>
        /// Ends with a separator, so file names are appended directly.
        /// </summary>
        private string FilePath = Application.StartupPath + @"\";
        private string ExecuteName = "AutoUpdate.exe";
        /// <summary>
        /// 该文件是否已经存在
        /// </summary>
        /// <returns></returns>
        public bool IsExists()
        {
            return File.Exists(FilePath + ExecuteName);
        }
        /// <summary>
        /// 启动更新应用程序
        /// </summary>
        public void Start()
        {
            StartByName(ExecuteName);
           
        }
        /// <summary>
        ///  启动更新应用程序
        /// </summary>
        /// <param name="filename"></param>
        public void StartByName(string filename)
        {
            Process p = new Process();
            p.StartInfo.FileName = FilePath + filename;
            // Process.Start throws if the file cannot be started, so check IsExists first; Close
            // only releases the handle and leaves the started program running.
            p.Start();
            p.Close();
        }
        
        /// <summary>
        /// 启动第三方应用程序
        /// </summary>
        /// <param name="filename"></param>
        private void Startanother(string filename)
        {
            Process p = new Process();
            // Takes the file name as given rather than relative to the startup folder.
            p.StartInfo.FileName = filename;
            p.Start();
            p.Close();
        }
      
    }
}
