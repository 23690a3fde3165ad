/*
 * Moves four log and data folders under StaticHelper.SoftPath into a per-day backup folder at the
 * root of the drive the program starts from, and prunes old day folders. Two entry points share
 * one static busy flag. ZipFilesBackup zips each source folder into the day folder and deletes the
 * source when zipping succeeds, while OriginalFilesBackup moves files one by one into same-named
 * subfolders through CopyDirectoryAndDeleteFile. Both name the day folder yyyy-MM-dd and call
 * DeleteBackup, which keeps only day folders younger than m_SaveDay days.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace CyriNex.Operation
{
    public class DataFileBackupOperation
    {
        /// <summary>
        /// Win32 open call used only by FileUsing to test whether a file can be opened right now.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        /// <summary>
        /// Win32 open mode asking for read and write access.
        /// </summary>
        public const int OF_READWRITE = 2;
        /// <summary>
        /// Win32 share flag that denies nothing to other openers, so the open fails only when
        /// another handle already blocks read-write sharing.
        /// </summary>
        public const int OF_SHARE_DENY_NONE = 0x40;
        /// <summary>
        /// Value _lopen returns when the open fails; FileUsing compares against it.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// 备份状态
        /// </summary>
        static bool isBackuping = false;
        /// <summary>
        /// 设置保存天数
        /// </summary>
        static int m_SaveDay = 7;
        /// <summary>
        /// 设置保存的文件路径
        /// </summary>
        static string m_SaveDirPath = Application.StartupPath.ToString().Substring(0, Application.StartupPath.ToString().IndexOf('\\') + 1) + "ElsafenDataFileBackup";
        /// <summary>
        /// 压缩备份
        /// </summary>
        public static void ZipFilesBackup()
        {
            // A call made while isBackuping is set returns without doing anything. The flag is
            // cleared when the run ends, even if an exception is thrown partway through.
            if (isBackuping == false)
            {
                // Set before any file work so that a second call arriving mid-run returns at once
                // instead of working on the same folders.
                isBackuping = true;
                try
                {
                // Pruning runs before today's folder is created here. Today's folder is never
                // removed by it, because its date plus m_SaveDay is later than today.
                DeleteBackup();
                // The day folder name must stay in the three-number hyphen form, or DeleteBackup
                // treats the folder as foreign and deletes it on the next run.
                string dateFileName = DateTime.Now.ToString("yyyy-MM-dd");
                string dateFileFullName = m_SaveDirPath + "\\" + dateFileName;
                if (!Directory.Exists(dateFileFullName))
                {
                    Directory.CreateDirectory(dateFileFullName);
                }
                // Holds only the result of the most recent zip and is reassigned for each source
                // folder; each delete depends only on its own zip.
                bool bl = true;
                //备份设备日志文件
                //设备日志文件夹
                string deviceLogFilesName = StaticHelper.SoftPath + "设备日志";
                //备份设备日志文件压缩文件名字
                string deviceLogBackupFilesName = dateFileFullName + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_设备日志.zip";
                // A missing source folder is skipped, and no archive is written for it.
                if (Directory.Exists(deviceLogFilesName))
                {
                    // Each archive name carries a second-level time stamp read from DateTime.Now
                    // separately, so the four archives of one run can differ by a second.
                    bl = FilesHelper.ZipClass.ZipAllFile(deviceLogFilesName, deviceLogBackupFilesName, "");
                    // The source folder is deleted only when zipping succeeded.
                    if (bl)
                        Directory.Delete(deviceLogFilesName, true);
                }
                //备份操作文件
                //操作文件
                string opreationFilesName = StaticHelper.SoftPath + "OperationNotes";
                //备份操作文件压缩文件名字
                string opreationBackupFilesName = dateFileFullName + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_操作日志.zip";
                if (Directory.Exists(opreationFilesName))
                {
                    bl = FilesHelper.ZipClass.ZipAllFile(opreationFilesName, opreationBackupFilesName, "");
                    if (bl)
                        Directory.Delete(opreationFilesName, true);
                }
                //备份websocket文件
                //websocket文件
                string websocketFilesName = StaticHelper.SoftPath + "UploadDataFiles";
                //备份websocket文件压缩文件名字
                string websocketBackupFilesName = dateFileFullName + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_Websocket收发日志.zip";
                if (Directory.Exists(websocketFilesName))
                {
                    bl = FilesHelper.ZipClass.ZipAllFile(websocketFilesName, websocketBackupFilesName, "");
                    if (bl)
                        Directory.Delete(websocketFilesName, true);
                }
                //备份未发送到服务器文件
                //未发送到服务器文件
                string notUploadDataFilesName = StaticHelper.SoftPath + "服务器无法接收的数据";
                //备份未发送到服务器文件压缩文件名字
                string notUploadDataBackupFilesName = dateFileFullName + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_服务器无法接收的数据.zip";
                if (Directory.Exists(notUploadDataFilesName))
                {
                    bl = FilesHelper.ZipClass.ZipAllFile(notUploadDataFilesName, notUploadDataBackupFilesName, "");
                    if (bl)
                        Directory.Delete(notUploadDataFilesName, true);
                }
                }
                finally
                {
                    isBackuping = false;
                }
            }
        }
        /// <summary>
        /// 删除之前的备份文件
        /// </summary>
        private static void DeleteBackup()
        {

            // Every subfolder of the backup root is checked. Folders without a valid date name are
            // deleted, and so are date folders that are too old.
            if (Directory.Exists(m_SaveDirPath))
            {
                string[] dirs = Directory.GetDirectories(m_SaveDirPath);
                if (dirs != null)
                {
                    DateTime now = DateTime.Now.Date;
                    foreach (string dir in dirs)
                    {
                        //取得文件夹名称
                        int len = dir.LastIndexOf('\\');
                        // Guards the case of a path with no backslash; such a folder is deleted
                        // outright.
                        if (len == -1)
                        {
                            Directory.Delete(dir, true);
                        }
                        else
                        {
                            // A path ending in a backslash has an empty name and is deleted.
                            if (dir.Length == len + 1)
                            {
                                Directory.Delete(dir, true);
                            }
                            else
                            {
                                string dirName = dir.Substring(dir.LastIndexOf('\\') + 1);
                                // Anything not shaped like a date folder is removed, including
                                // folders placed here by hand.
                                if (!IsDateDirectory(dirName))
                                {
                                    Directory.Delete(dir, true);
                                    continue;
                                }
                                //取得文件夹所表示的日期
                                string[] dateArr = dirName.Split('-');
                                // Cannot throw here, since IsDateDirectory has already parsed the
                                // same three parts and built the same date.
                                DateTime dirDate = new DateTime(int.Parse(dateArr[0]), int.Parse(dateArr[1]), int.Parse(dateArr[2]));
                                //比较文件夹日期究竟应不应该被删除
                                if (dirDate.AddDays(m_SaveDay) <= now)
                                {
                                    // With m_SaveDay at 7, a folder dated day 1 is kept through
                                    // day 7 and removed once today reaches day 8, because the
                                    // check uses <=.
                                    Directory.Delete(dir, true);
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 复制备份文件
        /// </summary>
        public static void OriginalFilesBackup()
        {
            if (isBackuping == false)
            {
                isBackuping = true;
                try
                {
                // Start and end times go to the console only.
                Console.WriteLine("开始备份时间：" + DateTime.Now.ToString("HH:mm:ss"));
                string dateFileName = DateTime.Now.ToString("yyyy-MM-dd");
                string dateFileFullName = m_SaveDirPath + "\\" + dateFileName;
                if (!Directory.Exists(dateFileFullName))
                {
                    Directory.CreateDirectory(dateFileFullName);
                }
                // Unlike ZipFilesBackup, today's folder is created before pruning; it survives
                // either way, since it is not yet expired.
                DeleteBackup();

                //日期文件夹
                string softPath = StaticHelper.SoftPath + dateFileName;
                // Creates a date-named folder under the software path as well as under the backup
                // root.
                if (!Directory.Exists(softPath))
                {
                    Directory.CreateDirectory(softPath);
                }
                //备份操作文件
                //操作文件
                string opreationFilesName = StaticHelper.SoftPath + "OperationNotes";
                //备份操作文件目标文件夹
                string opreationBackupFilesName = dateFileFullName + "\\OperationNotes";
                // Each backup subfolder keeps the same name as its source folder, so repeated runs
                // on one day keep merging into it.
                if (!Directory.Exists(opreationBackupFilesName))
                {
                    Directory.CreateDirectory(opreationBackupFilesName);
                }
                // Moves files rather than copying them; the source folder itself stays, and so do
                // any files still held open elsewhere.
                CopyDirectoryAndDeleteFile(opreationFilesName, opreationBackupFilesName);

                //备份设备日志文件
                //设备日志文件夹
                string deviceLogFilesName = StaticHelper.SoftPath + "设备日志";
                //备份设备日志文件目标文件夹
                string deviceLogBackupFilesName = dateFileFullName + "\\设备日志";
                if (!Directory.Exists(deviceLogBackupFilesName))
                {
                    Directory.CreateDirectory(deviceLogBackupFilesName);
                }
                CopyDirectoryAndDeleteFile(deviceLogFilesName, deviceLogBackupFilesName);

                //备份websocket文件
                //websocket文件
                string websocketFilesName = StaticHelper.SoftPath + "UploadDataFiles";
                //备份websocket文件目标文件夹
                string websocketBackupFilesName = dateFileFullName + "\\UploadDataFiles";
                if (!Directory.Exists(websocketBackupFilesName))
                {
                    Directory.CreateDirectory(websocketBackupFilesName);
                }
                CopyDirectoryAndDeleteFile(websocketFilesName, websocketBackupFilesName);

                //备份未发送到服务器文件
                //未发送到服务器文件
                string notUploadDataFilesName = StaticHelper.SoftPath + "服务器无法接收的数据";
                //备份未发送到服务器文件目标文件夹
                string notUploadDataBackupFilesName = dateFileFullName + "\\服务器无法接收的数据";
                if (!Directory.Exists(notUploadDataBackupFilesName))
                {
                    Directory.CreateDirectory(notUploadDataBackupFilesName);
                }
                CopyDirectoryAndDeleteFile(notUploadDataFilesName, notUploadDataBackupFilesName);
                Console.WriteLine("结束备份时间：" + DateTime.Now.ToString("HH:mm:ss"));
                }
                finally
                {
                    isBackuping = false;
                }
            }
        }
        /// <summary>
        /// 将文件从源目录复制到目标目录，并清除源文件
        /// </summary>
        /// <param name="srcPath">源路径</param>
        /// <param name="destPath">目标路径</param>
        public static void CopyDirectoryAndDeleteFile(string srcPath, string destPath)
        {
            // Recursive move: subfolders are handled first, then the files at this level. Any
            // exception ends the work at this level silently, but an exception inside a nested
            // call is caught in that call, so the caller goes on with its next subfolder.
            try
            {
                if (!Directory.Exists(srcPath))
                {
                    return;
                }
                string[] dirs = Directory.GetDirectories(srcPath);
                string[] files = Directory.GetFiles(srcPath);
                foreach (string dir in dirs)
                {
                    // Keeps the leading backslash, so destPath + tmp forms the child path
                    // directly. For example, C:\soft\OperationNotes\sub gives \sub.
                    string tmp = dir.Substring(dir.LastIndexOf('\\'));
                    if (!Directory.Exists(destPath + tmp))
                    {
                        Directory.CreateDirectory(destPath + tmp);
                    }
                    CopyDirectoryAndDeleteFile(dir, destPath + tmp);
                    string[] tmpDir = Directory.GetDirectories(dir);
                    string[] tmpFiles = Directory.GetFiles(dir);
                    // A source subfolder is removed only when the recursive move left it
                    // completely empty. A folder still holding a locked file stays, together with
                    // its parents.
                    if ((tmpDir == null || tmpDir.Length == 0) && (tmpFiles == null || tmpFiles.Length == 0))
                    {
                        Directory.Delete(dir, true);
                    }
                }
                foreach (string file in files)
                {
                    // Same leading-backslash slice as for folders, so destPath + tmp is the target
                    // file path.
                    string tmp = file.Substring(file.LastIndexOf('\\'));
                    // Files that cannot be opened right now are skipped and left in place for a
                    // later run.
                    if (FileUsing(file))
                    {
                        // If a file of the same name is already in the backup folder, the source
                        // file's content is appended to that copy and the source file is deleted.
                        if (System.IO.File.Exists(destPath + tmp))
                        {
                            // The whole source file is read into memory and then appended, so
                            // repeated runs on one day add content to a single backup file of that
                            // name.
                            byte[] data = System.IO.File.ReadAllBytes(file);
                            using (FileStream fs = new FileStream(destPath + tmp, FileMode.Append, FileAccess.Write))
                            {
                                fs.Write(data, 0, data.Length);
                            }
                            System.IO.File.Delete(file);
                        }
                        else
                        {
                            // With no copy at the destination, the file is moved whole and
                            // disappears from the source.
                            System.IO.File.Move(file, destPath + tmp);
                        } 
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 判断是否是日期格式文件夹
        /// </summary>
        /// <param name="dirName"></param>
        /// <returns></returns>
        private static bool IsDateDirectory(string dirName)
        {
            try
            {
                // Requires exactly three hyphen-separated parts. For example, a-b has two parts
                // and returns false before any parsing.
                string[] dateArr = dirName.Split('-');
                if (dateArr.Length != 3)
                {
                    return false;
                }
                int year = int.Parse(dateArr[0]);
                int month = int.Parse(dateArr[1]);
                int day = int.Parse(dateArr[2]);
                // The constructor rejects impossible dates. For example, 1-13-1 throws for month
                // 13, and the catch turns any parse or range error into false.
                DateTime dirDate = new DateTime(year, month, day);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 判断文件是否可以打开
        /// </summary>
        /// <param name="filePaht"></param>
        /// <returns></returns>
        private static bool FileUsing(string filePaht) 
        {
            // A missing file reports false, so the caller skips it.
            if (!System.IO.File.Exists(filePaht)) 
            { 
                return false; 
            }
            // The open uses read-write access and denies no sharing; it fails, and returns
            // HFILE_ERROR, when another process holds the file in a way that blocks this access.
            IntPtr vHandle = _lopen(filePaht, OF_READWRITE | OF_SHARE_DENY_NONE); 
            if (vHandle == HFILE_ERROR) 
            { 
                return false; 
            } 
            else
            { 
                // The handle is closed at once, since only the success of the open matters here;
                // the file is then moved or appended by the caller.
                CloseHandle(vHandle); return true; 
            } 
        }
    }
}
