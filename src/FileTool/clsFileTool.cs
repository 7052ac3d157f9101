/*
 * Static file-system helpers that wrap System.IO calls for size text, existence checks, copying,
 * deleting, listing, recursive search, renaming and recursive directory copy. They keep no state,
 * so they can be called in any order. Error handling differs from method to method: CreateFolder,
 * CopyFile and DirectoryRename turn exceptions into false, GetAllFileDirInDir turns them into
 * null, and the rest let them reach the caller. DirectoryRename is the only one that asks the
 * user, through a message box, before overwriting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;

namespace FileTool
{
    /// <summary>
    /// The constructor does nothing; every member is static, so no instance is needed.
    /// </summary>
    public class clsFileTool
    {
        public clsFileTool()
        {
        }

        /// <summary>
        /// Sizes are truncated, not rounded: 3,500,000 bytes is at least 0x100000 (1,048,576), and
        /// shifting right by 20 gives "3MB"; 1,500 bytes shifted right by 10 gives "1KB"; 512 bytes
        /// gives "512B".
        /// </summary>
        public static string GetFileSizeStr(string strPath)
        {
            string c_return = "";

            FileInfo fi = new FileInfo(strPath);
            long myFileSize = fi.Length;

            if (myFileSize >= 0x100000)//結果が1MB以上ならMB単位で返す
            {
                myFileSize >>= 0x14;
                c_return = myFileSize.ToString() + "MB";
            }
            else if (myFileSize >= 0x400)//結果が1KB以上ならKB単位で返す
            {
                myFileSize >>= 0xA;
                c_return = myFileSize.ToString() + "KB";
            }
            else//結果が0B以上ならB単位で返す
            {
                c_return = myFileSize.ToString() + "B";
            }

            return c_return;
        }

        /// <summary>
        /// FileInfo.Length throws FileNotFoundException for a missing file, and nothing here
        /// catches it.
        /// </summary>
        public static long GetFileSize(string strPath)
        {
            FileInfo fi = new FileInfo(strPath);
            long myFileSize = fi.Length;

            return myFileSize;
        }

        /// <summary>
        /// 指定したフォルダが存在しなければ、フォルダを作成する。
        /// </summary>
        /// <param name="strPath">フォルダ名</param>
        /// <returns></returns>
        public static bool CreateFolder(string strPath)
        {
            // The result is true both when the folder already existed and when it was created.
            bool c_return = true;
            try
            {
                if (!System.IO.Directory.Exists(strPath))//指定したバスにディレクトリが存在しなければ、新規作成
                {
                    System.IO.Directory.CreateDirectory(strPath);
                }
            }
            catch (Exception ex)
            {
                c_return = false;
            }
            return c_return;
        }

        /// <summary>
        /// ファイルのコピーを行う
        /// </summary>
        /// <param name="strSourcePath">元となるファイルのフルパス</param>
        /// <param name="strDestPath">先となるファイルのフルパス</param>
        /// <returns></returns>
        public static bool CopyFile(string strSourcePath, string strDestPath)
        //ファイルのコピー
        {
            // Only one trailing backslash is removed. This runs before the try, so an exception
            // here, for example from an empty string, reaches the caller instead of becoming
            // false.
            if (strDestPath.Substring(strDestPath.Length - 1, 1) == "\\")
            {
                strDestPath = strDestPath.Substring(0, strDestPath.Length - 1);
            }
            bool c_return = false;
            try
            {
                // The third argument allows an existing destination file to be replaced.
                System.IO.File.Copy(strSourcePath, strDestPath, true);//ファイルを上書きしてコピー
                c_return = true;
            }
            catch (Exception ex)
            {
                c_return = false;
            }
            return c_return;
        }

        /// <summary>
        /// ファイルの存在確認
        /// </summary>
        /// <param name="strPath">存在確認をしたいファイルのフルパス</param>
        /// <returns></returns>
        public static bool FileExistCheck(string strPath)
        {
            bool c_return = false;
            c_return = System.IO.File.Exists(strPath);
            return c_return;
        }

        /// <summary>
        /// ファイルの削除
        /// </summary>
        /// <param name="strPath">削除したいファイルのフルパス</param>
        public static void DeleteFile(string strPath)
        {
            // File.Delete does nothing if the file is absent, but errors such as a missing folder
            // or a locked file reach the caller.
            System.IO.File.Delete(strPath);
        }

        /// <summary>
        /// フォルダの存在確認
        /// </summary>
        /// <param name="strPath">存在確認したいフォルダのフルパス</param>
        /// <returns></returns>
        public static bool FolderExistCheck(string strPath)
        {
            bool c_return = false;
            c_return = System.IO.Directory.Exists(strPath);
            return c_return;
        }

        /// <summary>
        /// 指定したディレクトリ直下のすべてのファイル名を取得する
        /// </summary>
        /// <param name="strDir">調査を行いたいディレクトリのフルパス</param>
        /// <returns></returns>
        public static string[] GetAllFileInDir(string strDir)
        {
            // Returns full paths of the files directly in the folder; subfolders are not searched.
            string[] stringFile = System.IO.Directory.GetFiles(strDir);
            return stringFile;
           
        }
        /// <summary>
        /// 指定したディレクトリ直下のディレクトリのみを取得する
        /// </summary>
        /// <param name="strDir">調査を行いたいディレクトリのフルパス</param>
        /// <returns></returns>
        public static string[] GetAllDirInDir(string strDir)
        {
            string[] stringDir = System.IO.Directory.GetDirectories(strDir);
            return stringDir;
        }

        /// <summary>
        /// 指定したディレクトリ直下のファイルとディレクトリの一覧を取得する
        /// </summary>
        /// <param name="strDir">調査を行いたいディレクトリのフルパス</param>
        /// <returns></returns>
        public static string[] GetAllFileDirInDir(string strDir)
        {
            // Returns null on any failure, so callers must check for null before using the result.
            string[] stringFile = null;
            try
            {
                stringFile = System.IO.Directory.GetFileSystemEntries(strDir);
            }
            catch (Exception EX)
            {
                
            }
            return stringFile;
        }

        /// <summary>
        /// 指定したディレクトリ配下でパターンに一致するファイルの一覧を再帰的に取得する
        /// </summary>
        /// <param name="stRootPath"></param>
        /// <param name="stPattern"></param>
        /// <returns></returns>
        public static string[] GetFilesMostDeep(string stRootPath, string stPattern)
        {
            // The search is depth-first: the matching files of this folder come first, then each
            // subfolder's results in the order GetDirectories returns them. Any exception, such as
            // a folder that cannot be read, ends the whole search.
            StringCollection asFiles = new StringCollection();
            // stPattern uses Directory.GetFiles wildcard syntax, e.g. "*.prj2".
            foreach (string stPath in Directory.GetFiles(stRootPath, stPattern))
            {
                asFiles.Add(stPath);
            }
            foreach (string stPath in Directory.GetDirectories(stRootPath))
            {
                string[] asPaths = GetFilesMostDeep(stPath, stPattern);
                if (asPaths != null)
                {
                    asFiles.AddRange(asPaths);
                }
            }
            string[] rc = new string[asFiles.Count];
            asFiles.CopyTo(rc, 0);
            return rc;
        }

        public static bool DirectoryRename(string strSorceFile, string strDistinationFile)
        {
            bool c_return = true;
            bool b_destexist = false;
            // Starts as OK so that, when nothing exists at the destination, the rename goes ahead
            // without a dialog.
            DialogResult r_result = DialogResult.OK;
            try
            {
                // The check covers both an existing file and an existing directory at the
                // destination.
                b_destexist = FileExistCheck(strDistinationFile) || FolderExistCheck(strDistinationFile);
                if (b_destexist)
                {
                    r_result = MessageBox.Show("指定されたディレクトリがすでに存在します。上書しますか?", "上書確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                if (r_result == DialogResult.OK)
                {
                    // The destination is removed first because Directory.Move and File.Move will
                    // not replace an existing target; when nothing exists there, File.Delete does
                    // nothing.
                    if (FolderExistCheck(strDistinationFile))
                        System.IO.Directory.Delete(strDistinationFile, true);
                    else
                        System.IO.File.Delete(strDistinationFile);
                    // A directory source is moved with Directory.Move, a file with File.Move; any
                    // exception is turned into false.
                    if (FolderExistCheck(strSorceFile))
                        System.IO.Directory.Move(strSorceFile, strDistinationFile);
                    else
                        System.IO.File.Move(strSorceFile, strDistinationFile);
                }
                else
                {
                    c_return = false;
                }
            }
            catch (Exception ex)
            {
                c_return = false;
            }
            return c_return;
        }
        /// <summary>
        /// ディレクトリをごっそりコピーする為のメソッド
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {
            //コピー先のディレクトリがなければ作成する
            try
            {
                // Attributes are copied only when the destination folder is newly created; an
                // existing destination keeps its own.
                if (!System.IO.Directory.Exists(destDirName))
                {
                    System.IO.Directory.CreateDirectory(destDirName);
                    //属性もコピー
                    System.IO.File.SetAttributes(destDirName,
                        System.IO.File.GetAttributes(sourceDirName));
                }

                //コピー先のディレクトリ名の末尾に"\"をつける
                if (destDirName[destDirName.Length - 1] !=
                        System.IO.Path.DirectorySeparatorChar)
                    destDirName = destDirName + System.IO.Path.DirectorySeparatorChar;

                //コピー元のディレクトリにあるファイルをコピー
                string[] files = System.IO.Directory.GetFiles(sourceDirName);
                // Files are overwritten at the destination. Any IOException ends the whole copy
                // and is passed on to the caller, which can leave it partly done.
                foreach (string file in files)
                    System.IO.File.Copy(file,
                        destDirName + System.IO.Path.GetFileName(file), true);

                //コピー元のディレクトリに再帰を使用する
                string[] dirs = System.IO.Directory.GetDirectories(sourceDirName);
                // Each subfolder is copied to a folder of the same name under the destination,
                // e.g. source\a\b goes to dest\b, then its own subfolders under dest\b.
                foreach (string dir in dirs)
                    CopyDirectory(dir, destDirName + System.IO.Path.GetFileName(dir));
            }
            catch (System.IO.IOException ex)
            {
                // A bare throw keeps the original stack trace; exceptions that are not IOException
                // are not caught here either.
                throw;
            }
        }

        

    }
}
