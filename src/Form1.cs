/*
 * Creates files of a chosen size and keeps its settings between runs through MyConfig, using each
 * control's Name as the key. On load it restores the saved control values and can grow the saved
 * size by a fixed amount or a percentage. It then builds a file name from the chosen rule and,
 * when the auto options are checked, saves the settings, writes one file and exits. The buttons
 * reuse the same helpers: getFilePath picks the folder, CreateFileName builds the name,
 * getFileLongFileUnit converts size and unit to bytes, and CreateFile passes path and byte count
 * to MyCreateFile. Combo items are cast by SelectedIndex to the enums, so item order must match
 * enum values.
 */
using Li.CreateFile.MyClass;
using Li.CreateFile.MyEnum;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Li.CreateFile
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // InitConfig below restores SelectedIndex values from saved numbers, so the lists are
            // filled before it runs.
            MyEnumInit.Init_FileUnitToCombox(cbxFileUnit);
            MyEnumInit.Init_FileUnitToCombox(cbxFileUnit2);
            MyEnumInit.Init_MyEnumCreateNameRuleToCombox(cbxCreateNameRule);
            MyEnumInit.Init_MyEnumIncreaseTypeToCombox(cbxIncreaseType);

            // InitFileSize reads the increment text box and combo boxes restored by InitConfig, so
            // the two must run in this order; saving the grown size makes each launch grow from
            // the last one, e.g. saved 10 MB with a fixed 5 MB step gives 15, then 20 on the next
            // run.
            InitConfig();
            InitFileSize();
            if (cbIsAutoSaveConfig.Checked)
            {
                SaveFileSize();
            }
            // The name needs the restored file name, rule and increasing flag, so it is built only
            // after InitConfig.
            txtCreateFileRuleName.Text = CreateFileName(txtFileName.Text, cbIsIncreasing.Checked, cbxCreateNameRule);
            if (cbIsAutoSaveConfig.Checked)
            {
                SaveConfig();
            }
            if (cbIsAutoCreateFile.Checked)
            {
                // Unattended run: writes one file with the rule-based name and the grown size,
                // then ends the application without showing the form for use.
                CreateFile(getFilePath(), txtCreateFileRuleName.Text, txtFileSize.Text);
                Application.Exit();
            }
        }

        /// <summary>
        /// 文件名称创建规则
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="IsIncreasing"></param>
        /// <param name="cbx"></param>
        /// <returns></returns>
        string CreateFileName(string filename, bool IsIncreasing, ComboBox cbx)
        {
            // With the increasing option off the name is returned exactly as typed, even if empty.
            if (!IsIncreasing)
            {
                return filename;
            }
            if (string.IsNullOrEmpty(filename))
            {
                return string.Empty;
            }
            //文件后格式
            string[] a = filename.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            string extname = string.Empty;
            // The extension is the text after the last dot, and only when the split gives more
            // than one piece, e.g. "hello word.txt" gives "txt" and "hello word"; a name with no
            // dot, or ".txt", keeps no extension.
            if (a.Length > 1)
            {
                extname = a[a.Length - 1];
                filename = filename.Replace("." + extname, "");
            }
            // A SelectedIndex of -1 matches no case, so the base name only gets its extension
            // back.
            switch ((MyEnumCreateNameRule)cbx.SelectedIndex)
            {
                case MyEnumCreateNameRule.时间格式:
                    // Appends an underscore and the current date as yyyyMMdd, so runs on the same
                    // day produce the same name.
                    filename = string.Format("{0}_{1}", filename, DateTime.Now.ToString("yyyyMMdd"));
                    break;
                case MyEnumCreateNameRule.数字递增:
                    // Number rule: the newest file starting with "name-" supplies the last number,
                    // e.g. "hello word-3.txt" splits to "3" and "txt", and "hello word-3" to "3", so the
                    // next is 4.
                    FileTimeInfo model = FileTimeInfo.GetLatestFileTimeInfo(getFilePath(), string.Format("{0}-", filename));
                    int num = 1;
                    if (model != null)
                    {
                        string[] b = model.FileName.Split(new string[] { filename, "-", "." }, StringSplitOptions.RemoveEmptyEntries);
                        // A match must leave at least two pieces when there is an extension, or
                        // one without; otherwise numbering restarts at 1.
                        num = b.Length >= (string.IsNullOrEmpty(extname) ? 1 : 2) ? Convert.ToInt32(b[0]) + 1 : 1;
                    }
                    filename = string.Format("{0}-{1}", filename, num);
                    break;
            }
            return filename + (string.IsNullOrEmpty(extname) ? string.Empty : "." + extname);
        }

        /// <summary>
        /// An empty folder box falls back to the application's base directory.
        /// </summary>
        private string getFilePath()
        {
            string filepath = txtSaveFilePath.Text;
            if (string.IsNullOrEmpty(filepath))
            {
                filepath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//当前文件夹
            }
            return filepath;
        }
        private void CreateFile(string filepath, string filename, string filesize)
        {
            //保存路径
            string s_filesSourcePath = filepath;
            // Empty name or size shows a message and writes nothing.
            if (string.IsNullOrEmpty(filename))
            {
                MessageBox.Show("请填写文件名称！");
                return;
            }
            if (string.IsNullOrEmpty(filesize))
            {
                MessageBox.Show("请填写正确的文件大小！");
                return;
            }
            //文件断路径
            if (string.IsNullOrEmpty(s_filesSourcePath))
            {
                s_filesSourcePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + string.Format(@"\{0}", filename);
            }
            else
            {
                // Folder and name are joined with a backslash, so a folder ending in a backslash
                // yields a doubled one.
                s_filesSourcePath = string.Format("{0}\\{1}", s_filesSourcePath, filename);
            }
            //如果传入进来的文件长度大于0且不是NULL
            if (!string.IsNullOrEmpty(filesize))
            {
                // The size is always read in cbxFileUnit's unit, whatever unit the growth used,
                // e.g. "2" with MB gives 2 * 1024 * 1024 = 2097152 bytes; the key filter and the
                // TextChanged check keep the text to digits for Convert.ToInt64.
                long lThisFileSize = getFileLongFileUnit(Convert.ToInt64(filesize), (MyEnumFileUnit)cbxFileUnit.SelectedIndex);
                filesize += new Random().Next(9999).ToString();
                MyCreateFile.CreateFixedSizeFile(s_filesSourcePath, lThisFileSize);
            }
        }

        /// <summary>
        /// Multiplies by 1024 per unit step in long arithmetic, e.g. 3 GB gives 3221225472; any
        /// index other than MB or GB, including -1, counts as KB.
        /// </summary>
        long getFileLongFileUnit(long fileSize, MyEnumFileUnit unit)
        {
            long lThisFileSize = 0;
            switch (unit)
            {
                case MyEnumFileUnit.MB:
                    lThisFileSize = fileSize * 1024 * 1024;
                    break;
                case MyEnumFileUnit.GB:
                    lThisFileSize = fileSize * 1024 * 1024 * 1024;
                    break;
                default://KB
                    lThisFileSize = fileSize * 1024;
                    break;
            }
            return lThisFileSize;
        }

        void InitConfig()
        {
            // Text boxes take whatever GetAppConfig returns, while combo and check boxes keep
            // their defaults when the stored value is empty.
            txtFileName.Text = MyConfig.GetAppConfig(txtFileName.Name);
            txtFileSize.Text = MyConfig.GetAppConfig(txtFileSize.Name);
            txtSaveFilePath.Text = MyConfig.GetAppConfig(txtSaveFilePath.Name);
            txtIncreaseValue.Text = MyConfig.GetAppConfig(txtIncreaseValue.Name);
            InitCombox(cbxIncreaseType, cbxIncreaseType.Name);
            InitCombox(cbxCreateNameRule, cbxCreateNameRule.Name);
            InitCombox(cbxFileUnit, cbxFileUnit.Name);
            InitCombox(cbxFileUnit2, cbxFileUnit2.Name);
            // Check boxes are restored after the combo boxes, so while the rule index is being
            // restored cbIsIncreasing still holds its unchecked default.
            InitCheck(cbIsIncreasing, cbIsIncreasing.Name);
            InitCheck(cbIsIncreaseSize, cbIsIncreaseSize.Name);
            InitCheck(cbIsAutoSaveConfig, cbIsAutoSaveConfig.Name);
            InitCheck(cbIsAutoCreateFile, cbIsAutoCreateFile.Name);
        }
        void InitCheck(CheckBox cb, string getAppConfigKey)
        {
            string value = MyConfig.GetAppConfig(cb.Name);
            if (!string.IsNullOrEmpty(value))
            {
                // Comparison with "True" ignores case; any other non-empty text unchecks the box.
                cb.Checked = value.ToUpper() == bool.TrueString.ToUpper();
            }
        }
        void InitCombox(ComboBox cbx, string getAppConfigKey)
        {
            string value = MyConfig.GetAppConfig(cbx.Name);
            if (!string.IsNullOrEmpty(value))
            {
                // The stored text is the index written by SaveConfig, parsed back with
                // Convert.ToInt32.
                cbx.SelectedIndex = Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// 初始化文件大小
        /// </summary>
        void InitFileSize()
        {
            // The base size comes from the saved config rather than the text box, so the growth
            // starts from the last saved value.
            string value = MyConfig.GetAppConfig(txtFileSize.Name); //文件大小

            int incValue = Convert.ToInt32(string.IsNullOrEmpty(txtIncreaseValue.Text) ? "0" : txtIncreaseValue.Text);//增长
            long fileSize = string.IsNullOrEmpty(value) ? 0 : Convert.ToInt64(value);
            // With size growth off the restored size is left as it is.
            if (!cbIsIncreaseSize.Checked)
            {
                return;
            }
            switch ((MyEnumIncreaseType)cbxIncreaseType.SelectedIndex)
            {
                case MyEnumIncreaseType.固定增长:

                    // Same units add the increment directly; otherwise the increment is turned
                    // into bytes and divided down to the size unit with integer division, e.g.
                    // size in MB plus 2 GB adds 2048, but plus 512 KB adds 0.
                    if (cbxFileUnit.SelectedIndex == cbxFileUnit2.SelectedIndex)
                    {
                        fileSize += incValue;
                    }
                    else
                    {
                        switch ((MyEnumFileUnit)cbxFileUnit.SelectedIndex)
                        {
                            case MyEnumFileUnit.KB:
                                fileSize += getFileLongFileUnit(incValue, (MyEnumFileUnit)cbxFileUnit2.SelectedIndex) / 1024;
                                break;
                            case MyEnumFileUnit.MB:
                                fileSize += getFileLongFileUnit(incValue, (MyEnumFileUnit)cbxFileUnit2.SelectedIndex) / 1024 / 1024;
                                break;
                            case MyEnumFileUnit.GB:
                                fileSize += getFileLongFileUnit(incValue, (MyEnumFileUnit)cbxFileUnit2.SelectedIndex) / 1024 / 1024 / 1024;
                                break;

                        }
                    }
                    break;
                case MyEnumIncreaseType.百分比增长:
                    // Percentage growth, e.g. 100 at 15 gives 115; Convert.ToInt64 rounds halves
                    // to even, so 10 at 25 gives 12.5 and then 12.
                    double dValue = Convert.ToDouble(fileSize) * (1 + Convert.ToDouble(incValue) / 100);
                    fileSize = Convert.ToInt64(dValue);
                    break;
            }
            txtFileSize.Text = fileSize.ToString();
        }
        void SaveFileSize()
        {
            // Stores only the grown size so the next launch continues from it.
            MyConfig.AutoCreateOrUpdate(txtFileSize.Name, txtFileSize.Text.Trim());
        }
        /// <summary>
        /// Keys mirror InitConfig: text is trimmed, combo boxes store their index (-1 when none is
        /// selected) and check boxes store "True" or "False".
        /// </summary>
        void SaveConfig()
        {
            MyConfig.AutoCreateOrUpdate(txtFileName.Name, txtFileName.Text.Trim());
            MyConfig.AutoCreateOrUpdate(txtFileSize.Name, txtFileSize.Text.Trim());
            MyConfig.AutoCreateOrUpdate(txtSaveFilePath.Name, txtSaveFilePath.Text.Trim());
            MyConfig.AutoCreateOrUpdate(txtIncreaseValue.Name, txtIncreaseValue.Text.Trim());

            MyConfig.AutoCreateOrUpdate(cbxIncreaseType.Name, cbxIncreaseType.SelectedIndex.ToString());
            MyConfig.AutoCreateOrUpdate(cbxCreateNameRule.Name, cbxCreateNameRule.SelectedIndex.ToString());
            MyConfig.AutoCreateOrUpdate(cbxFileUnit.Name, cbxFileUnit.SelectedIndex.ToString());
            MyConfig.AutoCreateOrUpdate(cbxFileUnit2.Name, cbxFileUnit2.SelectedIndex.ToString());

            MyConfig.AutoCreateOrUpdate(cbIsIncreasing.Name, cbIsIncreasing.Checked.ToString());
            MyConfig.AutoCreateOrUpdate(cbIsIncreaseSize.Name, cbIsIncreaseSize.Checked.ToString());
            MyConfig.AutoCreateOrUpdate(cbIsAutoSaveConfig.Name, cbIsAutoSaveConfig.Checked.ToString());
            MyConfig.AutoCreateOrUpdate(cbIsAutoCreateFile.Name, cbIsAutoCreateFile.Checked.ToString());
        }
        #region 通用事件
        private void btnCreateFile_Click(object sender, EventArgs e)
        {
            // Uses the typed name and size as they are, with no name rule and no growth.
            CreateFile(getFilePath(), txtFileName.Text, txtFileSize.Text);
        }

        private void btnSaveFilePath_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Cancelling the dialog leaves the current folder unchanged.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                path = fbd.SelectedPath;
            }
            if (!string.IsNullOrEmpty(path))
            {
                txtSaveFilePath.Text = path;
            }
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }


        private void cbxCreateNameRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFileName.Text)) { return; }
            // During load this returns early because the increasing box is not yet restored, and
            // Form1_Load builds the name afterwards.
            if (!cbIsIncreasing.Checked) { return; }
            txtCreateFileRuleName.Text = CreateFileName(txtFileName.Text, cbIsIncreasing.Checked, cbxCreateNameRule);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (cbIsIncreaseSize.Checked)
            {
                // Each click grows the size in the box, so repeated clicks compound, e.g. 10 with
                // a fixed step of 5 gives 15, then 20.
                txtFileSize.Text = getImmediatelyFileSize(txtFileSize.Text).ToString();
            }
            txtCreateFileRuleName.Text = CreateFileName(txtFileName.Text, cbIsIncreasing.Checked, cbxCreateNameRule);
            CreateFile(getFilePath(), txtCreateFileRuleName.Text, txtFileSize.Text);
        }

        /// <summary>
        /// Repeats InitFileSize's arithmetic on the given text instead of the saved value,
        /// returning -1 when size growth is off.
        /// </summary>
        private long getImmediatelyFileSize(string fileSize)
        {
            if (!cbIsIncreaseSize.Checked)
            {
                return -1;
            }

            int incValue = Convert.ToInt32(string.IsNullOrEmpty(txtIncreaseValue.Text) ? "0" : txtIncreaseValue.Text);//增长
            long lFileSize = string.IsNullOrEmpty(fileSize) ? 0 : Convert.ToInt64(fileSize);
            switch ((MyEnumIncreaseType)cbxIncreaseType.SelectedIndex)
            {
                case MyEnumIncreaseType.固定增长:

                    if (cbxFileUnit.SelectedIndex == cbxFileUnit2.SelectedIndex)
                    {
                        lFileSize += incValue;
                    }
                    else
                    {
                        switch ((MyEnumFileUnit)cbxFileUnit.SelectedIndex)
                        {
                            case MyEnumFileUnit.KB:
                                lFileSize += getFileLongFileUnit(incValue, (MyEnumFileUnit)cbxFileUnit2.SelectedIndex) / 1024;
                                break;
                            case MyEnumFileUnit.MB:
                                lFileSize += getFileLongFileUnit(incValue, (MyEnumFileUnit)cbxFileUnit2.SelectedIndex) / 1024 / 1024;
                                break;
                            case MyEnumFileUnit.GB:
                                lFileSize += getFileLongFileUnit(incValue, (MyEnumFileUnit)cbxFileUnit2.SelectedIndex) / 1024 / 1024 / 1024;
                                break;
                        }
                    }
                    break;
                case MyEnumIncreaseType.百分比增长:
                    double dValue = Convert.ToDouble(lFileSize) * (1 + Convert.ToDouble(incValue) / 100);
                    lFileSize = Convert.ToInt64(dValue);
                    break;
            }
            return lFileSize;
        }

        private void txtFileSize_TextChanged(object sender, EventArgs e)
        {
            // Catches non-digit text that bypasses the key filter, such as pasted text; empty text
            // matches and is kept.
            Regex regextxt = new Regex(@"^[0-9]*$");
            if (!regextxt.IsMatch(((TextBox)sender).Text))
            {
                MessageBox.Show("请输入数字");
                txtFileSize.Text = null;
            }
        }

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOnlyInputNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 8 is Backspace and 48 to 57 are the digits 0 to 9; every other key is
            // swallowed.
            if (e.KeyChar != (char)8)
            {
                //检查是否为非法字符
                if ((e.KeyChar < 48 || e.KeyChar > 57))
                    e.Handled = true;
            }
        }

        private void txtSaveFilePath_DoubleClick(object sender, EventArgs e)
        {
            string filePath = ((TextBox)sender).Text;
            if (!string.IsNullOrEmpty(filePath))
            {
                // Opens Explorer on the chosen folder.
                System.Diagnostics.Process.Start("explorer.exe", filePath);
            }
        }
        #endregion
    }

}
