/*
 * Drives Form1 through its named controls and checks the files it makes and the settings it saves.
 * Each test starts a form with Start, fills the name, size and folder boxes with Fill so output
 * lands in the test's empty folder dir, clicks buttons with PerformClick and checks sizes with
 * Length. Message boxes and the folder dialog are answered from a timer through Messages and
 * WithDialogs, since they block the click. Tests of saved settings first copy the program into
 * dir, save through the form, then run that copy as a separate process and read its config back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Li.CreateFile.Tests
{
    public class Form1Tests : TestBase
    {
        /// <summary>
        /// Pointing the folder box at dir keeps every created file where Length looks for it.
        /// </summary>
        void Fill(Form1 form, string name, string size)
        {
            Find<TextBox>(form, "txtFileName").Text = name;
            Find<TextBox>(form, "txtFileSize").Text = size;
            Find<TextBox>(form, "txtSaveFilePath").Text = dir;
        }

        /// <summary>
        /// FileInfo.Length throws FileNotFoundException when the file is absent, so a file that was
        /// never made fails the test just as a wrong size does.
        /// </summary>
        long Length(string name)
        {
            return new FileInfo(Path.Combine(dir, name)).Length;
        }

        [Fact]
        public void Start_FillsTheCombosFromTheEnums()
        {
            Form1 form = Start();
            foreach (string name in new[] { "cbxFileUnit", "cbxFileUnit2" })
            {
                // Both unit combos are expected to be bound to a DataTable; Texts reads each row's
                // display text through GetItemText.
                Assert.IsType<DataTable>(Find<ComboBox>(form, name).DataSource);
                Assert.Equal(new[] { "KB", "MB", "GB" }, Texts(Find<ComboBox>(form, name)));
            }
            Assert.Equal(new[] { "时间格式", "数字递增" }, Texts(Find<ComboBox>(form, "cbxCreateNameRule")));
            Assert.Equal(new[] { "固定增长", "百分比增长" }, Texts(Find<ComboBox>(form, "cbxIncreaseType")));
        }

        /// <summary>
        /// Size 2 at unit index 0, 1, 2 expects 2 × 1024, 2 × 1024², 2 × 1024³ bytes, so each unit
        /// step is a factor of 1024; the GB row writes a 2 GiB file.
        /// </summary>
        [Theory]
        [InlineData(0, 2L * 1024)]
        [InlineData(1, 2L * 1024 * 1024)]
        [InlineData(2, 2L * 1024 * 1024 * 1024)]
        public void CreateFile_MakesTheSizeInTheChosenUnit(int unit, long bytes)
        {
            Form1 form = Start();
            Fill(form, "demo.txt", "2");
            Find<ComboBox>(form, "cbxFileUnit").SelectedIndex = unit;
            Find<Button>(form, "btnCreateFile").PerformClick();
            Assert.Equal(bytes, Length("demo.txt"));
        }

        [Fact]
        public void CreateFile_WithoutNameOrSize_SaysWhyAndMakesNothing()
        {
            Form1 form = Start();
            Fill(form, "", "2");
            // Messages closes each box and returns its text: an empty name gives only the name
            // message, and an empty size only the size message.
            Assert.Equal(new[] { "请填写文件名称！" }, Messages(Find<Button>(form, "btnCreateFile").PerformClick));
            Fill(form, "demo.txt", "");
            Assert.Equal(new[] { "请填写正确的文件大小！" }, Messages(Find<Button>(form, "btnCreateFile").PerformClick));
            // Neither refused click may leave a file behind.
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void CreateFile_WithoutFolder_UsesTheProgramFolder()
        {
            Form1 form = Start();
            // The folder's GUID name goes into the file name, so this file in the shared program
            // folder cannot clash with another run's.
            Fill(form, "demo-" + Path.GetFileName(dir) + ".txt", "1");
            Find<TextBox>(form, "txtSaveFilePath").Text = "";
            Find<Button>(form, "btnCreateFile").PerformClick();
            // With an empty folder box the file is expected in ApplicationBase; it is deleted here
            // because dir's cleanup does not reach that folder.
            string path = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, Find<TextBox>(form, "txtFileName").Text);
            Assert.Equal(1024, new FileInfo(path).Length);
            File.Delete(path);
        }

        /// <summary>
        /// With cbIsIncreasing on and the default 时间格式 rule, button1 puts _ and today's yyyyMMdd
        /// before the extension, or at the end when there is none.
        /// </summary>
        [Theory]
        [InlineData("hello word.txt", ".txt")]
        [InlineData("hello word", "")]
        public void CreateNow_NamesByDate(string fileName, string extension)
        {
            Form1 form = Start();
            Fill(form, fileName, "1");
            Find<CheckBox>(form, "cbIsIncreasing").Checked = true;
            Find<Button>(form, "button1").PerformClick();
            string name = "hello word_" + DateTime.Now.ToString("yyyyMMdd") + extension;
            Assert.Equal(name, Find<TextBox>(form, "txtCreateFileRuleName").Text);
            Assert.Equal(1024, Length(name));
        }

        /// <summary>
        /// Rule index 1 is 数字递增: the new number is one past the number in the newest file whose
        /// name starts with the stem and a dash.
        /// </summary>
        [Fact]
        public void CreateNow_NumbersOnePastTheNewest()
        {
            Form1 form = Start();
            Fill(form, "demo.txt", "1");
            Find<CheckBox>(form, "cbIsIncreasing").Checked = true;
            Find<ComboBox>(form, "cbxCreateNameRule").SelectedIndex = 1;
            Find<Button>(form, "button1").PerformClick();
            Assert.Equal(1024, Length("demo-1.txt"));
            // The sleep gives demo-7.txt a later write time than demo-1.txt, so 8 comes from the
            // newest file, not from how many files there are.
            Thread.Sleep(50);
            File.WriteAllText(Path.Combine(dir, "demo-7.txt"), "");
            Find<Button>(form, "button1").PerformClick();
            Assert.Equal("demo-8.txt", Find<TextBox>(form, "txtCreateFileRuleName").Text);
            Assert.Equal(1024, Length("demo-8.txt"));
            // A name without an extension counts on as well.
            Find<TextBox>(form, "txtFileName").Text = "note";
            // No note files exist yet, so this click makes note-1; after the sleep it is newest
            // and the next click makes note-2.
            Find<Button>(form, "button1").PerformClick();
            Thread.Sleep(50);
            Find<Button>(form, "button1").PerformClick();
            Assert.Equal(1024, Length("note-2"));
        }

        /// <summary>
        /// Row one is fixed growth, 10 KB + 5 KB = 15; row two is percentage growth, 200 KB + 10% =
        /// 220.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0, "10", "5", 15)]
        [InlineData(1, 0, 0, "200", "10", 220)]
        // Another increase unit is converted to the size's unit: 1 MB is 1024 KB, 2048 KB is 2 MB.
        [InlineData(0, 0, 1, "10", "1", 1034)]
        [InlineData(0, 1, 0, "10", "2048", 12)]
        public void CreateNow_GrowsTheSizeFirst(int increaseType, int unit, int increaseUnit, string size, string increase, long grown)
        {
            Form1 form = Start();
            Fill(form, "demo.txt", size);
            Find<CheckBox>(form, "cbIsIncreaseSize").Checked = true;
            Find<ComboBox>(form, "cbxIncreaseType").SelectedIndex = increaseType;
            Find<ComboBox>(form, "cbxFileUnit").SelectedIndex = unit;
            Find<ComboBox>(form, "cbxFileUnit2").SelectedIndex = increaseUnit;
            Find<TextBox>(form, "txtIncreaseValue").Text = increase;
            Find<Button>(form, "button1").PerformClick();
            // The grown size is written back into the size box before the file is made.
            Assert.Equal(grown.ToString(), Find<TextBox>(form, "txtFileSize").Text);
            // The file is made from the grown size in the size's own unit: 1034 KB is 1034 × 1024
            // bytes, 12 MB is 12 × 1024 × 1024.
            Assert.Equal(grown * (unit == 0 ? 1024 : 1024 * 1024), Length("demo.txt"));
        }

        [Fact]
        public void SaveFolder_ShowsTheChosenFolder()
        {
            Form1 form = Start();
            // Mono's folder dialog: choose its Personal folder and press OK.
            WithDialogs(Find<Button>(form, "btnSaveFilePath").PerformClick, dialog =>
            {
                // The dialog holds one TreeView whose first root lists Personal among its
                // children; Single fails if there is not exactly one match.
                TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Personal");
                dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
            });
            // Pressing OK copies the chosen folder's path into the folder box.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Find<TextBox>(form, "txtSaveFilePath").Text);
        }

        /// <summary>
        /// Fills the form as set, then saves it with 保存配置 into the copy of the program in the test's folder.
        /// </summary>
        void SaveSettings(Action<Form1> set)
        {
            // The copy and its .exe.config must exist at exe, where TestBase pointed MyConfig,
            // before the form loads or saves.
            CopyProgram();
            Form1 form = Start();
            Fill(form, "demo.txt", "3");
            set(form);
            Find<Button>(form, "btnSaveConfig").PerformClick();
        }

        [Fact]
        public void SaveConfig_IsRestoredAtTheNextStart()
        {
            SaveSettings(form =>
            {
                Find<ComboBox>(form, "cbxFileUnit").SelectedIndex = 1;
                Find<CheckBox>(form, "cbIsAutoCreateFile").Checked = true;
            });
            // Read from the copy's own config file: every value is a string, a combo saved as its
            // SelectedIndex and a check box as bool.ToString.
            KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(exe).AppSettings.Settings;
            Assert.Equal("demo.txt", settings["txtFileName"].Value);
            Assert.Equal(dir, settings["txtSaveFilePath"].Value);
            Assert.Equal("1", settings["cbxFileUnit"].Value);
            Assert.Equal("True", settings["cbIsAutoCreateFile"].Value);
            // Unchecked boxes are saved too, as False.
            Assert.Equal("False", settings["cbIsIncreasing"].Value);
            // The next start restores them, and 自动创建文件 makes the file under its plain name and exits.
            Run("Li.CreateFile.exe");
            // 3 MB is the saved size and unit; the plain name follows from cbIsIncreasing being
            // saved as False.
            Assert.Equal(3L * 1024 * 1024, Length("demo.txt"));
        }

        /// <summary>
        /// Each start grows the saved size by 2 of the increase unit, saves it, then makes the next
        /// numbered file. KB: 3 + 2 = 5, then 5 + 2 = 7. MB into a KB size: 3 + 2 × 1024 = 2051,
        /// then 2051 + 2048 = 4099.
        /// </summary>
        [Theory]
        [InlineData(0, 5, 7)]
        [InlineData(1, 3 + 2048, 3 + 2 * 2048)]
        public void StartWithSettings_GrowsSavesAndCreatesOncePerStart(int increaseUnit, long first, long second)
        {
            SaveSettings(form =>
            {
                Find<ComboBox>(form, "cbxFileUnit2").SelectedIndex = increaseUnit;
                Find<CheckBox>(form, "cbIsIncreasing").Checked = true;
                Find<ComboBox>(form, "cbxCreateNameRule").SelectedIndex = 1;
                Find<CheckBox>(form, "cbIsIncreaseSize").Checked = true;
                Find<TextBox>(form, "txtIncreaseValue").Text = "2";
                Find<CheckBox>(form, "cbIsAutoSaveConfig").Checked = true;
                Find<CheckBox>(form, "cbIsAutoCreateFile").Checked = true;
            });
            Run("Li.CreateFile.exe");
            Run("Li.CreateFile.exe");
            Assert.Equal(first * 1024, Length("demo-1.txt"));
            Assert.Equal(second * 1024, Length("demo-2.txt"));
            // Because cbIsAutoSaveConfig writes the grown size back, the second start grows from
            // the first start's result rather than from 3.
            Assert.Equal(second.ToString(), ConfigurationManager.OpenExeConfiguration(exe).AppSettings.Settings["txtFileSize"].Value);
        }

        [Fact]
        public void ChangingTheNameRule_UpdatesThePreview()
        {
            Form1 form = Start();
            Fill(form, "demo.txt", "1");
            Find<CheckBox>(form, "cbIsIncreasing").Checked = true;
            Find<ComboBox>(form, "cbxCreateNameRule").SelectedIndex = 1;
            // Selecting the rule alone refreshes the preview with no click; in the empty folder
            // the next number is 1.
            Assert.Equal("demo-1.txt", Find<TextBox>(form, "txtCreateFileRuleName").Text);
        }

        [Fact]
        public void DoubleClickingTheFolder_OpensItInExplorer()
        {
            // An explorer.exe first on PATH that records the folder it is asked to open.
            string opened = Path.Combine(dir, "opened");
            // The script writes its first argument to the file opened.
            File.WriteAllText(Path.Combine(dir, "explorer.exe"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            // chmod sets the execute bit, without which the script cannot be started as a program.
            Process.Start("chmod", "+x \"" + Path.Combine(dir, "explorer.exe") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH is searched left to right, so dir first makes this explorer.exe the one found.
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            try
            {
                Form1 form = Start();
                TextBox folder = Find<TextBox>(form, "txtSaveFilePath");
                folder.Text = dir;
                Raise(folder, "OnDoubleClick", EventArgs.Empty);
                // The started process runs on its own, so the test polls up to 100 × 100 ms = 10 s
                // for its output.
                for (int i = 0; i < 100 && !File.Exists(opened); i++)
                {
                    Thread.Sleep(100);
                }
                // Trim drops the newline that echo adds.
                Assert.Equal(dir, File.ReadAllText(opened).Trim());
            }
            finally
            {
                // PATH is process-wide, so it is restored even when the test fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void SizeBoxes_TakeDigitsAndBackspaceOnly()
        {
            Form1 form = Start();
            foreach (string name in new[] { "txtFileSize", "txtIncreaseValue" })
            {
                // '5' and backspace '\b' leave Handled false and reach the box; 'a' sets Handled
                // true and is dropped.
                Assert.Equal(new[] { false, false, true }, "5\ba".Select(key =>
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    Raise(Find<TextBox>(form, name), "OnKeyPress", e);
                    return e.Handled;
                }));
            }
            // Pasted text gets past the key check: the size box refuses it and is emptied.
            TextBox size = Find<TextBox>(form, "txtFileSize");
            // Setting Text directly skips KeyPress; the box is expected to show 请输入数字 and to be
            // emptied.
            Assert.Equal(new[] { "请输入数字" }, Messages(() => size.Text = "abc"));
            Assert.Equal("", size.Text);
        }
    }
}
