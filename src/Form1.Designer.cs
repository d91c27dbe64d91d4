namespace newHackGame
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.PATCH_BUTTON = new System.Windows.Forms.Button();
            this.STATE_LAUNCHER_TEXT = new System.Windows.Forms.Label();
            this.STATE_LAUNCHER_DESC = new System.Windows.Forms.Label();
            this.CUR_FILE_TEXT = new System.Windows.Forms.Label();
            this.CUR_FILE_DESC = new System.Windows.Forms.Label();
            this.START_GAME_BUTTON = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CUR_VERSION_VER = new System.Windows.Forms.Label();
            this.NEW_VERSION_VER = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.TOTAL_PERCENTAGE_LABEL = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.L_VERSION = new System.Windows.Forms.Label();
            this.LOGIN_BUTTON = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LOGGED_IN_OUT = new System.Windows.Forms.Label();
            this.Username_TextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Password_TextBox = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // PATCH_BUTTON
            // 
            this.PATCH_BUTTON.Location = new System.Drawing.Point(303, 80);
            this.PATCH_BUTTON.Name = "PATCH_BUTTON";
            this.PATCH_BUTTON.Size = new System.Drawing.Size(75, 23);
            this.PATCH_BUTTON.TabIndex = 0;
            this.PATCH_BUTTON.Text = "Patch";
            this.PATCH_BUTTON.UseVisualStyleBackColor = true;
            this.PATCH_BUTTON.Click += new System.EventHandler(this.PATCH_BUTTON_Click);
            // 
            // STATE_LAUNCHER_TEXT
            // 
            this.STATE_LAUNCHER_TEXT.AutoSize = true;
            this.STATE_LAUNCHER_TEXT.Location = new System.Drawing.Point(9, 9);
            this.STATE_LAUNCHER_TEXT.Name = "STATE_LAUNCHER_TEXT";
            this.STATE_LAUNCHER_TEXT.Size = new System.Drawing.Size(35, 13);
            this.STATE_LAUNCHER_TEXT.TabIndex = 2;
            this.STATE_LAUNCHER_TEXT.Text = "State:";
            // 
            // STATE_LAUNCHER_DESC
            // 
            this.STATE_LAUNCHER_DESC.AutoSize = true;
            this.STATE_LAUNCHER_DESC.Location = new System.Drawing.Point(50, 9);
            this.STATE_LAUNCHER_DESC.Name = "STATE_LAUNCHER_DESC";
            this.STATE_LAUNCHER_DESC.Size = new System.Drawing.Size(142, 13);
            this.STATE_LAUNCHER_DESC.TabIndex = 3;
            this.STATE_LAUNCHER_DESC.Text = "STATE_LAUNCHER_DESC";
            // 
            // CUR_FILE_TEXT
            // 
            this.CUR_FILE_TEXT.AutoSize = true;
            this.CUR_FILE_TEXT.Location = new System.Drawing.Point(9, 22);
            this.CUR_FILE_TEXT.Name = "CUR_FILE_TEXT";
            this.CUR_FILE_TEXT.Size = new System.Drawing.Size(26, 13);
            this.CUR_FILE_TEXT.TabIndex = 4;
            this.CUR_FILE_TEXT.Text = "File:";
            // 
            // CUR_FILE_DESC
            // 
            this.CUR_FILE_DESC.AutoSize = true;
            this.CUR_FILE_DESC.Location = new System.Drawing.Point(50, 22);
            this.CUR_FILE_DESC.Name = "CUR_FILE_DESC";
            this.CUR_FILE_DESC.Size = new System.Drawing.Size(93, 13);
            this.CUR_FILE_DESC.TabIndex = 5;
            this.CUR_FILE_DESC.Text = "CUR_FILE_DESC";
            // 
            // START_GAME_BUTTON
            // 
            this.START_GAME_BUTTON.Location = new System.Drawing.Point(12, 80);
            this.START_GAME_BUTTON.Name = "START_GAME_BUTTON";
            this.START_GAME_BUTTON.Size = new System.Drawing.Size(75, 23);
            this.START_GAME_BUTTON.TabIndex = 7;
            this.START_GAME_BUTTON.Text = "Start Game";
            this.START_GAME_BUTTON.UseVisualStyleBackColor = true;
            this.START_GAME_BUTTON.Click += new System.EventHandler(this.START_GAME_BUTTON_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 185);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Current Game Version:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "New Game Version:";
            // 
            // CUR_VERSION_VER
            // 
            this.CUR_VERSION_VER.AutoSize = true;
            this.CUR_VERSION_VER.Location = new System.Drawing.Point(128, 185);
            this.CUR_VERSION_VER.Name = "CUR_VERSION_VER";
            this.CUR_VERSION_VER.Size = new System.Drawing.Size(112, 13);
            this.CUR_VERSION_VER.TabIndex = 11;
            this.CUR_VERSION_VER.Text = "CUR_VERSION_VER";
            // 
            // NEW_VERSION_VER
            // 
            this.NEW_VERSION_VER.AutoSize = true;
            this.NEW_VERSION_VER.Location = new System.Drawing.Point(128, 198);
            this.NEW_VERSION_VER.Name = "NEW_VERSION_VER";
            this.NEW_VERSION_VER.Size = new System.Drawing.Size(115, 13);
            this.NEW_VERSION_VER.TabIndex = 12;
            this.NEW_VERSION_VER.Text = "NEW_VERSION_VER";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(12, 38);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(366, 23);
            this.progressBar2.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Total:";
            // 
            // TOTAL_PERCENTAGE_LABEL
            // 
            this.TOTAL_PERCENTAGE_LABEL.AutoSize = true;
            this.TOTAL_PERCENTAGE_LABEL.Location = new System.Drawing.Point(50, 64);
            this.TOTAL_PERCENTAGE_LABEL.Name = "TOTAL_PERCENTAGE_LABEL";
            this.TOTAL_PERCENTAGE_LABEL.Size = new System.Drawing.Size(160, 13);
            this.TOTAL_PERCENTAGE_LABEL.TabIndex = 16;
            this.TOTAL_PERCENTAGE_LABEL.Text = "TOTAL_PERCENTAGE_LABEL";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Launcher Version:";
            // 
            // L_VERSION
            // 
            this.L_VERSION.AutoSize = true;
            this.L_VERSION.Location = new System.Drawing.Point(128, 172);
            this.L_VERSION.Name = "L_VERSION";
            this.L_VERSION.Size = new System.Drawing.Size(67, 13);
            this.L_VERSION.TabIndex = 19;
            this.L_VERSION.Text = "L_VERSION";
            // 
            // LOGIN_BUTTON
            // 
            this.LOGIN_BUTTON.Location = new System.Drawing.Point(303, 147);
            this.LOGIN_BUTTON.Name = "LOGIN_BUTTON";
            this.LOGIN_BUTTON.Size = new System.Drawing.Size(75, 23);
            this.LOGIN_BUTTON.TabIndex = 20;
            this.LOGIN_BUTTON.Text = "Login";
            this.LOGIN_BUTTON.UseVisualStyleBackColor = true;
            this.LOGIN_BUTTON.Click += new System.EventHandler(this.LOGIN_BUTTON_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Login State:";
            // 
            // LOGGED_IN_OUT
            // 
            this.LOGGED_IN_OUT.AutoSize = true;
            this.LOGGED_IN_OUT.Location = new System.Drawing.Point(82, 110);
            this.LOGGED_IN_OUT.Name = "LOGGED_IN_OUT";
            this.LOGGED_IN_OUT.Size = new System.Drawing.Size(98, 13);
            this.LOGGED_IN_OUT.TabIndex = 22;
            this.LOGGED_IN_OUT.Text = "LOGGED_IN_OUT";
            // 
            // Username_TextBox
            // 
            this.Username_TextBox.Location = new System.Drawing.Point(76, 127);
            this.Username_TextBox.Name = "Username_TextBox";
            this.Username_TextBox.Size = new System.Drawing.Size(221, 20);
            this.Username_TextBox.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 130);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Username:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Password:";
            // 
            // Password_TextBox
            // 
            this.Password_TextBox.Location = new System.Drawing.Point(76, 149);
            this.Password_TextBox.Name = "Password_TextBox";
            this.Password_TextBox.PasswordChar = '*';
            this.Password_TextBox.Size = new System.Drawing.Size(221, 20);
            this.Password_TextBox.TabIndex = 26;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 218);
            this.Controls.Add(this.Password_TextBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Username_TextBox);
            this.Controls.Add(this.LOGGED_IN_OUT);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LOGIN_BUTTON);
            this.Controls.Add(this.L_VERSION);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TOTAL_PERCENTAGE_LABEL);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.NEW_VERSION_VER);
            this.Controls.Add(this.CUR_VERSION_VER);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.START_GAME_BUTTON);
            this.Controls.Add(this.CUR_FILE_DESC);
            this.Controls.Add(this.CUR_FILE_TEXT);
            this.Controls.Add(this.STATE_LAUNCHER_DESC);
            this.Controls.Add(this.STATE_LAUNCHER_TEXT);
            this.Controls.Add(this.PATCH_BUTTON);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "GarroTix Launcher";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClose);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button PATCH_BUTTON;
        public System.Windows.Forms.Label STATE_LAUNCHER_TEXT;
        public System.Windows.Forms.Label STATE_LAUNCHER_DESC;
        public System.Windows.Forms.Label CUR_FILE_TEXT;
        public System.Windows.Forms.Label CUR_FILE_DESC;
        private System.Windows.Forms.Button START_GAME_BUTTON;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label CUR_VERSION_VER;
        private System.Windows.Forms.Label NEW_VERSION_VER;
        public System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label TOTAL_PERCENTAGE_LABEL;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label L_VERSION;
        private System.Windows.Forms.Button LOGIN_BUTTON;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LOGGED_IN_OUT;
        private System.Windows.Forms.TextBox Username_TextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox Password_TextBox;
    }
}
