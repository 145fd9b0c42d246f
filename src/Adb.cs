/*
 * Runs the Android Debug Bridge tool (adb.exe) as a child process to manage one connected phone
 * and one fixed app: restart the adb server, stop or launch the app, create a folder and push a
 * file into it, rename that file, pull database and spreadsheet records back to the PC, and delete
 * them on the device. Most public methods build an argument string from app settings and pass it
 * to CommandOutput. CommandOutput runs adb, logs its stdout and reports success by exit code. The
 * two Check methods set up the process themselves because they decide from the printed text
 * instead.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Configuration;
using log4net;

namespace iReefer
{
    class Adb
    {
        /// <summary>
        /// Logs go under the Program type's logger name, not under Adb.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// 关闭adb server
        /// </summary>
        public void KillServer()
        {
            CommandOutput("kill-server");
        }

        /// <summary>
        /// 启动adb server
        /// </summary>
        public void StartServer()
        {
            CommandOutput("start-server");
        }

        /// <summary>
        /// 停止mobile应用
        /// </summary>
        public void StopApp()
        {
            CommandOutput("shell am force-stop com.example.user01.myapplication");
        }

        /// <summary>
        /// 启动mobile应用
        /// </summary>
        public void LaunchApp()
        {
            // The -n component is package/activity; the package must stay the same as in StopApp
            // and CheckAppInstalled.
            CommandOutput("shell am start -n com.example.user01.myapplication/com.example.user01.myapplication.MainActivity");
        }

        /// <summary>
        /// 创建mobile的下载文件夹
        /// </summary>
        public bool CreateMobileFolder()
        {
            // If the mobilePath key is missing, ToString throws here before adb runs, and nothing
            // in this method catches it. Because of -p, a folder that already exists still exits
            // 0, so repeat calls return true.
            string strMobilePath = ConfigurationManager.AppSettings["mobilePath"].ToString();
            return CommandOutput("shell mkdir -p " + strMobilePath);
        }

        /// <summary>
        /// 复制文件至mobile
        /// </summary>
        public bool CopyFile2Mobile(string strPCPath)
        {
            string strMobilePath = ConfigurationManager.AppSettings["mobilePath"].ToString();
            // Only the PC path is quoted, because the local command line parses it; push keeps the
            // file's name inside the target folder.
            return CommandOutput("push " + QuoteArg(strPCPath) + " " + strMobilePath);
        }

        /// <summary>
        /// mobile文件重命名
        /// </summary>
        public bool rename(string oldFileName)
        {
            string strMobilePath = ConfigurationManager.AppSettings["mobilePath"].ToString();
            // The source path is single-quoted because it passes through the device shell as well.
            // The target name is fixed, so a call with "a.txt" on folder /x renames /x/a.txt to
            // /x/Reefer.txt.
            return CommandOutput("shell rename " + QuoteShell(strMobilePath + "/" + oldFileName) + " " + strMobilePath + "/Reefer.txt");
        }

        /// <summary>
        /// 将数据库文件拷贝到PC
        /// </summary>
        public bool CopyDB2PC(string strPCPath)
        {
            string strMobilePath = ConfigurationManager.AppSettings["mobileDBPath"].ToString();
            // -a keeps the file's timestamp and mode when pulling.
            return CommandOutput("pull -a " + strMobilePath + " " + QuoteArg(strPCPath));
        }

        /// <summary>
        /// 将excel记录文件拷贝到PC
        /// </summary>
        public bool CopyExcel2PC(string strPCPath)
        {
            string strMobilePath = ConfigurationManager.AppSettings["mobileExcelPath"].ToString();
            return CommandOutput("pull -a " + strMobilePath + " " + QuoteArg(strPCPath));
        }

        /// <summary>
        /// 移动端excel文件删除
        /// </summary>
        public bool DeleteMobileExcel()
        {
            string strMobilePath = ConfigurationManager.AppSettings["mobileExcelPath"].ToString();
            // rm -r is recursive, so mobileExcelPath may name either a file or a folder.
            return CommandOutput("shell rm -r " + strMobilePath);
        }         

         /// <summary>
        /// 移动端db文件删除
        /// </summary>
        public bool DeleteMobileDB()
        {
            string strMobilePath = ConfigurationManager.AppSettings["mobileDBPath"].ToString();
            return CommandOutput("shell rm -r " + strMobilePath);
        }

        // 本地命令行参数加引号
        private static string QuoteArg(string value)
        {
            // A null value becomes an empty quoted argument, so it still counts as one argument.
            if (value == null)
            {
                return "\"\"";
            }
            // Embedded double quotes get a backslash, for example a"b becomes "a\"b", which
            // Windows argument parsing reads back as a"b.
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }

        // 设备端shell参数加引号
        private static string QuoteShell(string value)
        {
            if (value == null)
            {
                return "''";
            }
            // A single quote cannot be escaped inside single quotes. Each one closes the quoted
            // text, adds an escaped quote and reopens it, so it's becomes 'it'\''s'.
            return "'" + value.Replace("'", "'\\''") + "'";
        }

        //windows命令
        private bool CommandOutput(string commandText)
        {
            Process process = new Process();
            process.StartInfo.FileName = "adb.exe";//呼叫adb
            process.StartInfo.Arguments = commandText;
            // Redirecting the streams requires UseShellExecute to be false.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            string strOutput = "";
            bool success;
            try
            {
                logger.Info("---------------adb start---------------");
                process.Start();
                Console.WriteLine(commandText);
                // Stdout is read to the end before WaitForExit, so the child is not left blocked
                // on a full output pipe.
                strOutput = process.StandardOutput.ReadToEnd();
                logger.Info(strOutput);
                process.WaitForExit();
                // The exit code is read before Close, which releases the process information it
                // comes from.
                success = process.ExitCode == 0;
                process.Close();
            }
            catch (Exception e)
            {
                // A failed start, such as adb.exe not being found, is logged and returns false,
                // and the end marker is not written.
                logger.Error(e.Message);
                return false;
            }
            logger.Info("---------------adb end---------------");
            // adb exits non-zero when a push, pull or device command fails or finds no device.
            return success;
        }

        /// <summary>
        /// 检查mobile是否在线
        /// </summary>
        public bool CheckMobileOnlineStatus()
        {
            Process process = new Process();
            process.StartInfo.FileName = "adb.exe";//呼叫adb
            process.StartInfo.Arguments = "devices";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            string strOutput = null;
            try
            {
                logger.Info("---------------adb start---------------");
                process.Start();
                // adb devices prints a header line, then one "serial<TAB>state" line per device.
                // On Windows these lines end in \r\n, which is why the check below trims before
                // matching.
                strOutput = process.StandardOutput.ReadToEnd();
                logger.Info(strOutput);
                process.WaitForExit();
                process.Close();
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                return false;
            }
            logger.Info("---------------adb end---------------");

            // Only a listed device in the "device" state is online; an empty list, an unauthorized
            // or offline device and the daemon's start messages are not.
            if (!strOutput.Split('\n').Any(line => line.TrimEnd().EndsWith("\tdevice")))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查App是否已经安装
        /// </summary>
        public bool CheckAppInstalled()
        {
            Process process = new Process();
            process.StartInfo.FileName = "adb.exe";//呼叫adb
            // The whole pipeline is quoted so that grep runs in the device shell. Its exit code is
            // not checked here; the result comes only from the text.
            process.StartInfo.Arguments = "shell \"pm list packages | grep com.example.user01.myapplication\"";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            string strOutput = null;
            try
            {
                logger.Info("---------------adb start---------------");
                process.Start();
                strOutput = process.StandardOutput.ReadToEnd();
                logger.Info(strOutput);
                process.WaitForExit();
                process.Close();
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                return false;
            }
            logger.Info("---------------adb end---------------");

            // pm list packages prints each package as "package:<name>", so this substring shows
            // the app is installed. An empty output returns false.
            if (strOutput.Contains("package:com.example.user01.myapplication"))
            {
                return true;
            }
            return false;
        }
    }
}
