/*
 * A Windows Forms text-file reader that loads a chosen file into a multi-line text box on a worker
 * thread, splits large files into numbered chunk files on another worker thread, keeps a list of
 * books, and saves the text box colors, font and that list to a settings file. UI handlers and
 * worker threads share two static flags on TxtIo. IoState is set before a load thread starts and
 * cleared to stop it, and SplitState does the same for the split thread. Worker threads change
 * controls only through the SetForm wrapper. Both workers read their file paths from dialog
 * properties, so a path must be stored there before the thread starts. The encoding chosen in the
 * combo box is stored in TxtIo.FileEncodeing, and both workers read it when they open their
 * streams.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ThreadDelegate;

namespace TxtRead
{
    /// <summary>
    /// Main window. It holds all reading, splitting and style handlers, plus the designer-built
    /// controls they act on.
    /// </summary>
    public class F_Main : Form
    {
        #region 定义
        /// <summary>
        /// Wraps this form so worker threads can enable controls and set text. It is created in the
        /// constructor, and worker threads start only from click handlers, so it exists before any
        /// worker runs.
        /// </summary>
        ThreadSetForms SetForm;//设置窗体线程安全
        /// <summary>
        /// The most recent load thread, or null before the first load. The list double-click
        /// handler joins it before starting another load; split threads are not tracked here.
        /// </summary>
        Thread _OpenTxt;//读取txt的线程
        #endregion

        #region 核心操作

        #region F_Main
        public F_Main()
        {
            InitializeComponent();
            // Built after InitializeComponent so the wrapper is bound to a form whose controls
            // already exist.
            SetForm = new ThreadSetForms(this);//设置跨线程窗体操作
        }
        #endregion
        #region g_OpenBook_Click
        /// <summary>
        /// 打开txt文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_OpenBook_Click(object sender, EventArgs e)
        {
            // OpenTxt reads the path from g_OpenFile.FileName after the dialog closes. The book is
            // added to the list as soon as the thread starts, whether or not the load later
            // succeeds.
            if ( g_OpenFile.ShowDialog() == DialogResult.OK)
            {
                //启动线程打开文件
                RunOpenTxtThread();
                //添加到本次阅读书刊
                g_BookList.Items.Add(TxtIo.GetFileName(g_OpenFile.FileName)).SubItems.Add(g_OpenFile.FileName);
            }
        }
        #endregion

        #region RunOpenTxtThread
        /// <summary>
        /// 启动线程读取txt文件状态
        /// </summary>
        /// <returns></returns>
        private void RunOpenTxtThread()
        {
            try
            {
                // Set before Start so the read loop sees true on its first check; a previous
                // load's finally block leaves the flag false.
                TxtIo.IoState = true;
                //实例化线程打开文件
                _OpenTxt = new Thread(new ThreadStart(OpenTxt));
                // Start returns at once, so the click handler does not wait for the file to load.
                _OpenTxt.Start();
              
            }
            catch (Exception err)
            {
                // This catch covers only creating and starting the thread. Read errors are
                // reported inside OpenTxt itself.
                GalviZa.MsgBox.ShowErrorMessageBox(err.Message);
               
            }
        }
        #endregion

        #region OpenTxt
        /// <summary>
        /// 线程方式打开文件
        /// </summary>
        private void OpenTxt()
        {
            // Starts as null so the finally block can tell whether the file was ever opened.
            StreamReader _Reader = null;
            try
            {
                // Opening by button is blocked while loading. The list double-click path instead
                // clears the flag, waits for this thread to end, and starts a new thread.
                SetForm.SetControlEnable(false, g_OpenBook);
                //打开文件
                _Reader = new StreamReader(g_OpenFile.FileName, TxtIo.FileEncodeing);
                //实例化字符串构建器
                StringBuilder _sb = new StringBuilder(50000);
                int _num = 0;
                bool _Isset = true;
                //提示用户
                SetForm.SetToolStripStatusLabelText("正在加载文件..你可正常阅读无须等待..", "g_StatuText", g_Statu);
                // Peek returns -1 at end of stream. Clearing IoState from the stop button, a
                // double-click or form closing ends the loop early, and the lines read so far are
                // still shown below.
                while (_Reader.Peek() >= 0 && TxtIo.IoState)
                {
                    //读取行
                    _sb.Append(_Reader.ReadLine() + "\r\n");
                    //统计行
                    _num++;
                    //显示行
                    if (_num % 500 == 0)
                    {
                        SetForm.SetToolStripStatusLabelText("正在加载文件..已加载" + _num + "行，你可正常阅读无须等待..", "g_StatuText", g_Statu);
                    }
                    //打开大容量文本休眠一下暂停一下
                    if (_num % 4000 == 0)
                    {
                        if (_Isset == true)
                        {
                            _Isset = false;
                            //给窗体赋值
                            SetForm.SetControlText(_sb.ToString(), g_Txt);
                        }
                        //暂停线程
                        Thread.Sleep(800);
                    }

                }
                //关闭文件
                _Reader.Close();
                //给窗体赋值
                SetForm.SetControlText(_sb.ToString(), g_Txt);
                // Sent after the full text has been assigned, so the message matches what the box
                // shows.
                SetForm.SetToolStripStatusLabelText("文件加载完成！", "g_StatuText", g_Statu);
            }
            catch (Exception err)
            {
                // Reached when the file cannot be opened or read; whatever text the box already
                // had stays as it was.
                SetForm.SetToolStripStatusLabelText("文件加载出错！" , "g_StatuText", g_Statu);
                GalviZa.MsgBox.ShowErrorMessageBox("文件加载出错！"+err.Message);
            }
            finally
            {
                //出错时也关闭文件
                if (_Reader != null)
                {
                    // On the normal path the reader was already closed; closing a StreamReader
                    // again has no further effect.
                    _Reader.Close();
                }
                // Re-enables the open button on success and on failure alike.
                SetForm.SetControlEnable(true, g_OpenBook);
                // Clearing the flag here turns the stop button into a no-op. A double-click
                // starts a new load only after this thread has ended.
                TxtIo.IoState = false;
            }
        }
        #endregion

        #region F_Main_Load
        /// <summary>
        /// 初始化编码和设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Main_Load(object sender, EventArgs e)
        {
            //初始化编码
            g_FileCode.SelectedIndex = 0;
            //初始化设置
            try
            {
                // The settings object is read from the path in TxtIo.CustomFile. A failed read or
                // a failed cast throws, and the empty catch below keeps the designer defaults.
                GalviZa.FormatFileIo myformatfile = new GalviZa.FormatFileIo();
                CustomSetType _customset = (CustomSetType)myformatfile.ReadAppFormatFile(TxtIo.CustomFile);
                // A null result leaves the designer colors, font and an empty book list.
                if (_customset != null)
                {
                    g_Txt.BackColor = _customset.CustomBackColor;
                    g_Txt.ForeColor = _customset.CustomForeColor;
                    g_Txt.Font = _customset.CustomFont;
                    if (_customset.BookListItems != null)
                    {
                        // Restores the book list saved by F_Main_FormClosing, including the path
                        // column that double-click reads.
                        g_BookList.Items.AddRange(_customset.BookListItems);
                    }
                }
            }
            catch { }
            //调整窗口大小
            SetSize();
        }
        #endregion

        #region g_FileCode_SelectedIndexChanged
        /// <summary>
        ///判断选择了什么编码并设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_FileCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedIndex to 0 in F_Main_Load also runs this handler, so the first
                // item becomes the startup encoding. An unknown name makes GetEncoding throw, and
                // the previous encoding is kept. A load or split already running keeps the
                // encoding it opened with.
                TxtIo.FileEncodeing = Encoding.GetEncoding(g_FileCode.Text);
            }
            catch (Exception err)
            {
                GalviZa.MsgBox.ShowErrorMessageBox(err.Message);
            }
        }
        #endregion

        #region g_Stop_Click
        /// <summary>
        /// 停止打开txt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_Stop_Click(object sender, EventArgs e)
        {
            // Acts only while a load is running; otherwise the click changes nothing, not even the
            // status text.
            if (TxtIo.IoState == true)
            {
                TxtIo.IoState = false;
                //提示用户
                SetForm.SetToolStripStatusLabelText("正在停止..", "g_StatuText", g_Statu);
            }
        }
        #endregion

        #region g_AddList_Click
        /// <summary>
        /// 添加到书刊列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_AddList_Click(object sender, EventArgs e)
        {
            if (g_SelFile.ShowDialog() == DialogResult.OK)
            {
                // One item per selected file, with the display name in column 0 and the full path
                // in column 1, where the double-click handler looks for it.
                ListViewItem[] _item = new ListViewItem[g_SelFile.FileNames.Length];
                for (int i = 0; i < g_SelFile.FileNames.Length; i++)
                {
                    _item[i] = new ListViewItem(new string[] { TxtIo.GetFileName(g_SelFile.FileNames[i]), g_SelFile.FileNames[i] });
                }
                //添加到列表
                g_BookList.Items.AddRange(_item);
            }
        }
        #endregion

        #region g_Clear_Click
        /// <summary>
        /// 清空列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_Clear_Click(object sender, EventArgs e)
        {
            // Removes the first item until none remain; an empty list skips the loop.
            while (g_BookList.Items.Count > 0)
            {
                g_BookList.Items.RemoveAt(0);
            }
        }
        #endregion

        #region g_BookList_DoubleClick
        /// <summary>
        /// 双击打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_BookList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Tells any running load loop to stop at its next check.
                TxtIo.IoState = false;
                // Waits until the running load thread has ended, pumping the messages its Invoke
                // calls need, before another load thread starts on the same text box.
                while (_OpenTxt != null && !_OpenTxt.Join(10)) Application.DoEvents();
                // With no row selected, SelectedItems[0] throws, and the catch shows the message.
                // The path is put into g_OpenFile.FileName because OpenTxt reads it from there.
                // Unlike the open button, this path does not add the book to the list again.
                g_OpenFile.FileName = g_BookList.SelectedItems[0].SubItems[1].Text;
                RunOpenTxtThread();
            }
            catch (Exception err)
            {
                GalviZa.MsgBox.ShowErrorMessageBox(err.Message);
            }
        }
        #endregion

        #region F_Main_SizeChanged
        /// <summary>
        /// 调整窗体时触发调整大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Main_SizeChanged(object sender, EventArgs e)
        {
            // SetSize keeps the text box on the left and puts the control panel and book list in a
            // right-hand column. With the designer's 830x469 client area, the text box is 651 wide
            // (830-179) and 447 high (469-22). The list is 193 high (469-244-22-10), and both
            // right-hand controls start at x = 651.
            SetSize();
        }
        #endregion

        #region SetSize
        /// <summary>
        /// 调整控件大小
        /// </summary>
        private void SetSize()
        {
            //设置书刊列表高度
            g_BookList.Height = this.ClientSize.Height - g_Control.Height-g_Statu.Height-10 ;          
            //设置文本框宽度
            g_Txt.Width = this.ClientSize.Width - g_Control.Width;
            //设置文本框高度
            g_Txt.Height = this.ClientSize.Height - g_Statu.Height;
            //调整书刊列表的位置
            g_BookList.Left = g_Txt.Width;
            //调整控制区域的位置
            g_Control.Left = g_Txt.Width;
            
        }
        #endregion

        #region F_Main_FormClosing
        /// <summary>
        /// 窗体关闭时保存设置并停止线程
        /// </summary>
        private void F_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //保存设置
                CustomSetType _customset = new CustomSetType();
                // Captures the current text box style so F_Main_Load can restore it on the next
                // start.
                _customset.CustomBackColor = g_Txt.BackColor;
                _customset.CustomForeColor = g_Txt.ForeColor;
                _customset.CustomFont = g_Txt.Font;
                //写入本次书刊列表
                if (g_BookList.Items.Count > 0)
                {
                    // The array is filled only when the list has items; otherwise BookListItems
                    // keeps its default, and F_Main_Load skips the AddRange.
                    _customset.BookListItems = new ListViewItem[g_BookList.Items.Count];
                    for (int i = 0; i < g_BookList.Items.Count; i++)
                    {
                        _customset.BookListItems[i] = g_BookList.Items[i];
                    }
                }
                //保存设置文件
                GalviZa.FormatFileIo myformatfileio = new GalviZa.FormatFileIo();
                //写自定义
                myformatfileio.WriteAppFormatFile(TxtIo.CustomFile, _customset);              
            }
            catch { }

            //设置线程状态
            TxtIo.IoState = false;
            // Clearing both flags ends any running load or split loop at its next check. Closing
            // does not wait for those threads to finish.
            TxtIo.SplitState = false;
        }
        #endregion

        #endregion

        #region 分隔功能操作

        #region g_StopSplit_Click
        /// <summary>
        /// 停止分隔
        /// </summary>
        private void g_StopSplit_Click(object sender, EventArgs e)
        {
            // Only a running split is signalled. SplitTxt notices at its next line and writes what
            // it has buffered.
            if (TxtIo.SplitState == true)
            {
                TxtIo.SplitState = false;
                //提示用户
                SetForm.SetToolStripStatusLabelText("正在停止..", "g_SplitText", g_Statu);
            }
        }
        #endregion

        #region g_SaveFolder_Click
        /// <summary>
        /// 选择保存位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_SaveFolder_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored; g_Split_Click reads SelectedPath later and refuses to
            // start while it is empty.
            g_Folder.ShowDialog();
        }
        #endregion

        #region g_Split_Click
        /// <summary>
        /// 分隔
        /// </summary>
        private void g_Split_Click(object sender, EventArgs e)
        {
            //检测用户是否选择文件路径
            if (g_Folder.SelectedPath == null || g_Folder.SelectedPath == "")
            {
                // Nothing starts until an output folder is chosen, because every chunk is written
                // under it.
                GalviZa.MsgBox.ShowWarMessageBox("请选择分隔文件保存位置！");
                return;
            }
            //分隔线程
            if (g_OpenSplitFile.ShowDialog() == DialogResult.OK)
            {
                // Set before Start so the split loop's first check sees true.
                TxtIo.SplitState = true;
                // The thread is not stored, so nothing joins it; only SplitState stops it.
                Thread _split=new Thread(new ThreadStart(SplitTxt));
                _split.Start();
            }
        }
        #endregion

        #region SplitTxt
        /// <summary>
        /// 线程分隔txt
        /// </summary>
        private void SplitTxt()
        {
            StreamReader _readtxt = null;
            StreamWriter _WriteTxt = null;
            try
            {
                //设置控件状态
                SetForm.SetControlEnable(false, g_Split);
                // The split and folder buttons stay disabled until the finally block, so a second
                // split cannot start meanwhile.
                SetForm.SetControlEnable(false, g_SaveFolder);
                //声明一个保存文件名称
                string _FileName = TxtIo.GetFileName(g_OpenSplitFile.FileName);
                // The name without its extension becomes the output folder name, and the full name
                // is the suffix of every chunk file.
                string _FileNameNoExt = TxtIo.GetFileNameNoExt(g_OpenSplitFile.FileName);
                //分隔后保存到路径
                string _SplitSavePath =g_Folder.SelectedPath +"\\"+ _FileNameNoExt;
                //声明保存文件编号
                int _SaveFileNameNum = 0;
                //声明一个统计行数的变量
                int _num = 0;
                //声明一个分隔大小
                int _MaxStrNum = (int)g_SplitCount.Value;
                //检测路径是否存在，如果存在自动修改为另一个文件夹，如果不修改会导致文件被覆盖
                while (Directory.Exists(_SplitSavePath))
                {
                    // Each suffix is appended to the already-suffixed path. For an existing folder
                    // "book", the loop tries "book_0", then "book_0_1", and so on until a name is
                    // free.
                    _SplitSavePath = string.Format("{0}_{1}", _SplitSavePath, _SaveFileNameNum);
                    _SaveFileNameNum++;
                }
                //存储分隔的文件
                Directory.CreateDirectory(_SplitSavePath);
               
                //创建打开文件类
                _readtxt = new StreamReader(g_OpenSplitFile.FileName,TxtIo.FileEncodeing);
                //创建存储分隔的文件类
                _WriteTxt = new StreamWriter( _SplitSavePath + "\\1_" + _FileName,false, TxtIo.FileEncodeing);

                //创建字符串生成器
                StringBuilder _sb = new StringBuilder(_MaxStrNum+1000);

                // Reset to 1 because chunk "1_" is already open. The counter is raised before each
                // new file, so the files are numbered 1_, 2_, 3_ and onward.
                _SaveFileNameNum = 1;
                // Ends at end of file or when SplitState is cleared by the stop button or by
                // closing the form.
                while (_readtxt.Peek() >= 0 && TxtIo.SplitState == true)
                {
                    //读取行统计
                    _num++;
                    //读行
                    _sb.Append(_readtxt.ReadLine()+"\r\n");
                    //打印行
                    if (_num % 500 == 0)
                    {
                        // Reports progress every 500 lines, like the load thread.
                        SetForm.SetToolStripStatusLabelText("正在分隔文件，已分隔" + _num + "行，你可正常阅读无须等待..", "g_SplitText", g_Statu);                      
                    }

                    //每次存储时来判断字符长度是否大于等于设置的字符长度
                    if (_sb.Length >= _MaxStrNum)
                    {
                        // The chunk size counts characters, including the added CRLF, and is
                        // checked only after a whole line is appended. Lines are never cut. With a
                        // limit of 50000, a buffer at 49,990 that gets a 30-character line is
                        // written at 50,022 characters. After each chunk, a new file opens and the
                        // thread sleeps one second.
                        _SaveFileNameNum++;
                        //写入数据
                        _WriteTxt.Write(_sb.ToString());
                        //关闭写的文件
                        if (_WriteTxt != null)
                        {
                            // The writer is closed and set to null before the next chunk file is
                            // created in its place.
                            _WriteTxt.Close();
                            _WriteTxt.Dispose();
                            _WriteTxt = null;
                        }
                        //移除动态字符串
                        _sb.Remove(0, _sb.Length);
                        //生成循环自动写另一个文件
                        _WriteTxt = new StreamWriter( _SplitSavePath + "\\" + _SaveFileNameNum + "_" + _FileName, false, TxtIo.FileEncodeing);
                        //硬盘速度低跟不上，需要休眠一下
                        Thread.Sleep(1000);
                    }
                }
                //关闭读取的文件
                _readtxt.Close();
                //写入剩下的文件
                if (_sb.Length >= 0)
                {
                     // Writes the remaining lines to the last open file. If the input ends right
                     // after a chunk was written, the string is empty, and the last numbered file
                     // stays empty.
                     _WriteTxt.Write(_sb.ToString());
                }
                //释放流
                if (_WriteTxt != null)
                {
                    // Set to null here so the finally block does not close it again.
                    _WriteTxt.Close();
                    _WriteTxt.Dispose();
                    _WriteTxt = null;
                }
                //提示用户分隔完成
                SetForm.SetToolStripStatusLabelText("分隔完成!", "g_SplitText", g_Statu);
                GalviZa.MsgBox.ShowInfMessageBox("分隔完成！");

            }
            catch (Exception err)
            {
                //提示用户停止
                SetForm.SetToolStripStatusLabelText("正在停止..", "g_SplitText", g_Statu);
                // Errors cover creating the folder, opening the files and writing them. Chunks
                // already written stay on disk.
                GalviZa.MsgBox.ShowErrorMessageBox(err.Message);
            }
            finally
            {
                //出错时也关闭文件，写不进的剩余内容不再提示
                if (_readtxt != null)
                {
                    // Also runs after the normal close; closing the reader again has no further
                    // effect.
                    _readtxt.Close();
                }
                try
                {
                    // Closing the writer flushes its buffer, which can throw again after a write
                    // error. The empty catch keeps the finally block going so the buttons are
                    // re-enabled.
                    if (_WriteTxt != null)
                    {
                        _WriteTxt.Close();
                    }
                }
                catch { }
                //恢复控件状态
                SetForm.SetControlEnable(true, g_Split);
                // Restores both buttons and clears SplitState whether the split finished, was
                // stopped or failed.
                SetForm.SetControlEnable(true, g_SaveFolder);
                //关闭线程运行状态
                TxtIo.SplitState = false;
            }
        }
        #endregion

        #endregion

        #region 风格方案设置
        #region g_BackColor_Click
        /// <summary>
        /// 背景色
        /// </summary>
        private void g_BackColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is preloaded with the current color, so Cancel leaves the text box
                // unchanged.
                g_Color.Color = g_Txt.BackColor;
                if (g_Color.ShowDialog() == DialogResult.OK)
                {
                    g_Txt.BackColor = g_Color.Color;
                }
            }
            catch (Exception err)
            {
                GalviZa.MsgBox.ShowErrorMessageBox(err.Message);
            }
        }
        #endregion
        #region g_ForeColor_Click
        /// <summary>
        /// 前景色
        /// </summary>
        private void g_ForeColor_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the background color, applied to the text color.
                g_Color.Color = g_Txt.ForeColor;
                if (g_Color.ShowDialog() == DialogResult.OK)
                {
                    g_Txt.ForeColor = g_Color.Color;
                }
            }
            catch (Exception err)
            {
                GalviZa.MsgBox.ShowErrorMessageBox(err.Message);
            }
        }
        #endregion
        #region g_Font_Click
        /// <summary>
        /// 设置字体
        /// </summary>
        private void g_Font_Click(object sender, EventArgs e)
        {
            try
            {
                // Preloads the current font so the dialog opens on it; Cancel keeps it.
                g_FontSet.Font = g_Txt.Font;
                if (g_FontSet.ShowDialog() == DialogResult.OK)
                {
                    g_Txt.Font = g_FontSet.Font;
                }
            }
            catch (Exception err)
            {
                GalviZa.MsgBox.ShowErrorMessageBox(err.Message);
            }
        }

        #endregion
        #region g_Default_Click
        /// <summary>
        /// 默认
        /// </summary>
        private void g_Default_Click(object sender, EventArgs e)
        {
            // Resets the style to a fixed light background, black text and a 12-point regular
            // font. The next close saves this style like any other.
            g_Txt.BackColor = Color.FromArgb(231, 247, 255);
            g_Txt.ForeColor = Color.Black;
            g_Txt.Font = new Font("宋体", 12, FontStyle.Regular);
        }
        #endregion
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog g_OpenFile;
        private System.Windows.Forms.ListView g_BookList;
        private System.Windows.Forms.ColumnHeader BookTitle;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Chunk threshold in characters for SplitTxt. It allows 10 to 10,000,000 and starts at
        /// 50000; the value is truncated to int when read.
        /// </summary>
        private System.Windows.Forms.NumericUpDown g_SplitCount;
        private System.Windows.Forms.FolderBrowserDialog g_Folder;
        private System.Windows.Forms.Button g_OpenBook;
        private System.Windows.Forms.StatusStrip g_Statu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel g_StatuText;
        private System.Windows.Forms.Panel g_Control;
        /// <summary>
        /// MaxLength 30,000,000 lets the box hold large files assigned by the load thread.
        /// </summary>
        private System.Windows.Forms.TextBox g_Txt;
        private System.Windows.Forms.ComboBox g_FileCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button g_Stop;
        private System.Windows.Forms.ColumnHeader BookPath;
        private System.Windows.Forms.Button g_AddList;
        private System.Windows.Forms.Button g_Clear;
        private System.Windows.Forms.WebBrowser g_IE;
        /// <summary>
        /// Multiselect is enabled, so g_AddList_Click can add several files at once.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog g_SelFile;
        private System.Windows.Forms.ToolStripStatusLabel g_SplitText;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button g_StopSplit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button g_Split;
        private System.Windows.Forms.Button g_SaveFolder;
        private System.Windows.Forms.OpenFileDialog g_OpenSplitFile;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button g_ForeColor;
        private System.Windows.Forms.Button g_Font;
        private System.Windows.Forms.Button g_BackColor;
        private System.Windows.Forms.Button g_Default;
        private System.Windows.Forms.ColorDialog g_Color;
        private System.Windows.Forms.FontDialog g_FontSet;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets Form release the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Main));
            this.g_OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.g_BookList = new System.Windows.Forms.ListView();
            this.BookTitle = new System.Windows.Forms.ColumnHeader();
            this.BookPath = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.g_SplitCount = new System.Windows.Forms.NumericUpDown();
            this.g_Folder = new System.Windows.Forms.FolderBrowserDialog();
            this.g_OpenBook = new System.Windows.Forms.Button();
            this.g_Statu = new System.Windows.Forms.StatusStrip();
            this.g_StatuText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.g_SplitText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.g_Txt = new System.Windows.Forms.TextBox();
            this.g_IE = new System.Windows.Forms.WebBrowser();
            this.g_Control = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.g_SaveFolder = new System.Windows.Forms.Button();
            this.g_Split = new System.Windows.Forms.Button();
            this.g_StopSplit = new System.Windows.Forms.Button();
            this.g_Stop = new System.Windows.Forms.Button();
            this.g_FileCode = new System.Windows.Forms.ComboBox();
            this.g_AddList = new System.Windows.Forms.Button();
            this.g_Clear = new System.Windows.Forms.Button();
            this.g_SelFile = new System.Windows.Forms.OpenFileDialog();
            this.g_OpenSplitFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.g_BackColor = new System.Windows.Forms.Button();
            this.g_Font = new System.Windows.Forms.Button();
            this.g_ForeColor = new System.Windows.Forms.Button();
            this.g_Color = new System.Windows.Forms.ColorDialog();
            this.g_Default = new System.Windows.Forms.Button();
            this.g_FontSet = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.g_SplitCount)).BeginInit();
            this.g_Statu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.g_Control.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // g_OpenFile
            // 
            this.g_OpenFile.Filter = "文本文件|*.txt|所有文件|*.*";
            // 
            // g_BookList
            // 
            this.g_BookList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BookTitle,
            this.BookPath});
            this.g_BookList.FullRowSelect = true;
            this.g_BookList.GridLines = true;
            this.g_BookList.Location = new System.Drawing.Point(584, 244);
            this.g_BookList.Margin = new System.Windows.Forms.Padding(0);
            this.g_BookList.Name = "g_BookList";
            this.g_BookList.Size = new System.Drawing.Size(179, 203);
            this.g_BookList.TabIndex = 2;
            this.g_BookList.UseCompatibleStateImageBehavior = false;
            this.g_BookList.View = System.Windows.Forms.View.Details;
            this.g_BookList.DoubleClick += new System.EventHandler(this.g_BookList_DoubleClick);
            // 
            // BookTitle
            // 
            this.BookTitle.Text = "名称(双击打开)";
            this.BookTitle.Width = 108;
            // 
            // BookPath
            // 
            this.BookPath.Text = "路径";
            this.BookPath.Width = 56;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "分隔大小(字):";
            // 
            // g_SplitCount
            // 
            this.g_SplitCount.Location = new System.Drawing.Point(84, 88);
            this.g_SplitCount.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.g_SplitCount.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.g_SplitCount.Name = "g_SplitCount";
            this.g_SplitCount.Size = new System.Drawing.Size(73, 21);
            this.g_SplitCount.TabIndex = 2;
            this.g_SplitCount.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            // 
            // g_OpenBook
            // 
            this.g_OpenBook.ForeColor = System.Drawing.Color.Green;
            this.g_OpenBook.Location = new System.Drawing.Point(7, 4);
            this.g_OpenBook.Name = "g_OpenBook";
            this.g_OpenBook.Size = new System.Drawing.Size(80, 24);
            this.g_OpenBook.TabIndex = 3;
            this.g_OpenBook.Text = "打开Txt";
            this.g_OpenBook.UseVisualStyleBackColor = true;
            this.g_OpenBook.Click += new System.EventHandler(this.g_OpenBook_Click);
            // 
            // g_Statu
            // 
            this.g_Statu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.g_StatuText,
            this.toolStripStatusLabel1,
            this.g_SplitText,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel2});
            this.g_Statu.Location = new System.Drawing.Point(0, 447);
            this.g_Statu.Name = "g_Statu";
            this.g_Statu.Size = new System.Drawing.Size(830, 22);
            this.g_Statu.TabIndex = 4;
            this.g_Statu.Text = "statusStrip1";
            // 
            // g_StatuText
            // 
            this.g_StatuText.Name = "g_StatuText";
            this.g_StatuText.Size = new System.Drawing.Size(234, 17);
            this.g_StatuText.Text = "TXT小手阅读精灵－技术支持www.readerhelp.example";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Gray;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // g_SplitText
            // 
            this.g_SplitText.Name = "g_SplitText";
            this.g_SplitText.Size = new System.Drawing.Size(55, 17);
            this.g_SplitText.Text = "分隔状态";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.Gray;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(11, 17);
            this.toolStripStatusLabel3.Text = "|";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(371, 17);
            this.toolStripStatusLabel2.Text = "分隔后打开文件速度更快,如果文件打开是乱码请选择不同的文件编码";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.g_Txt);
            this.panel1.Controls.Add(this.g_BookList);
            this.panel1.Controls.Add(this.g_IE);
            this.panel1.Controls.Add(this.g_Control);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(830, 447);
            this.panel1.TabIndex = 5;
            // 
            // g_Txt
            // 
            this.g_Txt.BackColor = System.Drawing.Color.FromArgb(231, 247, 255);
            this.g_Txt.Font = new System.Drawing.Font("宋体", 12F);
            this.g_Txt.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.g_Txt.Location = new System.Drawing.Point(0, 4);
            this.g_Txt.Margin = new System.Windows.Forms.Padding(0);
            this.g_Txt.MaxLength = 30000000;
            this.g_Txt.Multiline = true;
            this.g_Txt.Name = "g_Txt";
            this.g_Txt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.g_Txt.Size = new System.Drawing.Size(568, 413);
            this.g_Txt.TabIndex = 0;
            this.g_Txt.Text = resources.GetString("g_Txt.Text");
            // 
            // g_IE
            // 
            this.g_IE.Location = new System.Drawing.Point(561, 424);
            this.g_IE.MinimumSize = new System.Drawing.Size(20, 20);
            this.g_IE.Name = "g_IE";
            this.g_IE.Size = new System.Drawing.Size(20, 20);
            this.g_IE.TabIndex = 10;
            this.g_IE.Url = new System.Uri("http://www.readerhelp.example/txtread.htm", System.UriKind.Absolute);
            // 
            // g_Control
            // 
            this.g_Control.Controls.Add(this.groupBox2);
            this.g_Control.Controls.Add(this.label2);
            this.g_Control.Controls.Add(this.groupBox1);
            this.g_Control.Controls.Add(this.g_Stop);
            this.g_Control.Controls.Add(this.g_FileCode);
            this.g_Control.Controls.Add(this.g_AddList);
            this.g_Control.Controls.Add(this.g_Clear);
            this.g_Control.Controls.Add(this.g_OpenBook);
            this.g_Control.Location = new System.Drawing.Point(584, 0);
            this.g_Control.Margin = new System.Windows.Forms.Padding(0);
            this.g_Control.Name = "g_Control";
            this.g_Control.Size = new System.Drawing.Size(179, 244);
            this.g_Control.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(29, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "文件编码:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.g_SaveFolder);
            this.groupBox1.Controls.Add(this.g_Split);
            this.groupBox1.Controls.Add(this.g_StopSplit);
            this.groupBox1.Controls.Add(this.g_SplitCount);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 114);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "分隔文件";
            // 
            // g_SaveFolder
            // 
            this.g_SaveFolder.Location = new System.Drawing.Point(6, 58);
            this.g_SaveFolder.Name = "g_SaveFolder";
            this.g_SaveFolder.Size = new System.Drawing.Size(103, 24);
            this.g_SaveFolder.TabIndex = 1;
            this.g_SaveFolder.Text = "选择保存位置";
            this.g_SaveFolder.UseVisualStyleBackColor = true;
            this.g_SaveFolder.Click += new System.EventHandler(this.g_SaveFolder_Click);
            // 
            // g_Split
            // 
            this.g_Split.Location = new System.Drawing.Point(6, 20);
            this.g_Split.Name = "g_Split";
            this.g_Split.Size = new System.Drawing.Size(151, 32);
            this.g_Split.TabIndex = 2;
            this.g_Split.Text = "选择要分隔的文件并开始";
            this.g_Split.UseVisualStyleBackColor = true;
            this.g_Split.Click += new System.EventHandler(this.g_Split_Click);
            // 
            // g_StopSplit
            // 
            this.g_StopSplit.Location = new System.Drawing.Point(115, 58);
            this.g_StopSplit.Name = "g_StopSplit";
            this.g_StopSplit.Size = new System.Drawing.Size(45, 24);
            this.g_StopSplit.TabIndex = 10;
            this.g_StopSplit.Text = "停止";
            this.g_StopSplit.UseVisualStyleBackColor = true;
            this.g_StopSplit.Click += new System.EventHandler(this.g_StopSplit_Click);
            // 
            // g_Stop
            // 
            this.g_Stop.Location = new System.Drawing.Point(92, 4);
            this.g_Stop.Name = "g_Stop";
            this.g_Stop.Size = new System.Drawing.Size(80, 24);
            this.g_Stop.TabIndex = 6;
            this.g_Stop.Text = "停止打开";
            this.g_Stop.UseVisualStyleBackColor = true;
            this.g_Stop.Click += new System.EventHandler(this.g_Stop_Click);
            // 
            // g_FileCode
            // 
            this.g_FileCode.FormattingEnabled = true;
            this.g_FileCode.Items.AddRange(new object[] {
            "gb2312",
            "utf-8"});
            this.g_FileCode.Location = new System.Drawing.Point(92, 150);
            this.g_FileCode.Name = "g_FileCode";
            this.g_FileCode.Size = new System.Drawing.Size(81, 20);
            this.g_FileCode.TabIndex = 4;
            this.g_FileCode.SelectedIndexChanged += new System.EventHandler(this.g_FileCode_SelectedIndexChanged);
            // 
            // g_AddList
            // 
            this.g_AddList.Location = new System.Drawing.Point(8, 218);
            this.g_AddList.Name = "g_AddList";
            this.g_AddList.Size = new System.Drawing.Size(80, 23);
            this.g_AddList.TabIndex = 9;
            this.g_AddList.Text = "添加到列表";
            this.g_AddList.UseVisualStyleBackColor = true;
            this.g_AddList.Click += new System.EventHandler(this.g_AddList_Click);
            // 
            // g_Clear
            // 
            this.g_Clear.Location = new System.Drawing.Point(93, 218);
            this.g_Clear.Name = "g_Clear";
            this.g_Clear.Size = new System.Drawing.Size(80, 23);
            this.g_Clear.TabIndex = 8;
            this.g_Clear.Text = "清空列表";
            this.g_Clear.UseVisualStyleBackColor = true;
            this.g_Clear.Click += new System.EventHandler(this.g_Clear_Click);
            // 
            // g_SelFile
            // 
            this.g_SelFile.Filter = "文本文件|*.txt|所有文件|*.*";
            this.g_SelFile.Multiselect = true;
            // 
            // g_OpenSplitFile
            // 
            this.g_OpenSplitFile.Filter = "文本文件|*.txt|所有文件|*.*";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.g_ForeColor);
            this.groupBox2.Controls.Add(this.g_Default);
            this.groupBox2.Controls.Add(this.g_Font);
            this.groupBox2.Controls.Add(this.g_BackColor);
            this.groupBox2.Location = new System.Drawing.Point(7, 171);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(166, 41);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "样式";
            // 
            // g_BackColor
            // 
            this.g_BackColor.Location = new System.Drawing.Point(2, 14);
            this.g_BackColor.Name = "g_BackColor";
            this.g_BackColor.Size = new System.Drawing.Size(41, 23);
            this.g_BackColor.TabIndex = 0;
            this.g_BackColor.Text = "背景";
            this.g_BackColor.UseVisualStyleBackColor = true;
            this.g_BackColor.Click += new System.EventHandler(this.g_BackColor_Click);
            // 
            // g_Font
            // 
            this.g_Font.Location = new System.Drawing.Point(82, 14);
            this.g_Font.Name = "g_Font";
            this.g_Font.Size = new System.Drawing.Size(41, 23);
            this.g_Font.TabIndex = 0;
            this.g_Font.Text = "字体";
            this.g_Font.UseVisualStyleBackColor = true;
            this.g_Font.Click += new System.EventHandler(this.g_Font_Click);
            // 
            // g_ForeColor
            // 
            this.g_ForeColor.Location = new System.Drawing.Point(42, 14);
            this.g_ForeColor.Name = "g_ForeColor";
            this.g_ForeColor.Size = new System.Drawing.Size(41, 23);
            this.g_ForeColor.TabIndex = 0;
            this.g_ForeColor.Text = "颜色";
            this.g_ForeColor.UseVisualStyleBackColor = true;
            this.g_ForeColor.Click += new System.EventHandler(this.g_ForeColor_Click);
            // 
            // g_Default
            // 
            this.g_Default.Location = new System.Drawing.Point(122, 14);
            this.g_Default.Name = "g_Default";
            this.g_Default.Size = new System.Drawing.Size(41, 23);
            this.g_Default.TabIndex = 0;
            this.g_Default.Text = "默认";
            this.g_Default.UseVisualStyleBackColor = true;
            this.g_Default.Click += new System.EventHandler(this.g_Default_Click);
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 469);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.g_Statu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Main";
            this.Text = "TXT小说阅读精灵V1.1--分隔后打开文件速度更快,如果文件打开是乱码请选择不同的文件编码";
            this.SizeChanged += new System.EventHandler(this.F_Main_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Main_FormClosing);
            this.Load += new System.EventHandler(this.F_Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g_SplitCount)).EndInit();
            this.g_Statu.ResumeLayout(false);
            this.g_Statu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.g_Control.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
