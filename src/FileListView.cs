/*
 * Shows one folder as a details list: a current-path row and a ".." row (left out at a drive
 * root), then its subfolders, then its .prj2 files, each with a last-access time and, for files, a
 * size. Setting BasePath clears and rebuilds the list. Enter or a double-click on a folder moves
 * into it, on one of the first two rows (or Backspace) moves up, and on a .prj2 file raises
 * openFileEvent. Selection changes and folder moves raise selectedFileEvent with the current
 * folder and either a project file name or an empty string. Row kinds are told apart only by image
 * index: 0 current path, 1 "..", 2 folder, 3 file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using LDProgrammer.Properties;

namespace LDProgrammer
{
    class FileListView : ListView
    {
        /// <summary>
        /// Both delegates receive the folder being shown and a bare file name with no folder part;
        /// an empty name means no project file is selected.
        /// </summary>
        public delegate void SelectedFileEvent(string dirName, string fileName);
        public delegate void OpenFileEvent(string dirName, string fileName);
        public event SelectedFileEvent selectedFileEvent;
        public event OpenFileEvent openFileEvent;
        /// <summary>
        /// Folder currently listed; it starts empty, so nothing is listed until BasePath is
        /// assigned, and the BasePath setter is the only place that changes it.
        /// </summary>
        String m_basepath = "";
        public bool redo_flag = false;
        public bool undo_flag = false;
        public List<string> list_undo = new List<string>();
        public List<string> list_redo = new List<string>();

        public FileListView()
        {
            //カラムヘッダの追加
            Columns.Add(Resources.StartForm_FileName, 120);
            Columns.Add(Resources.StartForm_DataTime, 120);
            Columns.Add(Resources.StartForm_Size, 60);
            View = View.Details;
            FullRowSelect = true;
            ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(FileListView_ItemSelectionChanged);
            this.DoubleClick += new System.EventHandler(this.DoubleClickHandler);
            this.KeyUp += new KeyEventHandler(FileListView_KeyUp);
        }

        /// <summary>
        /// Enter acts on the first selected row the same way as a double-click, but without the
        /// Archive attribute check; exceptions from either key path, such as a folder that cannot
        /// be read, end in a message box instead of reaching the caller.
        /// </summary>
        private void FileListView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {

                    ListViewItem item = null;
                    if (this.SelectedItems.Count > 0)
                    {
                        item = this.SelectedItems[0];
                    }
                    else
                    {
                        return;
                    }
                    
                    // Image 0 is the current-path row and image 1 is ".."; neither holds a child
                    // name, so both go up one level.
                    if (this.SelectedItems[0].ImageIndex == 1 || this.SelectedItems[0].ImageIndex == 0)
                    {
                        UpDirectory();
                        return;
                    }
                    string fileName = item.Text;
                    String fullPath = "";
                    // At a root the path already ends in a separator, e.g. "C:\" + "proj" gives
                    // "C:\proj", while "C:\work" needs one added to give "C:\work\proj".
                    if (Path.GetPathRoot(m_basepath) == m_basepath)
                    {
                        fullPath = m_basepath + fileName;
                    }
                    else
                    {
                        fullPath = m_basepath + "\\" + fileName;
                    }

                    // DirectoryInfo reports the attributes of whatever is at the path, file or
                    // folder, so the Directory flag decides which branch runs.
                    DirectoryInfo info = new DirectoryInfo(fullPath);
                    if ((info.Attributes & FileAttributes.Directory) != 0)
                    {
                        // The setter rebuilds the list first, so handlers of the event see the new
                        // folder already listed.
                        BasePath = fullPath;
                        selectedFileEvent(m_basepath, "");
                    }
                    else if (fileName != "" && fileName.Length > 5 && fileName.Substring(fileName.Length - 5, 5) == ".prj2")
                    {
                        // Assigning the same path again refreshes the listing before the host is
                        // told to open the file.
                        this.BasePath = m_basepath;
                        if (openFileEvent != null)
                            openFileEvent(m_basepath, fileName);
                    }
                }

                // Checked separately from Enter, so Backspace works whether or not a row is
                // selected.
                if (e.KeyCode == System.Windows.Forms.Keys.Back)
                {
                    UpDirectory();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
                
        }

        /// <summary>
        /// e.IsSelected is not checked, so a row losing the selection is reported the same way as a
        /// row gaining it.
        /// </summary>
        private void FileListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            string fileName = e.Item.Text;
            if (selectedFileEvent != null)
            {
                // Names shorter than six characters cannot hold a name plus ".prj2": "a.prj2" (6)
                // goes on to the suffix check, while "x.txt" (5) and ".." become "".
                if ((fileName != null) && ((fileName.Length) < 6))
                {
                    fileName = "";
                }
                else if (fileName != "" && fileName.Substring(fileName.Length - 5, 5) != ".prj2")
                {
                    fileName = "";
                }
                selectedFileEvent(this.m_basepath, fileName);
            }
        }

        /// <summary>
        /// Write-only; every assignment clears and repopulates the list, even with the value
        /// already set.
        /// </summary>
        public string BasePath
        {
            set
            {
                this.m_basepath = value;
                this.Items.Clear();
                this.GetCurrentDirectoryInfo(value);

            }
        }

        /// <summary>
        /// A null, empty or missing folder leaves the list empty, since the setter has already
        /// cleared it.
        /// </summary>
        private void GetCurrentDirectoryInfo(string path)
        {
            if (path != null && path != "")
            {

                DirectoryInfo info = new DirectoryInfo(path);
                if (info.Exists)
                    GetDirectories(info);
            }
        }

        private void GetDirectories(DirectoryInfo dirs)
        {
            try
            {
                ListViewItem listItem = null;
                ListViewItem.ListViewSubItem[] subItems;
                // Path.GetDirectoryName returns null for a root such as "C:\", so the two
                // navigation rows are left out there.
                string item = Path.GetDirectoryName(this.m_basepath);
                if (item != null)
                {
                    this.Items.Add(this.m_basepath, 0);
                    this.Items.Add("..", 1);
                }
                // 表示するサブディレクトリの一覧を取得する

                foreach (DirectoryInfo dir in dirs.GetDirectories())
                {
                    // フォルダ名を表示するリストビューアイテムを作る
                    listItem = new ListViewItem(dir.Name, 2);
                    // ビューアイテムにサブアイテムとしてフォルダの最終アクセス時刻を記す
                    subItems = new ListViewItem.ListViewSubItem[]
                    { new ListViewItem.ListViewSubItem(listItem, dir.LastAccessTime.ToShortDateString() + " " + dir.LastAccessTime.ToShortTimeString()),
                    new ListViewItem.ListViewSubItem(listItem, "")};
                    // 更新日時表示用
                    listItem.SubItems.AddRange(subItems);
                    // 作ったアイテムをリストビューに追加
                    this.Items.Add(listItem);
                }
                //ディレクトリ内のファイルの一覧を取得
                Regex reg2 = new Regex(@".+\.prj2");

                // The pattern is not anchored, so any name with at least one character before
                // ".prj2" anywhere in it is listed, e.g. "a.prj2.bak"; opening still needs the
                // name to end in ".prj2".
                foreach (FileInfo file in dirs.GetFiles())
                {
                    if (reg2.IsMatch(file.Name))
                    {
                        // ファイル名を表示するリストビューアイテムを作る
                        listItem = new ListViewItem(file.Name, 3);
                        // ビューアイテムにサブアイテムとしてファイルの最終アクセス時刻と、サイズを記す
                        subItems = new ListViewItem.ListViewSubItem[]
                        { new ListViewItem.ListViewSubItem(listItem, file.LastAccessTime.ToShortDateString() + " " + file.LastAccessTime.ToShortTimeString()),
                        new ListViewItem.ListViewSubItem(listItem, file.Length.ToString() + " bytes")};
                        // 更新日時表示用
                        listItem.SubItems.AddRange(subItems);
                        // 作ったアイテムをリストビューに追加
                        this.Items.Add(listItem);
                    }
                }
                AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            catch (Exception ex)
            {
                // An error partway through, such as access being denied, leaves the rows already
                // added in place.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Example: "C:\work\proj" moves to "C:\work"; at a root GetDirectoryName gives null, so
        /// nothing changes and no event is raised.
        /// </summary>
        public void UpDirectory()
        {
            string dir = Path.GetDirectoryName(this.m_basepath);
            if (dir != null)
            {
                BasePath = dir;
                selectedFileEvent(this.m_basepath, "");
            }
        }

        /// <summary>
        /// Same steps as the Enter key, except that a file must also carry the Archive attribute to
        /// be opened; this method catches no exceptions.
        /// </summary>
        private void DoubleClickHandler(object sender, System.EventArgs e)
        {
            if (this.SelectedItems.Count > 0)
            {
                if (this.SelectedItems[0].ImageIndex == 1 || this.SelectedItems[0].ImageIndex == 0)
                {
                    UpDirectory();
                    return;
                }
                ListViewItem item = this.SelectedItems[0];
                string fileName = item.Text;
                String fullPath = "";
                if (Path.GetPathRoot(m_basepath) == m_basepath)
                {
                    fullPath = m_basepath + fileName;
                }
                else
                {
                    fullPath = m_basepath + "\\" + fileName;
                }

                DirectoryInfo info = new DirectoryInfo(fullPath);
                if ((info.Attributes & FileAttributes.Directory) != 0)
                {
                    BasePath = fullPath;
                    selectedFileEvent(this.m_basepath, "");
                }
                else if ((info.Attributes & FileAttributes.Archive) != 0)
                {
                    if (fileName != "" && fileName.Length > 5 && fileName.Substring(fileName.Length - 5, 5) == ".prj2")
                    {
                        this.BasePath = m_basepath;
                        if (openFileEvent != null)
                            openFileEvent(m_basepath, fileName);
                    }
                }
            }
        }
    }
}
