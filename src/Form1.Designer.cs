namespace melnonex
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSend = new System.Windows.Forms.GroupBox();
            this.chkSendList = new System.Windows.Forms.CheckedListBox();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnPicture = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.grpAccount = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSite = new System.Windows.Forms.ComboBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkDelList = new System.Windows.Forms.CheckedListBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.flpAd = new System.Windows.Forms.FlowLayoutPanel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grpSend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.grpAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSend
            // 
            this.grpSend.Controls.Add(this.chkSendList);
            this.grpSend.Location = new System.Drawing.Point(12, 12);
            this.grpSend.Name = "grpSend";
            this.grpSend.Size = new System.Drawing.Size(200, 230);
            this.grpSend.TabIndex = 0;
            this.grpSend.TabStop = false;
            this.grpSend.Text = "发送到";
            // 
            // chkSendList
            // 
            this.chkSendList.CheckOnClick = true;
            this.chkSendList.Location = new System.Drawing.Point(6, 20);
            this.chkSendList.Name = "chkSendList";
            this.chkSendList.Size = new System.Drawing.Size(188, 196);
            this.chkSendList.TabIndex = 0;
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(224, 18);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(404, 114);
            this.txtContent.TabIndex = 1;
            // 
            // picImage
            // 
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.Location = new System.Drawing.Point(224, 142);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(160, 100);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            // 
            // btnPicture
            // 
            this.btnPicture.Location = new System.Drawing.Point(396, 142);
            this.btnPicture.Name = "btnPicture";
            this.btnPicture.Size = new System.Drawing.Size(90, 23);
            this.btnPicture.TabIndex = 3;
            this.btnPicture.Text = "添加图片";
            this.btnPicture.UseVisualStyleBackColor = true;
            this.btnPicture.Click += new System.EventHandler(this.btnPicture_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(538, 219);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // grpAccount
            // 
            this.grpAccount.Controls.Add(this.label1);
            this.grpAccount.Controls.Add(this.label2);
            this.grpAccount.Controls.Add(this.label3);
            this.grpAccount.Controls.Add(this.cboSite);
            this.grpAccount.Controls.Add(this.txtUserName);
            this.grpAccount.Controls.Add(this.txtPassword);
            this.grpAccount.Controls.Add(this.btnSave);
            this.grpAccount.Controls.Add(this.chkDelList);
            this.grpAccount.Controls.Add(this.btnDelete);
            this.grpAccount.Location = new System.Drawing.Point(12, 252);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(616, 160);
            this.grpAccount.TabIndex = 5;
            this.grpAccount.TabStop = false;
            this.grpAccount.Text = "帐号管理";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "网站：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "用户名：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "密码：";
            // 
            // cboSite
            // 
            this.cboSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSite.Items.AddRange(new object[] {
            "新浪微博",
            "搜狐微博",
            "嘀咕网",
            "Follow5",
            "做啥网",
            "中金在线",
            "9911",
            "人间网",
            "雷猴网"});
            this.cboSite.Location = new System.Drawing.Point(70, 22);
            this.cboSite.Name = "cboSite";
            this.cboSite.Size = new System.Drawing.Size(120, 20);
            this.cboSite.TabIndex = 1;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(70, 54);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(120, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(70, 86);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(120, 21);
            this.txtPassword.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(70, 120);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "添加/更新帐号";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkDelList
            // 
            this.chkDelList.CheckOnClick = true;
            this.chkDelList.Location = new System.Drawing.Point(210, 20);
            this.chkDelList.Name = "chkDelList";
            this.chkDelList.Size = new System.Drawing.Size(290, 132);
            this.chkDelList.TabIndex = 7;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(512, 20);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "删除帐号";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // flpAd
            // 
            this.flpAd.Location = new System.Drawing.Point(12, 420);
            this.flpAd.Name = "flpAd";
            this.flpAd.Size = new System.Drawing.Size(616, 28);
            this.flpAd.TabIndex = 6;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图片文件|*.jpg;*.jpeg;*.gif;*.png;*.bmp";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 456);
            this.Controls.Add(this.grpSend);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.btnPicture);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.grpAccount);
            this.Controls.Add(this.flpAd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "melnonex";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grpSend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.grpAccount.ResumeLayout(false);
            this.grpAccount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSend;
        internal System.Windows.Forms.CheckedListBox chkSendList;
        internal System.Windows.Forms.TextBox txtContent;
        internal System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Button btnPicture;
        internal System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.GroupBox grpAccount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cboSite;
        internal System.Windows.Forms.TextBox txtUserName;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.CheckedListBox chkDelList;
        internal System.Windows.Forms.Button btnDelete;
        internal System.Windows.Forms.FlowLayoutPanel flpAd;
        internal System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
