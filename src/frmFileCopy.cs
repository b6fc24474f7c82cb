/*
 * Compares a folder tree of new or changed files against an original tree, lists the files that
 * are new or different, and copies the selected ones out. Load reads seven saved settings through
 * XMLControl, turns stored absolute paths into paths relative to the startup folder, and fills
 * each path combo with its value plus a "浏览..." entry. The compare button writes the three
 * exclusion filters into shared fields, and GetFiles reads them while it recurses, so they must be
 * set before the scan. The temp-save button copies the selected rows into the temp tree, and the
 * publish-save button copies them into the publish tree and back into the original tree. Global
 * hotkeys registered in Load are dispatched in WndProc, and the tray icon hides and restores the
 * window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace FileTool
{
    public partial class frmFileCopy : Form
    {
        /// <summary>
        /// Hold the modifiers of the most recent SetHotKey call; they are read only inside
        /// SetHotKey.
        /// </summary>
        private bool   key_Ctrl;
        private bool   key_Shift;
        private bool   key_Alt;
        private bool   key_Windows;
        /// <summary>
        /// Pipe lists, lower-cased and wrapped in '|' at both ends so a lookup of "|name|" matches
        /// only a whole entry; e.g. "cs|pdb" becomes "|cs|pdb|", which holds "|cs|" but not "|c|".
        /// btnksdb_Click sets them before GetFiles reads them.
        /// </summary>
        private string strbhwjj = "";
        private string strbhkzm = "";
        /// <summary>
        /// Lower-cased substrings; a file whose base name contains any non-empty entry is left out.
        /// Empty entries, from empty text or "a||b", never match.
        /// </summary>
        private string[] arrbhwjm = { "" };
        /// <summary>
        /// Last accepted text of each path combo, relative or absolute; selectlj starts the folder
        /// dialog from it and restores it when the dialog is cancelled.
        /// </summary>
        private string oldyswj = "";
        private string oldxgwj = "" ;
        private string oldbclj = "";
        private string oldfblj = "";
        /// <summary>
        /// Stays false until Load has filled and selected the combos, so the SelectedIndexChanged
        /// events raised during Load don't open the folder dialog.
        /// </summary>
        private bool running = false;

        public frmFileCopy()
        {
            InitializeComponent();
            lblxxjd.Text = "提示：窗口开启后直接回车(Alt+F)开始比对；选择记录后点击保存发布路径(Alt+S)时请确认FM是否已下拉并及时提交；";
            lblxxjd.Refresh();
            //窗口不超出屏幕
            if (this.Width > Screen.AllScreens[0].Bounds.Width)
            {
                // Clamps the window to the first screen in Screen.AllScreens; the height keeps 50
                // pixels free.
                this.Width = Screen.AllScreens[0].Bounds.Width;
            }
            if (this.Height > Screen.AllScreens[0].Bounds.Height -50)
            {
                this.Height = Screen.AllScreens[0].Bounds.Height - 50;
            } //end if

            SysMethor.AddEnterTabEvent(this);
        }

        #region 比对
        /// <summary>
        /// The three action buttons stay disabled while the scan runs; the finally block enables
        /// them again on every exit, including the early returns and exceptions.
        /// </summary>
        private void btnksdb_Click(object sender, EventArgs e)
        {
            btnksdb.Enabled  = false;
            btnbclslj.Enabled = false;
            btnbcfblj.Enabled = false;

            try
            {
                //处理不包含文件夹
                strbhwjj = "|" + txtbhwjj.Text + "|";
                // Candidate names are lower-cased too, so every filter match ignores case.
                strbhwjj = strbhwjj.ToLower();
                //处理不包含扩展名
                strbhkzm = "|" + txtbhkzm.Text + "|";
                strbhkzm = strbhkzm.ToLower();
                //处理不包含文件名
                arrbhwjm = txtbhwjm.Text.ToLower().Split('|');

                //检查路径
                if (!cmbyswj.Text.EndsWith("\\") && !cmbyswj.Text.EndsWith("/"))  cmbyswj.Text += "\\";
                // A trailing separator is added so the root text ends in a separator before it is
                // resolved, and the Replace below swaps whole root prefixes.
                if (!cmbxgwj.Text.EndsWith("\\") && !cmbxgwj.Text.EndsWith("/"))  cmbxgwj.Text += "\\";
                // The normalized text is stored so a later cancelled browse in selectlj restores
                // it.
                oldyswj = cmbyswj.Text;
                oldxgwj = cmbxgwj.Text;
                // Relative text is resolved against the startup folder.
                string strysj  = AbsolutePath(oldyswj);
                string strxgj  = AbsolutePath(oldxgwj);
                // Either missing folder ends the click before the grid is cleared, so earlier
                // results stay on screen.
                if (!Directory.Exists(strysj))
                {
                    MessageBox.Show("找不到原始文件！",  "提示",   MessageBoxButtons.OK );
                    return ;
                }
                if (!Directory.Exists(strxgj))
                {
                    MessageBox.Show("找不到新改文件！",  "提示", MessageBoxButtons.OK  );
                    return;
                }
                //全路径
                strysj  = Path.GetFullPath(strysj);
                // GetFullPath collapses ".." segments, so the paths GetFiles returns start with
                // exactly strxgj, and the Replace below turns that prefix into strysj.
                strxgj  = Path.GetFullPath(strxgj);
 
                //得到新文件修改文件列表 
                ArrayList arr = GetFiles(strxgj , true );

                // Earlier results are cleared only after the scan list has been built.
                dgvwjlb.Rows.Clear();
                //设置时间
                System.TimeSpan begin, now, useTs;
                begin = new System.TimeSpan(System.DateTime.Now.Ticks);
                //设置变量
                FileInfo newfile;
                FileInfo oldfile;
                // The loop body runs only when intZs is above zero, so the percentage division
                // never divides by zero.
                int intZs = arr.Count;
                // The IndexOf check keeps the startup path from being appended to the title a
                // second time.
                if (this.Text.IndexOf(" 当前路径") == -1) this.Text = this.Text + " 当前路径" + Application.StartupPath; 
                //获取对比文件
                for (int i = 0; i < arr.Count; i++)
                {
                    // The progress label is updated every 20 files. Remaining time is (total − i)
                    // × elapsed / (i + 1): at i = 40 of 200 after 10 s it shows 20% and 39 s left.
                    if (i % 20 == 0)
                    {
                        now = new System.TimeSpan(System.DateTime.Now.Ticks);
                        // Duration makes the difference positive, because begin is earlier than
                        // now.
                        useTs = begin.Subtract(now).Duration();
                        lblxxjd.Text = "对比进度:" + i + "/" + intZs + "(" + (i * 100 / intZs ) + "%)已过" + (int)useTs.TotalSeconds +  "秒 剩余" +  (int)((intZs - i) * useTs.TotalSeconds / (i + 1))  + "秒";
                        lblxxjd.Refresh();
                    }
                
                    // The flag starts true, so a file with no counterpart in the original tree is
                    // listed as "新增".
                    bool blnBh = true;  //是否写记录
                    string strBz = "新增";  //新增或者修改
                    //获取新文件详细信息
                    newfile = new FileInfo(arr[i].ToString());
                    // The file's counterpart path is built by swapping the new root for the
                    // original root.
                    string strOld = arr[i].ToString().Replace(strxgj, strysj); //旧文件
                    string strYRQ = "";
                    // getFileInfo returns null instead of throwing for a malformed path, and the
                    // check below treats that as a missing counterpart.
                    oldfile = getFileInfo(strOld);
                    if (oldfile != null && oldfile.Exists) //旧文件存在
                    {
                        strBz = "修改";
                        if (strOld.IndexOf( "WHstockView" )  !=-1 )
                        {
                            strBz = "修改";
                        }
                        // Type 3 gives the extension with its dot, e.g. ".dll".
                        string strFileJz = GetFileName(strOld, 3).ToLower(); //文件的后缀名
                        //特殊文件特殊处理
                        if (strOld.IndexOf("chatWin.js") != -1)
                        {
                            strBz = "修改";
                        }
                        // Equal last-write times count as unchanged without reading the contents.
                        if (oldfile.LastWriteTime == newfile.LastWriteTime) //文件修改日期一样
                        { 
                            blnBh = false;
                        }
                        else if (strFileJz == ".dll")//DLL 一般不修改修改时间
                        {
                            // For DLLs with different timestamps, only FileVersion and
                            // ProductVersion are compared; both equal counts as unchanged, and the
                            // content is not hashed.
                            System.Diagnostics.FileVersionInfo fileVersionInfo_s = System.Diagnostics.FileVersionInfo.GetVersionInfo(arr[i].ToString());
                            System.Diagnostics.FileVersionInfo fileVersionInfo_n = System.Diagnostics.FileVersionInfo.GetVersionInfo(strOld);
                            if(fileVersionInfo_s.FileVersion == fileVersionInfo_n.FileVersion
                                && fileVersionInfo_s.ProductVersion == fileVersionInfo_n.ProductVersion )
                            {
                                blnBh = false;
                            }
                            else
                            {
                                blnBh = true;
                            }
                        }
                        else //其他文件进一步判断
                        {                        
                            //比较文件MD5
                            string newFileMD5 = computeMD5andSHA1.MD5File(arr[i].ToString());
                            // Other files count as unchanged when the two MD5File results are
                            // equal strings.
                            string oldFileMD5 = computeMD5andSHA1.MD5File(strOld);  
                            if (newFileMD5 == oldFileMD5)
                            {
                                blnBh = false;
                            }
                        }
                    }
                    //写记录
                    if (blnBh)
                    {
                        // colwjmc gets the name with extension (type 4) and colwjdz the folder
                        // with its trailing separator (type 1); both save handlers rebuild the
                        // source as colwjdz + colwjmc, so that separator must stay.
                        string strWjmc = GetFileName(arr[i].ToString(), 4);
                        string strWjdz = GetFileName(arr[i].ToString(), 1);
                        // Only modified rows show the original date; added rows leave it blank.
                        if (oldfile != null && oldfile.Exists) strYRQ = oldfile.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                        // An empty row is added, then the last row is filled by column name.
                        dgvwjlb.Rows.Add();
                        dgvwjlb.Rows[dgvwjlb.Rows.Count - 1].Cells["colwjmc"].Value = strWjmc;
                        dgvwjlb.Rows[dgvwjlb.Rows.Count - 1].Cells["colxgrq"].Value = newfile.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                        dgvwjlb.Rows[dgvwjlb.Rows.Count - 1].Cells["colyrq"].Value  =  strYRQ;
                        // Size in bytes, taken from the new file.
                        dgvwjlb.Rows[dgvwjlb.Rows.Count - 1].Cells["colwjdx"].Value = newfile.Length;
                        dgvwjlb.Rows[dgvwjlb.Rows.Count - 1].Cells["colzt"].Value = strBz;
                        dgvwjlb.Rows[dgvwjlb.Rows.Count - 1].Cells["colwjdz"].Value = strWjdz;
                    }
                }

                //选择所有文件
                for (int i = 0; i < dgvwjlb.Rows.Count; i++)
                {
                    // Every result row is selected, so the save buttons act on all of them unless
                    // the user narrows the selection.
                    dgvwjlb.Rows[i].Selected = true;
                }

                lblxxjd.Text = "提示：窗口开启后直接回车(Alt+F)开始比对；选择记录后点击保存发布路径(Alt+S)时请确认FM是否已下拉并及时提交；";
                lblxxjd.Refresh();
                // The row header is sized to the digit count of the row count: 1234 rows in a 9pt
                // font give 4 × (9 − 2) + 7 = 35 pixels.
                dgvwjlb.RowHeadersWidth = dgvwjlb.Rows.Count.ToString().Length * ((int)dgvwjlb.Font.Size - 2) + 7 ;
                btnksdb.Enabled   = true;
                btnbclslj.Enabled = true;
                btnbcfblj.Enabled = true;
                // After a finished comparison, focus goes to the publish-save button.
                btnbcfblj.Focus();
            }
            finally
            {
                // Also runs after the early returns and after exceptions, so the buttons never
                // stay disabled.
                btnksdb.Enabled   = true;
                btnbclslj.Enabled = true;
                btnbcfblj.Enabled = true;
            }
        }

        /// <summary>
        ///  获取文件对象
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private FileInfo getFileInfo(string filename)
        {
            try
            {
                // The FileInfo constructor throws for malformed paths; the catch turns that into
                // null.
                return new FileInfo(filename);
            }
            catch
            {
                return null;
            }    
        }

        //查找路径下文件
        private ArrayList GetFiles(string strPath,bool blAll)
        {
            // Returns the files under strPath, plus every subfolder when blAll is set, that pass
            // the extension, name, seven-day and folder filters held in the shared fields.
            ArrayList arrList = new ArrayList();
            
            bool blnBh ;
            string[] arrPaths = new string[0]; //查找文件
            try{
                // If the folder's files can't be listed, a message is shown and the scan goes on
                // with an empty list for that level.
                arrPaths = Directory.GetFiles(strPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            //显示路径
            lblxxjd.Text = "扫描文件:" + strPath; 
            // The scan runs on the UI thread, so Refresh is needed to repaint the label at once.
            lblxxjd.Refresh(); 
            //匹配文件
            foreach (string strItem in arrPaths)
            {
                blnBh = true;
                //不含扩展名
                if (strbhkzm != "")
                {
                    // ".cs" loses its dot and is looked up as "|cs|"; a file with no extension
                    // gives "" and passes this test.
                    string strjzm = GetFileName(strItem, 3);
                    if (strjzm != "") strjzm = strjzm.Substring(1).ToLower();
                    if (strjzm != "" && strbhkzm.IndexOf("|" + strjzm + "|") != -1) blnBh = false;
                    // The base name without extension is tested against each entry; an entry
                    // "test" drops "mytest.js".
                    string strwjm = GetFileName(strItem, 2);
                    if (strwjm != "") strwjm = strwjm.ToLower();
                    for (int i = 0; i < arrbhwjm.Length; i++)
                    {
                        if (strwjm != "" && arrbhwjm[i] != "" && strwjm.IndexOf(arrbhwjm[i] ) != -1)
                        {
                            blnBh = false;
                            break;
                        }
                    }
                } //end 不含扩展名
                //是否比对最近7天的文件
                if (blnBh && chkqit.Checked)
                {
                    // When chkqit is checked, files last written more than seven days before now
                    // are dropped.
                    FileInfo oldfile = new FileInfo(strItem);
                    if (oldfile.LastWriteTime < DateTime.Now.AddDays(-7))
                    {
                        blnBh = false;
                    }
                }

                if (blnBh)
                {
                    arrList.Add(strItem);
                }
            }

            //查找文件夹
            if (blAll)
            {
                // Each subfolder's last segment is looked up in strbhwjj: "...\bin\Debug" gives
                // "debug", which matches "|debug|" in the default list, so that subtree is
                // skipped.
                arrPaths = Directory.GetDirectories(strPath);
                foreach (string strItem in arrPaths)
                {
                    blnBh = true;
                    //不含文件夹
                    if (strbhwjj != "")
                    {
                        string strjzm = GetFileName(strItem, 4).ToLower();
                        if (strjzm != "" && strbhwjj.IndexOf("|" + strjzm + "|") != -1) blnBh = false;
                    } //end 不含文件夹

                    if (blnBh)
                    {
                        // Subtree results are added after this folder's own files, so the list
                        // holds each folder's files first, then its subfolders depth-first.
                        arrList.AddRange(GetFiles(strItem, blAll));
                    }
                }
            }
            return arrList;
        }
        #endregion 比对

        #region 按钮事件
        /// <summary>
        /// Copies each selected row's file into the matching folder under the temp path.
        /// </summary>
        private void btnbclslj_Click(object sender, EventArgs e)
        {
            btnbclslj.Enabled = false;
            try
            {
                //检查路径
                if (!cmblslj.Text.EndsWith("\\") && !cmblslj.Text.EndsWith("/")) cmblslj.Text += "\\";
                if (!cmbxgwj.Text.EndsWith("\\") && !cmbxgwj.Text.EndsWith("/")) cmbxgwj.Text += "\\";
                oldbclj = cmblslj.Text;
                oldxgwj = cmbxgwj.Text;
                string strbcjl = AbsolutePath(oldbclj);
                string strxgj = AbsolutePath(oldxgwj);
                // A missing new tree stops the copy, while a missing temp path only warns; the
                // folders are created below.
                if (!Directory.Exists(strxgj))
                {
                    MessageBox.Show("找不到新改文件！", "提示", MessageBoxButtons.OK);
                    return;
                }
                if (!Directory.Exists(strbcjl))
                {
                    MessageBox.Show("找不到保存发布路径！", "提示", MessageBoxButtons.OK);
                }

                //全路径
                strbcjl = Path.GetFullPath(strbcjl);
                strxgj = Path.GetFullPath(strxgj);

                //处理自动删除所有文件否则出现文件重复
                if (strbcjl.IndexOf("自动") != -1)
                {
                    // When the full temp path contains "自动", the whole folder is deleted so it
                    // holds only this run's files; after a one-second pause it is created again if
                    // it doesn't exist.
                    if (Directory.Exists(strbcjl))
                    {
                        Directory.Delete(strbcjl, true);
                    }
                    System.Threading.Thread.Sleep(1000);
                    if (!Directory.Exists(strbcjl))
                    {
                        Directory.CreateDirectory(strbcjl);
                    }
                }

                //多选一个文件的问题
                if (dgvwjlb.SelectedRows.Count == 0)
                {
                    // If the user selected cells instead of whole rows, SelectedRows is empty, so
                    // each selected cell's row is selected; intRow skips further cells in the same
                    // row.
                    int intRow = -1;
                    foreach (DataGridViewCell dgvCell in dgvwjlb.SelectedCells)
                    {
                        if (dgvCell.RowIndex != intRow)
                        {
                            intRow = dgvCell.RowIndex;
                            dgvCell.OwningRow.Selected = true;
                        }
                    }
                }

                int intci = 0 ;
                //已选择文件
                foreach (DataGridViewRow dgvRow in dgvwjlb.SelectedRows)
                {
                    string strWjmc   = dgvRow.Cells["colwjmc"].Value.ToString();
                    string strWjdz    = dgvRow.Cells["colwjdz"].Value.ToString();
                    // The destination folder is the row's folder with the new root swapped for the
                    // temp root.
                    string strCpz     = strWjdz.Replace(strxgj, strbcjl);
                    string strCpmlwj =  strCpz + strWjmc;

                    // An existing destination is deleted first, because File.Copy without
                    // overwrite throws when the target exists.
                    if (File.Exists(strCpmlwj))
                    {
                        File.Delete(strCpmlwj);
                    }

              
                    //目录不存在则自动创建
                    if (!Directory.Exists(strCpz))
                    {
                        Directory.CreateDirectory(strCpz);
                    }
                    //复制文件
                    File.Copy(strWjdz + strWjmc, strCpmlwj);
                    // Each row is marked "成功" as soon as its copy is done; an exception partway
                    // leaves the earlier rows marked and skips the total message.
                    dgvRow.Cells["colzt"].Value = "成功";
                    intci++;
                } //end enchh 已选择文件
                btnbclslj.Enabled = true;
                MessageBox.Show("保存临时路径成功 共 " + intci + " 项！");
            }
            finally
            {
                btnbclslj.Enabled = true;
            }
        }

        /// <summary>
        /// Copies each selected row's file into the publish tree and also over its counterpart in
        /// the original tree, so the next comparison finds them unchanged through equal MD5.
        /// </summary>
        private void btnbcfblj_Click(object sender, EventArgs e)
        {
            btnbcfblj.Enabled = false;
            try
            {
                //检查路径
                if(!cmbfblj.Text.EndsWith("\\") && !cmbfblj.Text.EndsWith("/"))  cmbfblj.Text += "\\";
                if (!cmbyswj.Text.EndsWith("\\") && !cmbyswj.Text.EndsWith("/")) cmbyswj.Text += "\\";
                if (!cmbxgwj.Text.EndsWith("\\") && !cmbxgwj.Text.EndsWith("/")) cmbxgwj.Text += "\\";
                oldfblj = cmbfblj.Text;
                oldyswj = cmbyswj.Text;
                oldxgwj = cmbxgwj.Text;
                string strfblj = AbsolutePath(oldfblj);
                string strysj  = AbsolutePath(oldyswj);
                string strxgwj = AbsolutePath(oldxgwj);
                if (!Directory.Exists(strxgwj))
                {
                    MessageBox.Show("找不到新改文件！", "提示", MessageBoxButtons.OK);
                    return;
                }
                // A missing publish or original folder only warns; the missing folders are created
                // in the loop.
                if (!Directory.Exists(strfblj))
                {
                    MessageBox.Show("找不到保存发布路径！", "提示", MessageBoxButtons.OK);
                }
                if (!Directory.Exists(strysj))
                {
                    MessageBox.Show("找不到原始文件！", "提示", MessageBoxButtons.OK);
                }
  
                //多选一个文件的问题
                if (dgvwjlb.SelectedRows.Count == 0)
                {
                    int intRow = -1;
                    foreach (DataGridViewCell dgvCell in dgvwjlb.SelectedCells)
                    {
                        if (dgvCell.RowIndex != intRow)
                        {
                            intRow = dgvCell.RowIndex;
                            dgvCell.OwningRow.Selected = true;
                        }
                    }
                }

                // Asks for confirmation only when the grid has more than one row but just one is
                // selected; Cancel ends the click.
                if (dgvwjlb.Rows.Count > 1 && dgvwjlb.SelectedRows.Count == 1)
                {
                    if(MessageBox.Show("是否发布所选择一个文件？", "确认",  MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                //全路径
                strfblj = Path.GetFullPath(strfblj);
                strysj  = Path.GetFullPath(strysj);
                strxgwj = Path.GetFullPath(strxgwj);

                int intci = 0;
                //已选择文件
                foreach (DataGridViewRow dgvRow in dgvwjlb.SelectedRows)
                {
                    string strWjmc   = dgvRow.Cells["colwjmc"].Value.ToString();
                    string strWjdz   = dgvRow.Cells["colwjdz"].Value.ToString();
                    string strCpz    = strWjdz.Replace(strxgwj, strfblj);
                    string strCplj   = strCpz + strWjmc;
                    // The counterpart path in the original tree, built the same way as the publish
                    // path.
                    string strYuanz  = strWjdz.Replace(strxgwj, strysj );
                    string strYuanlj = strYuanz + strWjmc;

                    //目录不存在则自动创建
                    if (!Directory.Exists(strCpz))
                    {
                        Directory.CreateDirectory(strCpz);
                    }
                    // Missing folders are created in both target trees before copying.
                    if (!Directory.Exists(strYuanz))
                    {
                        Directory.CreateDirectory(strYuanz);
                    }
                    //复制文件
                    File.Copy(strWjdz + strWjmc, strCplj,true );
                    // Both copies overwrite existing files.
                    File.Copy(strWjdz + strWjmc, strYuanlj, true);
                    dgvRow.Cells["colzt"].Value = "成功";
                    intci++;
                } //end enchh 已选择文件
                btnbcfblj.Enabled = true;
                MessageBox.Show("保存发布路径成功 共 " + intci + " 项！");
            }
            finally
            {
                btnbcfblj.Enabled = true;
            }
        }
        #endregion 按钮事件

        #region 辅助函数
        /// <summary>
        /// Creates the settings store when HasXML reports none, then loads the seven values by the
        /// same keys btnbcpz_Click writes.
        /// </summary>
        private void frmFileCopy_Load(object sender, EventArgs e)
        {
            //处理XML
            if (!XMLControl.HasXML() ) XMLControl.CreateXML();
            cmbyswj.Text = XMLControl.LoadXML("原始文件");
            cmbxgwj.Text = XMLControl.LoadXML("新改文件");
            cmblslj.Text = XMLControl.LoadXML("保存路径");
            cmbfblj.Text = XMLControl.LoadXML("发布路径");
            txtbhwjj.Text = XMLControl.LoadXML("不含文件夹");
            txtbhkzm.Text = XMLControl.LoadXML("不含扩展名");
            txtbhwjm.Text = XMLControl.LoadXML("不含文件名");
            //转化绝对路径为相对路径
            if (cmbyswj.Text.IndexOf( ":" ) != -1 )
            {
                // Paths containing ':' are made relative to the startup folder; RelativePath keeps
                // the input for another drive and returns "" if it can't parse it.
                cmbyswj.Text = RelativePath(cmbyswj.Text, Application.StartupPath + "\\");
            }
            // The old* fields take the converted text, so a cancelled browse restores the relative
            // form.
            oldyswj = cmbyswj.Text;
            if (cmbxgwj.Text.IndexOf(":") != -1)
            {
                cmbxgwj.Text = RelativePath(cmbxgwj.Text, Application.StartupPath + "\\");
            }
            oldxgwj = cmbxgwj.Text;
            if (cmblslj.Text.IndexOf(":") != -1)
            {
                cmblslj.Text = RelativePath(cmblslj.Text, Application.StartupPath + "\\");
            }
            oldbclj = cmblslj.Text;
            if (cmbfblj.Text.IndexOf(":") != -1)
            {
                cmbfblj.Text = RelativePath(cmbfblj.Text, Application.StartupPath + "\\");
            }
            oldfblj = cmbfblj.Text;


            //添加下拉菜单
            if (!HasComboBoxItem(cmbyswj , cmbyswj.Text)) cmbyswj.Items.Add(cmbyswj.Text );
            // Each combo starts empty, so the loaded text becomes item 0 (even when empty, since
            // HasComboBoxItem is false for "") and "浏览..." becomes the last item; selecting index
            // 0 reaches selectlj while running is still false, so no dialog opens.
            if (!HasComboBoxItem(cmbxgwj, cmbxgwj.Text)) cmbxgwj.Items.Add(cmbxgwj.Text);
            if (!HasComboBoxItem(cmblslj, cmblslj.Text)) cmblslj.Items.Add(cmblslj.Text);
            if (!HasComboBoxItem(cmbfblj, cmbfblj.Text)) cmbfblj.Items.Add(cmbfblj.Text);
            cmbyswj.Items.Add("浏览...");
            cmbxgwj.Items.Add("浏览...");
            cmblslj.Items.Add("浏览...");
            cmbfblj.Items.Add("浏览...");
            cmbyswj.SelectedIndex = 0;
            cmbxgwj.SelectedIndex = 0;
            cmblslj.SelectedIndex = 0;
            cmbfblj.SelectedIndex = 0;
            this.Text = this.Text + " 当前路径" + Application.StartupPath;
            //热键事件
            SetHotKey(false, false, true, false, Keys.A, 100); //最小化
            // Together with the line above: Alt+A (id 100) toggles between tray and window, and
            // Ctrl+Alt+A (id 200) takes a screenshot; WndProc dispatches on these ids and
            // FormClosed unregisters them.
            SetHotKey(true, false, true, false, Keys.A, 200);
            notifyIcon1.Text = "云易云文件比对器(Alt+A切换)"; 
            // Set last, so only user selections after Load reach the dialog in selectlj.
            running = true;
            btnksdb.Focus();
        }



        private void cmbyswj_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectlj(cmbyswj, ref oldyswj);
        }
        /// <summary>
        /// 选择路径统一方法
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="old"></param>
        private void selectlj(ComboBox cmb,ref string old)
        {
            // Only the "浏览..." item opens the dialog; any other item simply becomes the text. A
            // relative old path is prefixed with the startup folder as the starting point. OK
            // stores the chosen folder relative, with a trailing separator, adding it at the top
            // if new; Cancel puts back the old path in its absolute form. Either way, old takes
            // the resulting text.
            if (!running) return;
            if (cmb.Text == "浏览...")
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                string strYswj = old;
                if (strYswj.IndexOf(":") == -1)
                {
                    strYswj = Application.StartupPath + "\\" + strYswj;
                }
                dlg.SelectedPath = strYswj ;
                cmb.Text = "";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    string strpath = dlg.SelectedPath + "\\";
                    //处理相对路径
                    strpath = RelativePath(strpath, Application.StartupPath + "\\");
                    if (!HasComboBoxItem(cmb, strpath))
                    {
                         cmb.Items.Insert(0, strpath);
                    }
                    cmb.Text = strpath;
                }
                else
                {
                    cmb.Text = strYswj;
                }
                dlg.Dispose();
                //更新文件夹路径
                old = cmb.Text;
            }
        }

        private void cmbxgwj_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectlj(cmbxgwj, ref  oldxgwj);
        }

        private void cmbfblj_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectlj(cmbfblj, ref oldfblj);
        }

        private void cmblslj_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectlj(cmblslj, ref oldbclj);
        }
        //判断下拉菜单是否已有路径
        private bool HasComboBoxItem(ComboBox cmbObj, string strText)
        {
            // True when an item equals a non-empty strText; with "*", true when any item is
            // non-empty. Empty text always gives false.
            bool isHas = false;
            for (int i = 0; i < cmbObj.Items.Count; i++)
            {
                if (cmbObj.Items[i].ToString() == strText && !string.IsNullOrEmpty(strText))
                {
                    isHas = true;
                    break;
                }
                else if (!string.IsNullOrEmpty(cmbObj.Items[i].ToString()) && strText == "*")
                {
                    isHas = true;
                    break;
                }
            }
            return isHas;
        }

        //获取路径编号1，获取文件名编号2，获取扩展名编号3，获取带扩展名文件名编号4
        private string GetFileName(String strText, int iType)
        {
            // intD is the last '\' or '/', and intZ the last dot, dropped when it lies before
            // intD. For "C:\a.b\file.txt", intD = 6 and intZ = 11, so type 1 gives "C:\a.b\", type
            // 2 "file", type 3 ".txt" and type 4 "file.txt"; for "C:\a.b\README" the dot is
            // dropped and type 3 gives "". Null or empty input gives "".
            string strReturn = "";
            if (!string.IsNullOrEmpty(strText))
            {
                int intD = Math.Max(strText.LastIndexOf(@"\"), strText.LastIndexOf("/"));
                int intZ = strText.LastIndexOf(@".");
                if (intZ < intD) intZ = -1;
                if (iType == 1)
                {
                    if (intD != -1)
                    {
                        strReturn = strText.Substring(0, intD + 1);
                    }
                }
                else if (iType == 2)
                {
                    if (intZ == -1) intZ = strText.Length;
                    if (intZ - intD - 1 > 0)
                    {
                        strReturn = strText.Substring(intD + 1, intZ - intD - 1);
                    } 
                }
                else if (iType == 3)
                {
                    if (intZ != -1)
                    {
                        strReturn = strText.Substring(intZ, strText.Length - intZ);
                    }
                }
                else if (iType == 4)
                {
                    if (intD != -1)
                    {
                        strReturn = strText.Substring(intD + 1, strText.Length - intD - 1 );
                    }
                    else
                    {
                        // With no separator, intD + 1 is 0, so the whole string is returned.
                        strReturn = strText.Substring(intD + 1, strText.Length);
                    }
                }
            }
            return strReturn;
        }
        #endregion 辅助函数

        #region 表格事件
        //显示表格行号
        private void dgvwjlb_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number in the row header, vertically centred by shifting 7
            // pixels up from mid-height, and uses the grid font when the row style has none.
            using (SolidBrush b = new SolidBrush(this.dgvwjlb.RowHeadersDefaultCellStyle.ForeColor))
            {
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? dgvwjlb.Font, b, e.RowBounds.Location.X + 2, e.RowBounds.Location.Y + e.RowBounds.Height / 2 - 7); 
            }
        }
        #endregion 表格事件

        #region 窗口事件
        private void frmFileCopy_FormClosed(object sender, FormClosedEventArgs e)
        {
            // These ids match the two registered in Load.
            WinHotKey.UnregisterHotKey(this.Handle, 100);
            WinHotKey.UnregisterHotKey(this.Handle, 200);
        }

        //打开输出文件路径
        private void btndkwjj2_Click(object sender, EventArgs e)
        {
            // Relative text is resolved against the startup folder and collapsed by GetFullPath
            // before Explorer opens it.
            string lj = AbsolutePath(cmbfblj.Text);
            System.Diagnostics.Process.Start("explorer.exe", Path.GetFullPath(lj));
        }

        private void btndkwjj3_Click(object sender, EventArgs e)
        {
            string lj = AbsolutePath(cmblslj.Text);
            System.Diagnostics.Process.Start("explorer.exe", Path.GetFullPath(lj));
        }

        private void btnkcxzwjj_Click(object sender, EventArgs e)
        {
            if (dgvwjlb.CurrentCell != null)
            {
                // Opens Explorer on the folder stored in colwjdz of the row holding the current
                // cell.
                string lj = dgvwjlb.Rows[dgvwjlb.CurrentCell.RowIndex].Cells["colwjdz"].Value.ToString() ;
                System.Diagnostics.Process.Start("explorer.exe", lj);
            }
        }

        private void btndkwjj1_Click(object sender, EventArgs e)
        {
            string lj = AbsolutePath(cmbyswj.Text);
            System.Diagnostics.Process.Start("explorer.exe", Path.GetFullPath(lj));
        }

        private void btnbcpz_Click(object sender, EventArgs e)
        {
            // Each value is saved exactly as shown, so relative paths stay relative in the
            // settings.
            XMLControl.UpdateXML("原始文件", cmbyswj.Text);
            XMLControl.UpdateXML("新改文件", cmbxgwj.Text);
            XMLControl.UpdateXML("保存路径", cmblslj.Text);
            XMLControl.UpdateXML("发布路径", cmbfblj.Text);
            XMLControl.UpdateXML("不含文件夹", txtbhwjj.Text);
            XMLControl.UpdateXML("不含扩展名", txtbhkzm.Text);
            XMLControl.UpdateXML("不含文件名", txtbhwjm.Text);
        }

        /// <summary>
        /// 将绝对地址转为相对地址
        /// </summary>
        /// <param name="absolutePath">绝对路径</param>
        /// <param name="relativeTo">相对路径</param>
        /// <returns>相对路径</returns>
        private string RelativePath(string absolutePath, string relativeTo)
        {
            try
            {
                // MakeRelativeUri returns '/' separators: "C:\work\new\" against "C:\tool\" gives
                // "../work/new/", and AbsolutePath later turns them back into '\'.
                Uri pathUri = new Uri(absolutePath);
                Uri folderUri = new Uri(relativeTo);
                Uri relativeUri = folderUri.MakeRelativeUri(pathUri);
                // Another drive gives no relative form; spaces and other characters come back escaped.
                if (relativeUri.IsAbsoluteUri) return absolutePath;
                return Uri.UnescapeDataString(relativeUri.ToString());
            }
            catch
            {
                // Any parse failure returns "".
                return "";
            }
        }

        /// <summary>
        /// 相对路径转为程序目录下的路径；以\开头或带盘符的路径不变
        /// </summary>
        private string AbsolutePath(string path)
        {
            // Text with no leading '\' and no ':' is joined to the startup folder with '/' turned
            // into '\': "../work/new/" becomes StartupPath + "\..\work\new\", which callers then
            // collapse with GetFullPath.
            if (!path.StartsWith("\\") && path.IndexOf(":") == -1)
            {
                path = Application.StartupPath + "\\" + path.Replace("/", "\\");
            }
            return path;
        }
        #endregion 窗口事件

        private void btndkwjjxgwj_Click(object sender, EventArgs e)
        {
            string lj = AbsolutePath(cmbxgwj.Text);
            System.Diagnostics.Process.Start("explorer.exe", Path.GetFullPath(lj));
        }

        /// <summary>
        /// 截图按钮
        /// </summary>
        private void btnjp_Click(object sender, EventArgs e)
        {
            // Same capture that the Ctrl+Alt+A hotkey triggers.
            JieTu();
        }

        #region 热键
        public void SetHotKey(bool bCtrl, bool bShift, bool bAlt, bool bWindows, Keys nowKey, int keyId)
        {
            try
            {
                // The flags are stored and ORed into one WinHotKey.KeyModifiers value that is
                // registered under keyId; any exception while registering shows an error message.
                key_Ctrl    = bCtrl;
                key_Shift   = bShift;
                key_Alt     = bAlt;
                key_Windows = bWindows;
                WinHotKey.KeyModifiers keys = WinHotKey.KeyModifiers.None;
                if (key_Ctrl)    keys |= WinHotKey.KeyModifiers.Control;
                if (key_Shift)   keys |= WinHotKey.KeyModifiers.Shift;
                if (key_Alt)     keys |= WinHotKey.KeyModifiers.Alt;
                if (key_Windows) keys |= WinHotKey.KeyModifiers.Windows;
                WinHotKey.RegisterHotKey(this.Handle, keyId, keys, nowKey);
            }
            catch
            {
                MessageBox.Show("快捷键设置错误！", "错误");
            }
        }
        #endregion 热键

        #region 处理热键消息的事件
        protected override void WndProc(ref Message m)
        {
            // WM_QUERYENDSESSION is answered with 1 without base handling, which tells Windows the
            // program agrees to end the session. For WM_HOTKEY, WParam carries the registered id.
            // All other messages go to the base form.
            const int WM_QUERYENDSESSION = 0x0011;
            const int WM_HOTKEY = 0x0312;
            if (m.Msg == WM_QUERYENDSESSION)
            {
                m.Result = (IntPtr)1;
            }
            else if (m.Msg == WM_HOTKEY)
            {
                if (100 == (int)m.WParam) //最小化
                {
                    // When the window is shown and not minimized, it is minimized into the tray;
                    // otherwise it is shown maximized. Restoring from the tray menu uses Normal
                    // instead.
                    if (Visible && WindowState != FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Minimized;
                        this.Hide();
                        notifyIcon1.Visible = true;
                    }
                    else
                    {
                        this.Show();
                        WindowState = FormWindowState.Maximized;
                        notifyIcon1.Visible = false;
                    }
                }
                else if (200 == (int)m.WParam) //截屏
                {
                    JieTu();
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        #region 截图处理
        private void JieTu()
        {
            // Copies the primary screen into a bitmap and shows it as the background of a new
            // ScreenShot form.
            ScreenShot frm = new ScreenShot();
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap screen = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(screen)) g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            frm.BackgroundImage = screen;
            frm.Show();
        }
        #endregion

        #region 托盘服务
        //双击显示窗体
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click reuses the "显示" menu handler.
            tsmixs_Click(null, null);
        }
        //最小化托管
        private void frmFileCopy_Resize(object sender, EventArgs e)
        {
            // Every minimize, from the title bar or the hotkey, hides the window and shows the
            // tray icon.
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyIcon1.Visible = true;
            }
        }

        //托管系列菜单
        private void tsmixs_Click(object sender, EventArgs e)
        {
            this.Show();
            // Restores the Normal window state and hides the tray icon again.
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
        }
        //退出程序
        private void tsmitc_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        
        #endregion
        
    }
}
