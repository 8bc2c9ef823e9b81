/*
 * Checks the helper libraries directly: FormatFileIo, which saves objects to files and loads them
 * back, and ThreadSetForms, which reaches controls from other threads. The tests pin how failures
 * are reported, by false, null, -1 or an exception, because the window's settings and background
 * jobs depend on those answers.
 */
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using GalviZa;
using ThreadDelegate;
using Xunit;

namespace TxtRead.Tests
{
    /// <summary>The helper libraries' rules that the main window's jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void FormatFile_RoundTripsAnObject_AndAnswersNullAndMissingFiles()
        {
            var io = new FormatFileIo();
            string path = Path.GetTempFileName();
            try
            {
                Assert.True(io.WriteFormatFile(path, new[] { "a.txt", "第一本" }));
                // A null object is refused with false, while an unserializable control throws
                // instead.
                Assert.False(io.WriteFormatFile(path, null));
                Assert.Throws<SerializationException>(() => io.WriteFormatFile(path, new TextBox()));
                Assert.Equal(new[] { "a.txt", "第一本" }, io.ReadFormatFile(path));
            }
            finally
            {
                File.Delete(path);
            }
            // Reading a file that is gone gives null rather than throwing.
            Assert.Null(io.ReadFormatFile(path));
        }

        [Fact]
        public void AppFormatFile_KeepsTheOldFileWhenAWriteFails_AndReadsNoOtherTypes()
        {
            var io = new FormatFileIo();
            string name = Path.GetRandomFileName();
            try
            {
                // The name is relative to the program's folder, as the delete in the finally block
                // shows.
                Assert.True(io.WriteAppFormatFile(name, new[] { "a.txt" }));
                Assert.False(io.WriteAppFormatFile(name, null));
                // A failed write returns false and leaves the earlier content readable, as the
                // next read shows.
                Assert.False(io.WriteAppFormatFile(name, new TextBox()));
                Assert.Equal(new[] { "a.txt" }, io.ReadAppFormatFile(name));

                Assert.True(io.WriteAppFormatFile(name, new ArrayList { "a.txt" }));
                // The stored object is no longer a string array, so the read gives null.
                Assert.Null(io.ReadAppFormatFile(name));
            }
            finally
            {
                File.Delete(Path.Combine(Application.StartupPath, name));
            }
        }

        [Fact]
        public void ThreadSetForms_FromAWorkerThread_ActsOnTheFormsThread()
        {
            using (var form = new Form())
            {
                var txt = new TextBox();
                var list = new ListView();
                form.Controls.AddRange(new Control[] { txt, list });
                form.Show();
                list.Items.Add("a.txt");
                var set = new ThreadSetForms(form);
                int count = 0;

                var worker = new Thread(() =>
                {
                    set.SetControlText("第一本", txt);
                    set.SetControlEnable(false, txt);
                    count = set.GetListViewCount(list);
                });
                worker.Start();
                while (!worker.Join(10)) Application.DoEvents();

                Assert.Equal(new object[] { "第一本", false, 1 }, new object[] { txt.Text, txt.Enabled, count });
            }
        }

        [Fact]
        public void ThreadSetForms_Counts_AnswerMinusOneWhenTheyFail()
        {
            var form = new Form();
            var books = new ListBox();
            form.Controls.Add(books);
            form.Show();
            var set = new ThreadSetForms(form);

            Assert.Equal(0, set.GetListBoxCount(books));
            Assert.Equal(-1, set.GetListViewCount(null));
            // After the form is closed, counting fails and gives -1.
            set.FormClose();
            Assert.Equal(-1, set.GetListBoxCount(books));
        }
    }
}
