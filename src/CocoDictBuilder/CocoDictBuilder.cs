/*
 * Lets the user choose a dictionary file and an output folder, then runs an external builder.exe
 * that turns the dictionary into a .dat file. The two browse handlers fill the path boxes and
 * remember the last folders used so the next dialog opens there. The generate handler works out
 * the output path and passes it, the dictionary path and a character list to the builder as quoted
 * arguments. Lines the builder writes to standard output and standard error are appended to the
 * read-only console box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
namespace CocoDictBuilder
{
    public partial class 可可拼音词库生成器 : Form
    {
        /// <summary>
        /// Folder of the last dictionary file picked, used as the next dialog's starting folder;
        /// null until a file is chosen.
        /// </summary>
        private string lastDictPath;

        private string lastOutputPath;

        private delegate void SetTextCallBack(string text);

        /// <summary>
        /// 输出文件的路径
        /// </summary>
        private string outputFilePath;

        public 可可拼音词库生成器()
        {
            InitializeComponent();
        }

        private void dictSelBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "请选择词库文件";
            openFileDialog.Filter = "词库文件(*.txt,*.dat)|*.txt;*.dat";
            openFileDialog.RestoreDirectory = true;
            if (this.lastDictPath != null && this.lastDictPath.Length > 0)
            {
                openFileDialog.InitialDirectory = this.lastDictPath;
            }
            else
            {
                openFileDialog.InitialDirectory = Environment.CurrentDirectory;
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.dictText.Text = openFileDialog.FileName;
                this.lastDictPath = Path.GetDirectoryName(openFileDialog.FileName);
            }
        }

        private void outputBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (this.lastOutputPath != null && this.lastOutputPath.Length > 0)
            {
                folderBrowserDialog.SelectedPath = this.lastOutputPath;
            }
            else
            {
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            }
            folderBrowserDialog.Description = "请选择输出文件夹";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.outputText.Text = folderBrowserDialog.SelectedPath;
                this.lastOutputPath = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Output path example: dictionary C:\words\pinyin.txt with an empty output box gives
        /// C:\words\pinyin.dat next to the source.
        /// </summary>
        private void genDictBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.dictText.Text))
            {
                MessageBox.Show(this, "请选择词库文件！", "提示");
                return;
            }
            string outputFileName = Path.GetFileNameWithoutExtension(this.dictText.Text);
            outputFileName += ".dat";
            if (string.IsNullOrEmpty(this.outputText.Text))
            {
                this.outputFilePath = Path.Combine(Path.GetDirectoryName(this.dictText.Text), outputFileName);
            }
            else
            {
                this.outputFilePath = Path.Combine(this.outputText.Text, outputFileName);
            }
            // Compared as full paths, ignoring case, so that a .dat dictionary in the same folder
            // (for example C:\words\pinyin.dat) is refused rather than passed to the builder as
            // its own output file.
            if (string.Equals(Path.GetFullPath(this.outputFilePath), Path.GetFullPath(this.dictText.Text), StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(this, "输出文件不能与词库文件相同，请选择其他输出目录！", "提示");
                return;
            }
            // Resolved against the current working directory, as builder.exe is, so both must sit
            // under that directory.
            string validCharsPath = Path.Combine(Environment.CurrentDirectory, "data", "valid_utf16.txt");
            string command = string.Format("\"{0}\" \"{1}\" \"{2}\"", this.dictText.Text, validCharsPath, this.outputFilePath);
            this.exeCommand(command);
        }

        private void exeCommand(string command)
        {
            this.appendToConsole("生成词库执行中...");
            try
            {
                // If builder.exe cannot be started, the exception is caught below and its message
                // is shown in a box.
                ProcessStartInfo processStartInfo = new ProcessStartInfo(Path.Combine(Environment.CurrentDirectory, "bin", "builder.exe"));
                processStartInfo.Arguments = command;
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                using (Process process = new Process())
                {
                    process.StartInfo = processStartInfo;
                    // Shell execution must be off for the standard streams to be redirected.
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.RedirectStandardInput = true;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.Start();
                    // Handlers are attached before the asynchronous reads begin, so no line is
                    // raised before a handler exists; both streams share one handler.
                    process.OutputDataReceived += new DataReceivedEventHandler(this.process_OutputDataReceived);
                    process.ErrorDataReceived += new DataReceivedEventHandler(this.process_OutputDataReceived);
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    // This blocks the UI thread until the builder exits.
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void appendToConsole(string text)
        {
            this.consoleText.AppendText(text);
            this.consoleText.AppendText("\r\n");
        }

        private void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data marks the end of a stream and is not written.
            if (e != null && e.Data != null)
            {
                // Called on a thread-pool thread, so the append is posted to the UI thread;
                // BeginInvoke does not wait, whereas Invoke would block while the UI thread sits
                // in WaitForExit.
                base.BeginInvoke(new SetTextCallBack(this.appendToConsole), new object[]
                {
                    e.Data
                });
            }
        }
    }
}
