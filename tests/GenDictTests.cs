/*
 * Drives the 可可拼音词库生成器 form through controls looked up by name: each test fills dictText and
 * outputText, presses genDictBtn, then checks consoleText, the message box shown, or the files
 * left on disk. The constructor points the current directory at the app's build output. It also
 * creates a private work folder and shows the form, and Dispose removes both.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
namespace CocoDictBuilder.Tests
{
    // Every test that creates a form stays in this one class: Mono's Windows Forms is not thread-safe.
    public class GenDictTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own folder.
        /// </summary>
        private readonly string workDir = Path.Combine(Path.GetTempPath(), "cocodict-" + Guid.NewGuid().ToString("N"));

        private readonly 可可拼音词库生成器 form = new 可可拼音词库生成器();

        public GenDictTests()
        {
            // tests/bin/<Configuration>/net48/ -> the app's own output, which holds bin/builder.exe and data/
            string testDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // For tests/bin/Debug/net48 this yields "Debug", so the tests use the app build of the
            // same configuration.
            string configuration = Path.GetFileName(Path.GetDirectoryName(testDir));
            // Four ".." steps climb from net48 past Debug, bin and tests to the repository root.
            Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(testDir, "..", "..", "..", "..",
                "src", "CocoDictBuilder", "bin", configuration, "net48"));
            Directory.CreateDirectory(this.workDir);
            // Showing the form creates its handle, which BeginInvoke needs before it can deliver
            // builder output.
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
            // Recursive, so any generated 词库.dat is removed too.
            Directory.Delete(this.workDir, true);
        }

        private string Generate(string outputFolder)
        {
            string dict = Path.Combine(this.workDir, "词库.txt");
            // One entry is space-separated and the other tab-separated, so the expected "kept 2"
            // covers both separators.
            File.WriteAllLines(dict, new[] { "中国 100 zhong guo", "你好\t50 ni hao" }, Encoding.Unicode);
            this.form.Controls["dictText"].Text = dict;
            this.form.Controls["outputText"].Text = outputFolder;
            ((Button)this.form.Controls["genDictBtn"]).PerformClick();
            // the builder's lines reach the console through BeginInvoke: pump until its last one, within a bound
            DateTime end = DateTime.Now.AddSeconds(20);
            // The loop stops at the "wrote " line or after 20 seconds; on timeout the assertions
            // below fail instead of hanging.
            while (!this.form.Controls["consoleText"].Text.Contains("wrote ") && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            string console = this.form.Controls["consoleText"].Text;
            Assert.StartsWith("生成词库执行中...", console);
            Assert.Contains("read 2 entries, kept 2", console);
            return console;
        }

        [Fact]
        public void WritesTheDatIntoTheChosenOutputFolder()
        {
            string output = Directory.CreateDirectory(Path.Combine(this.workDir, "out")).FullName;
            string console = this.Generate(output);
            // The output name is the dictionary's base name with .dat, here out/词库.dat.
            Assert.Contains("wrote " + Path.Combine(output, "词库.dat"), console);
            Assert.True(File.Exists(Path.Combine(output, "词库.dat")));
        }

        [Fact]
        public void WritesTheDatBesideTheDictionaryWhenNoOutputFolder()
        {
            // With a blank output folder, the .dat lands in the dictionary's own folder.
            this.Generate("");
            Assert.True(File.Exists(Path.Combine(this.workDir, "词库.dat")));
        }

        // Presses 生成词库 and closes the 提示 box that it shows; returns the box's message.
        private string GenerateAndCloseTheMessage()
        {
            string shown = null;
            // A Windows Forms timer, so Tick runs on the UI thread while the modal box runs its
            // own loop.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "提示");
                if (box != null)
                {
                    // Stopped first so later ticks cannot touch the box again.
                    timer.Stop();
                    // Mono's message box draws its text itself: read it from the box's fields.
                    shown = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Select(f => f.GetValue(box) as string).FirstOrDefault(s => s != null && s.Contains("！"));
                    box.Close();
                }
            };
            timer.Start();
            ((Button)this.form.Controls["genDictBtn"]).PerformClick();
            // The click returns only after the box closes, so the timer is done by then.
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void AsksForADictionaryFileAndRunsNothingWithoutOne()
        {
            Assert.Equal("请选择词库文件！", this.GenerateAndCloseTheMessage());
            // An empty console shows that no build was started.
            Assert.Equal("", this.form.Controls["consoleText"].Text);
        }

        [Fact]
        public void LeavesADatDictionaryUntouchedWhenTheOutputWouldOverwriteIt()
        {
            string dict = Path.Combine(this.workDir, "词库.dat");
            // A blank output folder would make the output path this same 词库.dat.
            File.WriteAllLines(dict, new[] { "中国 100 zhong guo", "龘 1 da" }, Encoding.Unicode);
            this.form.Controls["dictText"].Text = dict;
            Assert.Equal("输出文件不能与词库文件相同，请选择其他输出目录！", this.GenerateAndCloseTheMessage());
            Assert.Equal("", this.form.Controls["consoleText"].Text);
            Assert.Equal(new[] { "中国 100 zhong guo", "龘 1 da" }, File.ReadAllLines(dict, Encoding.Unicode));
        }
    }
}
