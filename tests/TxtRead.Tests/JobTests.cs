/*
 * Runs the main window's jobs end to end. Each test starts a real F_Main through Ui.Start, drives
 * its buttons or private handlers, and answers the dialogs it opens through Ui.Answer, which
 * records their captions. Books are written into a fresh temp folder for each test. The saved
 * settings file is removed before and after each test, so no test sees another's colours or book
 * list. Loads and splits run in the background, so tests pump the message loop until the IoState
 * or SplitState flag falls before they assert.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TxtRead.Tests
{
    /// <summary>One test a job of the main window, each through a real F_Main.</summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// The window's default encoding, and the encoding every book here is written in, so the
        /// default reading decodes them unchanged.
        /// </summary>
        static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");
        /// <summary>
        /// A new folder name for each instance; xUnit makes one instance per test, so books and
        /// split output never collide between tests.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "txtread-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captions of every dialog and message box answered, in the order they opened; tests count
        /// them to know when a job has shown its last box.
        /// </summary>
        readonly List<string> captions = new List<string>();
        F_Main f;

        public JobTests()
        {
            Directory.CreateDirectory(dir);
            // Start with no saved settings, so the window shows its built-in defaults; deleting a
            // file that is not there does nothing.
            File.Delete(Ui.SettingsFile);
        }

        public void Dispose()
        {
            // A test may have closed the window itself, as the close test does before it starts a
            // second window.
            if (f != null && !f.IsDisposed)
            {
                f.Close();
            }
            // Wait for any background load or split to end, so nothing is still writing into the
            // folder when it is deleted.
            Ui.Pump(() => !(bool)Ui.Io("IoState") && !(bool)Ui.Io("SplitState"));
            // Closing the window saves its settings, so remove them again for the next test.
            File.Delete(Ui.SettingsFile);
            Directory.Delete(dir, true);
        }

        string Book(string name, string text, Encoding encoding)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text, encoding);
            return path;
        }

        /// <summary>
        /// Builds numbered lines, each ending in CRLF: Lines("a", 2) gives "a1\r\na2\r\n".
        /// </summary>
        static string Lines(string line, int count) =>
            string.Concat(Enumerable.Range(1, count).Select(i => line + i + "\r\n"));

        /// <summary>
        /// Waits until the window is no longer loading a file.
        /// </summary>
        void Loaded() => Ui.Pump(() => !(bool)Ui.Io("IoState"));

        T Get<T>(string name) => Ui.Get<T>(f, name);

        [Fact]
        public void Start_OpensTheWindowInGb2312()
        {
            f = Ui.Start();

            Assert.Equal("gb2312", Get<ComboBox>("g_FileCode").Text);
            Assert.Equal(Gb2312, Ui.Io("FileEncodeing"));
            Assert.Equal(Color.FromArgb(231, 247, 255), Get<TextBox>("g_Txt").BackColor);
            Assert.Empty(Get<ListView>("g_BookList").Items);
        }

        [Fact]
        public void Start_WithUnreadableSettings_KeepsTheDefaults()
        {
            File.WriteAllText(Ui.SettingsFile, "not a settings file");

            f = Ui.Start();

            Assert.Equal(Color.FromArgb(33, 33, 33), Get<TextBox>("g_Txt").ForeColor);
            Assert.Empty(Get<ListView>("g_BookList").Items);
        }

        [Fact]
        public void OpenTxt_LoadsTheBookAndAddsItToTheList()
        {
            string text = Lines("第一章 天下", 600);
            string path = Book("book.txt", text, Gb2312);
            f = Ui.Start();

            // The answer types the path into the open dialog and accepts it.
            using (Ui.Answer(captions, Ui.Choose(path)))
            {
                Get<Button>("g_OpenBook").PerformClick();
                Loaded();
            }

            Assert.Equal(text, Get<TextBox>("g_Txt").Text);
            Assert.Equal("文件加载完成！", Ui.Status(f, "g_StatuText"));
            ListViewItem row = Get<ListView>("g_BookList").Items.Cast<ListViewItem>().Single();
            // Each row holds the file name and then its full path.
            Assert.Equal(new[] { "book.txt", path }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
        }

        [Fact]
        public void Stop_EndsTheLoadAndKeepsWhatWasRead()
        {
            // The book has 40000 lines, so the load is still running when Stop is clicked.
            string path = Book("long.txt", Lines("line", 40000), Gb2312);
            f = Ui.Start();
            TextBox txt = Get<TextBox>("g_Txt");

            using (Ui.Answer(captions, Ui.Choose(path)))
            {
                Get<Button>("g_OpenBook").PerformClick();
                // The first text appearing shows that the load has begun.
                Ui.Pump(() => txt.Text.Length > 0);
            }
            Get<Button>("g_Stop").PerformClick();
            Loaded();

            // The text ends with CRLF, so Lines has one empty element after the last line.
            int lines = txt.Lines.Length - 1;
            Assert.InRange(lines, 4000, 39999);
            // What was read stays, and it is whole lines from the start of the book: with 5000
            // lines read, the text equals Lines("line", 5000).
            Assert.Equal(Lines("line", lines), txt.Text);
        }

        [Fact]
        public void FileCode_Utf8_ReadsAUtf8Book()
        {
            string text = "第一章 天下\r\n风云\r\n";
            // The book is written without a byte order mark, so only the chosen encoding decides
            // how it is read.
            string path = Book("utf8.txt", text, new UTF8Encoding(false));
            f = Ui.Start();

            // Index 1 of the encoding list selects UTF-8.
            Get<ComboBox>("g_FileCode").SelectedIndex = 1;
            using (Ui.Answer(captions, Ui.Choose(path)))
            {
                Get<Button>("g_OpenBook").PerformClick();
                Loaded();
            }

            Assert.Equal(Encoding.UTF8, Ui.Io("FileEncodeing"));
            Assert.Equal(text, Get<TextBox>("g_Txt").Text);
        }

        [Fact]
        public void AddList_AddsARowAFile_AndClearEmptiesTheList()
        {
            string a = Book("a.txt", "a", Gb2312), b = Book("b.txt", "b", Gb2312);
            f = Ui.Start();
            ListView list = Get<ListView>("g_BookList");

            // Two quoted paths in the name box pick both files at once.
            using (Ui.Answer(captions, Ui.Choose("\"" + a + "\" \"" + b + "\"")))
            {
                Get<Button>("g_AddList").PerformClick();
            }

            // There is one row per file, in the order chosen, each with its name and path.
            Assert.Equal(new[] { "a.txt", a, "b.txt", b }, list.Items.Cast<ListViewItem>().SelectMany(i => new[] { i.Text, i.SubItems[1].Text }));
            Get<Button>("g_Clear").PerformClick();
            Assert.Empty(list.Items);
        }

        [Fact]
        public void BookListDoubleClick_OpensTheSelectedRow_OrShowsAnError()
        {
            string text = "第二本\r\n";
            f = Ui.Start();
            ListView list = Get<ListView>("g_BookList");
            list.Items.Add(new ListViewItem(new[] { "a.txt", Book("a.txt", "第一本\r\n", Gb2312) }));
            list.Items.Add(new ListViewItem(new[] { "b.txt", Book("b.txt", text, Gb2312) }));

            // Closes whatever box opens, which here is the error box.
            using (Ui.Answer(captions, box => box.Close()))
            {
                // Nothing is selected yet, so this call must show the Error box and open nothing.
                Ui.Call(f, "g_BookList_DoubleClick");
                list.Items[1].Selected = true;
                Ui.Call(f, "g_BookList_DoubleClick");
                Loaded();
            }

            // Only one box appeared, so the second double-click opened b.txt without any message.
            Assert.Equal(new[] { "Error" }, captions);
            Assert.Equal(text, Get<TextBox>("g_Txt").Text);
        }

        [Fact]
        public void BookListDoubleClick_DuringALoad_ShowsTheChosenBookInFull()
        {
            string text = Lines("短篇", 3000);
            f = Ui.Start();
            ListView list = Get<ListView>("g_BookList");
            TextBox txt = Get<TextBox>("g_Txt");
            // The long book keeps the first load busy while the second book is chosen.
            list.Items.Add(new ListViewItem(new[] { "long.txt", Book("long.txt", Lines("长篇", 40000), Gb2312) }));
            list.Items.Add(new ListViewItem(new[] { "short.txt", Book("short.txt", text, Gb2312) }));

            list.Items[0].Selected = true;
            Ui.Call(f, "g_BookList_DoubleClick");
            Ui.Pump(() => txt.Text.Length > 0);
            list.Items[0].Selected = false;
            list.Items[1].Selected = true;
            // Double-clicks the short book while the long one is still loading.
            Ui.Call(f, "g_BookList_DoubleClick");
            Loaded();
            // Gives a still-running first load time to write more text, which would break the
            // equality below.
            Ui.Wait(2000);

            Assert.Equal(text, txt.Text);
            Assert.Equal("文件加载完成！", Ui.Status(f, "g_StatuText"));
        }

        [Fact]
        public void Split_WritesPartsIntoAFolderNamedAfterTheBook()
        {
            // Each line, such as "abcdefgh1\r\n", is 11 characters.
            string path = Book("book.txt", Lines("abcdefgh", 5), Gb2312);
            string output = Path.Combine(dir, "out");
            // A folder named after the book already exists, so the parts must go into book_0.
            Directory.CreateDirectory(Path.Combine(output, "book"));
            f = Ui.Start();
            Get<NumericUpDown>("g_SplitCount").Value = 20;

            // No output folder is chosen yet, so the first click must only show a warning, which
            // is closed.
            using (Ui.Answer(captions, box => box.Close()))
            {
                Get<Button>("g_Split").PerformClick();
            }
            // Chooses the output folder in the folder browser and accepts it.
            using (Ui.Answer(captions, box => { Get<FolderBrowserDialog>("g_Folder").SelectedPath = output; Ui.Ok(box); }))
            {
                Get<Button>("g_SaveFolder").PerformClick();
            }
            using (Ui.Answer(captions, Ui.Choose(path)))
            {
                Get<Button>("g_Split").PerformClick();
                // Four boxes appear in all: the warning, then the split's boxes, the last
                // captioned 提示 when the split ends.
                Ui.Pump(() => !(bool)Ui.Io("SplitState") && captions.Count == 4);
            }

            Assert.Equal("警告", captions[0]);
            Assert.Equal("提示", captions[3]);
            Assert.Equal("分隔完成!", Ui.Status(f, "g_SplitText"));
            string parts = Path.Combine(output, "book_0");
            Assert.Equal(new[] { "1_book.txt", "2_book.txt", "3_book.txt" }, Directory.GetFiles(parts).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(Lines("abcdefgh", 2), File.ReadAllText(Path.Combine(parts, "1_book.txt"), Gb2312));
            Assert.Equal("abcdefgh3\r\nabcdefgh4\r\n", File.ReadAllText(Path.Combine(parts, "2_book.txt"), Gb2312));
            Assert.Equal("abcdefgh5\r\n", File.ReadAllText(Path.Combine(parts, "3_book.txt"), Gb2312));
        }

        [Fact]
        public void StopSplit_EndsARunningSplit()
        {
            // With 100 short lines and a count of 10, the split makes many small parts, so it is
            // still running when stopped.
            string path = Book("book.txt", Lines("abcdef", 100), Gb2312);
            f = Ui.Start();
            Get<NumericUpDown>("g_SplitCount").Value = 10;
            Get<FolderBrowserDialog>("g_Folder").SelectedPath = dir;

            using (Ui.Answer(captions, Ui.Choose(path)))
            {
                Get<Button>("g_Split").PerformClick();
                // The book's folder appearing shows that the split has started writing.
                Ui.Pump(() => Directory.Exists(Path.Combine(dir, "book")));
                Get<Button>("g_StopSplit").PerformClick();
                // Two boxes appear: the open dialog, and the 提示 box shown when the split stops.
                Ui.Pump(() => !(bool)Ui.Io("SplitState") && captions.Count == 2);
            }

            // Stopping early leaves only the parts written so far.
            Assert.InRange(Directory.GetFiles(Path.Combine(dir, "book")).Length, 1, 3);
            Assert.Equal("提示", captions[1]);
        }

        [Fact]
        public void Style_SetsColoursAndFont_AndDefaultRestoresThem()
        {
            f = Ui.Start();
            TextBox txt = Get<TextBox>("g_Txt");
            ColorDialog color = Get<ColorDialog>("g_Color");

            // Each answer sets the dialog's choice before accepting it, as a user would.
            using (Ui.Answer(captions, box => { color.Color = Color.Black; Ui.Ok(box); }))
            {
                Get<Button>("g_BackColor").PerformClick();
            }
            using (Ui.Answer(captions, box => { color.Color = Color.White; Ui.Ok(box); }))
            {
                Get<Button>("g_ForeColor").PerformClick();
            }
            using (Ui.Answer(captions, box => { Get<FontDialog>("g_FontSet").Font = new Font(FontFamily.GenericSerif, 20); Ui.Ok(box); }))
            {
                Get<Button>("g_Font").PerformClick();
            }

            Assert.Equal(new object[] { Color.Black, Color.White, 20f }, new object[] { txt.BackColor, txt.ForeColor, txt.Font.Size });
            Get<Button>("g_Default").PerformClick();
            // Default resets to its own values, with black text rather than the 33,33,33 used at
            // start.
            Assert.Equal(new object[] { Color.FromArgb(231, 247, 255), Color.Black, 12f }, new object[] { txt.BackColor, txt.ForeColor, txt.Font.Size });
        }

        [Fact]
        public void Close_SavesColoursFontAndBooks_ForTheNextStart()
        {
            f = Ui.Start();
            TextBox txt = Get<TextBox>("g_Txt");
            // The values are set directly on the controls, since closing saves whatever they hold.
            txt.BackColor = Color.Black;
            txt.ForeColor = Color.White;
            txt.Font = new Font(FontFamily.GenericSerif, 20);
            // The path need not exist, because the list is restored exactly as saved.
            Get<ListView>("g_BookList").Items.Add("a.txt").SubItems.Add("/books/a.txt");
            f.Close();

            // A second window reads the settings the first one saved on closing.
            f = Ui.Start();
            txt = Get<TextBox>("g_Txt");

            Assert.Equal(new object[] { Color.Black, Color.White, 20f }, new object[] { txt.BackColor, txt.ForeColor, txt.Font.Size });
            ListViewItem row = Get<ListView>("g_BookList").Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "a.txt", "/books/a.txt" }, new[] { row.Text, row.SubItems[1].Text });
        }

        [Fact]
        public void Resize_LaysOutTheTextBoxAndTheRightPanel()
        {
            f = Ui.Start();
            f.ClientSize = new Size(1000, 600);
            // Lets the resize handler run before the sizes are read.
            Application.DoEvents();

            Control control = Get<Panel>("g_Control"), statu = Get<StatusStrip>("g_Statu");
            TextBox txt = Get<TextBox>("g_Txt");
            ListView list = Get<ListView>("g_BookList");
            // For a 1000×600 client area, the text box fills everything left of the right panel
            // and above the status strip.
            Assert.Equal(new Size(1000 - control.Width, 600 - statu.Height), txt.Size);
            // The panel and the book list both start where the text box ends.
            Assert.Equal(new[] { txt.Width, txt.Width }, new[] { control.Left, list.Left });
            // The list fills the height under the panel and above the status strip, less a
            // 10-pixel gap.
            Assert.Equal(600 - control.Height - statu.Height - 10, list.Height);
        }
    }
}
