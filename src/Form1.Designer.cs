namespace Li.CreateFile
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnCreateFile = new System.Windows.Forms.Button();
            this.txtFileSize = new System.Windows.Forms.TextBox();
            this.cbxFileUnit = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCreateFileRuleName = new System.Windows.Forms.TextBox();
            this.btnSaveFilePath = new System.Windows.Forms.Button();
            this.txtSaveFilePath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxCreateNameRule = new System.Windows.Forms.ComboBox();
            this.cbIsIncreaseSize = new System.Windows.Forms.CheckBox();
            this.cbxFileUnit2 = new System.Windows.Forms.ComboBox();
            this.txtIncreaseValue = new System.Windows.Forms.TextBox();
            this.cbIsIncreasing = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxIncreaseType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cbIsAutoSaveConfig = new System.Windows.Forms.CheckBox();
            this.cbIsAutoCreateFile = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCreateFile
            // 
            this.btnCreateFile.Location = new System.Drawing.Point(281, 12);
            this.btnCreateFile.Name = "btnCreateFile";
            this.btnCreateFile.Size = new System.Drawing.Size(107, 47);
            this.btnCreateFile.TabIndex = 0;
            this.btnCreateFile.Text = "单独创建文件";
            this.btnCreateFile.UseVisualStyleBackColor = true;
            this.btnCreateFile.Click += new System.EventHandler(this.btnCreateFile_Click);
            // 
            // txtFileSize
            // 
            this.txtFileSize.Location = new System.Drawing.Point(77, 39);
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.Size = new System.Drawing.Size(100, 21);
            this.txtFileSize.TabIndex = 1;
            this.txtFileSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOnlyInputNumber_KeyPress);
            this.txtFileSize.TextChanged += new System.EventHandler(this.txtFileSize_TextChanged);
            // 
            // cbxFileUnit
            // 
            this.cbxFileUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFileUnit.FormattingEnabled = true;
            this.cbxFileUnit.Items.AddRange(new object[] {
            "KB",
            "MB",
            "GB"});
            this.cbxFileUnit.Location = new System.Drawing.Point(214, 39);
            this.cbxFileUnit.Name = "cbxFileUnit";
            this.cbxFileUnit.Size = new System.Drawing.Size(60, 20);
            this.cbxFileUnit.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "文件大小";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "单位";
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(313, 231);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(75, 23);
            this.btnSaveConfig.TabIndex = 14;
            this.btnSaveConfig.Text = "保存配置";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCreateFileRuleName);
            this.groupBox2.Controls.Add(this.btnSaveFilePath);
            this.groupBox2.Controls.Add(this.txtSaveFilePath);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cbxCreateNameRule);
            this.groupBox2.Controls.Add(this.cbIsIncreaseSize);
            this.groupBox2.Controls.Add(this.cbxFileUnit2);
            this.groupBox2.Controls.Add(this.txtIncreaseValue);
            this.groupBox2.Controls.Add(this.cbIsIncreasing);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cbxIncreaseType);
            this.groupBox2.Location = new System.Drawing.Point(12, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(375, 128);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "文件设置";
            // 
            // txtCreateFileRuleName
            // 
            this.txtCreateFileRuleName.Enabled = false;
            this.txtCreateFileRuleName.Location = new System.Drawing.Point(240, 59);
            this.txtCreateFileRuleName.Name = "txtCreateFileRuleName";
            this.txtCreateFileRuleName.Size = new System.Drawing.Size(124, 21);
            this.txtCreateFileRuleName.TabIndex = 13;
            // 
            // btnSaveFilePath
            // 
            this.btnSaveFilePath.Location = new System.Drawing.Point(13, 27);
            this.btnSaveFilePath.Name = "btnSaveFilePath";
            this.btnSaveFilePath.Size = new System.Drawing.Size(75, 23);
            this.btnSaveFilePath.TabIndex = 12;
            this.btnSaveFilePath.Text = "保存位置";
            this.btnSaveFilePath.UseVisualStyleBackColor = true;
            this.btnSaveFilePath.Click += new System.EventHandler(this.btnSaveFilePath_Click);
            // 
            // txtSaveFilePath
            // 
            this.txtSaveFilePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtSaveFilePath.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSaveFilePath.Location = new System.Drawing.Point(93, 27);
            this.txtSaveFilePath.Name = "txtSaveFilePath";
            this.txtSaveFilePath.ReadOnly = true;
            this.txtSaveFilePath.Size = new System.Drawing.Size(276, 21);
            this.txtSaveFilePath.TabIndex = 10;
            this.txtSaveFilePath.DoubleClick += new System.EventHandler(this.txtSaveFilePath_DoubleClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(88, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "创建类型";
            // 
            // cbxCreateNameRule
            // 
            this.cbxCreateNameRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCreateNameRule.FormattingEnabled = true;
            this.cbxCreateNameRule.Items.AddRange(new object[] {
            "时间格式",
            "数字递增"});
            this.cbxCreateNameRule.Location = new System.Drawing.Point(143, 60);
            this.cbxCreateNameRule.Name = "cbxCreateNameRule";
            this.cbxCreateNameRule.Size = new System.Drawing.Size(91, 20);
            this.cbxCreateNameRule.TabIndex = 10;
            this.cbxCreateNameRule.SelectedIndexChanged += new System.EventHandler(this.cbxCreateNameRule_SelectedIndexChanged);
            // 
            // cbIsIncreaseSize
            // 
            this.cbIsIncreaseSize.AutoSize = true;
            this.cbIsIncreaseSize.Location = new System.Drawing.Point(13, 91);
            this.cbIsIncreaseSize.Name = "cbIsIncreaseSize";
            this.cbIsIncreaseSize.Size = new System.Drawing.Size(72, 16);
            this.cbIsIncreaseSize.TabIndex = 9;
            this.cbIsIncreaseSize.Text = "大小递增";
            this.cbIsIncreaseSize.UseVisualStyleBackColor = true;
            // 
            // cbxFileUnit2
            // 
            this.cbxFileUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFileUnit2.FormattingEnabled = true;
            this.cbxFileUnit2.Items.AddRange(new object[] {
            "KB",
            "MB",
            "GB"});
            this.cbxFileUnit2.Location = new System.Drawing.Point(304, 89);
            this.cbxFileUnit2.Name = "cbxFileUnit2";
            this.cbxFileUnit2.Size = new System.Drawing.Size(60, 20);
            this.cbxFileUnit2.TabIndex = 8;
            // 
            // txtIncreaseValue
            // 
            this.txtIncreaseValue.Location = new System.Drawing.Point(240, 88);
            this.txtIncreaseValue.Name = "txtIncreaseValue";
            this.txtIncreaseValue.Size = new System.Drawing.Size(60, 21);
            this.txtIncreaseValue.TabIndex = 3;
            this.txtIncreaseValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOnlyInputNumber_KeyPress);
            // 
            // cbIsIncreasing
            // 
            this.cbIsIncreasing.AutoSize = true;
            this.cbIsIncreasing.Location = new System.Drawing.Point(13, 62);
            this.cbIsIncreasing.Name = "cbIsIncreasing";
            this.cbIsIncreasing.Size = new System.Drawing.Size(72, 16);
            this.cbIsIncreasing.TabIndex = 2;
            this.cbIsIncreasing.Text = "文件递增";
            this.cbIsIncreasing.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(88, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "递增类型";
            // 
            // cbxIncreaseType
            // 
            this.cbxIncreaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIncreaseType.FormattingEnabled = true;
            this.cbxIncreaseType.Items.AddRange(new object[] {
            "固定增长",
            "百分比增长"});
            this.cbxIncreaseType.Location = new System.Drawing.Point(143, 88);
            this.cbxIncreaseType.Name = "cbxIncreaseType";
            this.cbxIncreaseType.Size = new System.Drawing.Size(91, 20);
            this.cbxIncreaseType.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "文件名称";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(77, 12);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(197, 21);
            this.txtFileName.TabIndex = 9;
            this.txtFileName.Text = "hello word.txt";
            // 
            // cbIsAutoSaveConfig
            // 
            this.cbIsAutoSaveConfig.AutoSize = true;
            this.cbIsAutoSaveConfig.Location = new System.Drawing.Point(115, 215);
            this.cbIsAutoSaveConfig.Name = "cbIsAutoSaveConfig";
            this.cbIsAutoSaveConfig.Size = new System.Drawing.Size(96, 16);
            this.cbIsAutoSaveConfig.TabIndex = 15;
            this.cbIsAutoSaveConfig.Text = "自动保存配置";
            this.cbIsAutoSaveConfig.UseVisualStyleBackColor = true;
            // 
            // cbIsAutoCreateFile
            // 
            this.cbIsAutoCreateFile.AutoSize = true;
            this.cbIsAutoCreateFile.Location = new System.Drawing.Point(12, 215);
            this.cbIsAutoCreateFile.Name = "cbIsAutoCreateFile";
            this.cbIsAutoCreateFile.Size = new System.Drawing.Size(96, 16);
            this.cbIsAutoCreateFile.TabIndex = 16;
            this.cbIsAutoCreateFile.Text = "自动创建文件";
            this.cbIsAutoCreateFile.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(232, 231);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "立即创建";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 251);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(191, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = " [Sample丶Author] 原创 2020.12.19";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(400, 272);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cbIsAutoCreateFile);
            this.Controls.Add(this.cbIsAutoSaveConfig);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxFileUnit);
            this.Controls.Add(this.txtFileSize);
            this.Controls.Add(this.btnCreateFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "文件生成器v1.2 [www.52pojie.cn]";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCreateFile;
        private System.Windows.Forms.TextBox txtFileSize;
        private System.Windows.Forms.ComboBox cbxFileUnit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxIncreaseType;
        private System.Windows.Forms.CheckBox cbIsIncreasing;
        private System.Windows.Forms.TextBox txtIncreaseValue;
        private System.Windows.Forms.ComboBox cbxFileUnit2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.CheckBox cbIsIncreaseSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxCreateNameRule;
        private System.Windows.Forms.Button btnSaveFilePath;
        private System.Windows.Forms.TextBox txtSaveFilePath;
        private System.Windows.Forms.TextBox txtCreateFileRuleName;
        private System.Windows.Forms.CheckBox cbIsAutoSaveConfig;
        private System.Windows.Forms.CheckBox cbIsAutoCreateFile;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
    }
}
