namespace CstoreSklep
{
    partial class TabKonfiguracja1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CstoreSklep_AdresSklepu = new Solex.CustomTextBox();
            this.CstoreSklep_FTPHaslo = new Solex.CustomTextBox();
            this.CstoreSklep_FTPLogin = new Solex.CustomTextBox();
            this.CstoreSklep_FTPSerwer = new Solex.CustomTextBox();
            this.CstoreSklep_Klucz = new Solex.CustomTextBox();
            this.SuspendLayout();
            // 
            // CstoreSklep_AdresSklepu
            // 
            this.CstoreSklep_AdresSklepu.AutoScroll = true;
            this.CstoreSklep_AdresSklepu.CustomWidth = 180;
            this.CstoreSklep_AdresSklepu.DefaultValue = "";
            this.CstoreSklep_AdresSklepu.DifficultyLevel = default(Solex.DifficultyLevels.Difficulty);
            this.CstoreSklep_AdresSklepu.IsDecimal = false;
            this.CstoreSklep_AdresSklepu.IsPath = false;
            this.CstoreSklep_AdresSklepu.IsRequired = true;
            this.CstoreSklep_AdresSklepu.Label = "Adres sklepu";
            this.CstoreSklep_AdresSklepu.Location = new System.Drawing.Point(6, 32);
            this.CstoreSklep_AdresSklepu.MinimumSize = new System.Drawing.Size(90, 0);
            this.CstoreSklep_AdresSklepu.Name = "CstoreSklep_AdresSklepu";
            this.CstoreSklep_AdresSklepu.PasswordChar = '\0';
            this.CstoreSklep_AdresSklepu.Size = new System.Drawing.Size(290, 23);
            this.CstoreSklep_AdresSklepu.TabIndex = 4;
            this.CstoreSklep_AdresSklepu.TextBox = "";
            this.CstoreSklep_AdresSklepu.TextLength = 100;
            this.CstoreSklep_AdresSklepu.ToolTip = "";
            this.CstoreSklep_AdresSklepu.ZalezneOdInnejKontrolki = true;
            // 
            // CstoreSklep_FTPHaslo
            // 
            this.CstoreSklep_FTPHaslo.AutoScroll = true;
            this.CstoreSklep_FTPHaslo.CustomWidth = 180;
            this.CstoreSklep_FTPHaslo.DefaultValue = "";
            this.CstoreSklep_FTPHaslo.DifficultyLevel = default(Solex.DifficultyLevels.Difficulty);
            this.CstoreSklep_FTPHaslo.IsDecimal = false;
            this.CstoreSklep_FTPHaslo.IsPath = false;
            this.CstoreSklep_FTPHaslo.IsRequired = false;
            this.CstoreSklep_FTPHaslo.Label = "Hasło FTP";
            this.CstoreSklep_FTPHaslo.Location = new System.Drawing.Point(553, 3);
            this.CstoreSklep_FTPHaslo.MinimumSize = new System.Drawing.Size(90, 0);
            this.CstoreSklep_FTPHaslo.Name = "CstoreSklep_FTPHaslo";
            this.CstoreSklep_FTPHaslo.PasswordChar = '*';
            this.CstoreSklep_FTPHaslo.Size = new System.Drawing.Size(251, 23);
            this.CstoreSklep_FTPHaslo.TabIndex = 3;
            this.CstoreSklep_FTPHaslo.TextBox = "";
            this.CstoreSklep_FTPHaslo.TextLength = 100;
            this.CstoreSklep_FTPHaslo.ToolTip = "";
            this.CstoreSklep_FTPHaslo.ZalezneOdInnejKontrolki = true;
            // 
            // CstoreSklep_FTPLogin
            // 
            this.CstoreSklep_FTPLogin.AutoScroll = true;
            this.CstoreSklep_FTPLogin.CustomWidth = 180;
            this.CstoreSklep_FTPLogin.DefaultValue = "";
            this.CstoreSklep_FTPLogin.DifficultyLevel = default(Solex.DifficultyLevels.Difficulty);
            this.CstoreSklep_FTPLogin.IsDecimal = false;
            this.CstoreSklep_FTPLogin.IsPath = false;
            this.CstoreSklep_FTPLogin.IsRequired = false;
            this.CstoreSklep_FTPLogin.Label = "Login FTP";
            this.CstoreSklep_FTPLogin.Location = new System.Drawing.Point(302, 3);
            this.CstoreSklep_FTPLogin.MinimumSize = new System.Drawing.Size(90, 0);
            this.CstoreSklep_FTPLogin.Name = "CstoreSklep_FTPLogin";
            this.CstoreSklep_FTPLogin.PasswordChar = '\0';
            this.CstoreSklep_FTPLogin.Size = new System.Drawing.Size(245, 23);
            this.CstoreSklep_FTPLogin.TabIndex = 2;
            this.CstoreSklep_FTPLogin.TextBox = "";
            this.CstoreSklep_FTPLogin.TextLength = 100;
            this.CstoreSklep_FTPLogin.ToolTip = "";
            this.CstoreSklep_FTPLogin.ZalezneOdInnejKontrolki = true;
            // 
            // CstoreSklep_FTPSerwer
            // 
            this.CstoreSklep_FTPSerwer.AutoScroll = true;
            this.CstoreSklep_FTPSerwer.CustomWidth = 180;
            this.CstoreSklep_FTPSerwer.DefaultValue = "";
            this.CstoreSklep_FTPSerwer.DifficultyLevel = default(Solex.DifficultyLevels.Difficulty);
            this.CstoreSklep_FTPSerwer.IsDecimal = false;
            this.CstoreSklep_FTPSerwer.IsPath = false;
            this.CstoreSklep_FTPSerwer.IsRequired = true;
            this.CstoreSklep_FTPSerwer.Label = "Adres serwera FTP";
            this.CstoreSklep_FTPSerwer.Location = new System.Drawing.Point(6, 3);
            this.CstoreSklep_FTPSerwer.MinimumSize = new System.Drawing.Size(90, 0);
            this.CstoreSklep_FTPSerwer.Name = "CstoreSklep_FTPSerwer";
            this.CstoreSklep_FTPSerwer.PasswordChar = '\0';
            this.CstoreSklep_FTPSerwer.Size = new System.Drawing.Size(290, 23);
            this.CstoreSklep_FTPSerwer.TabIndex = 1;
            this.CstoreSklep_FTPSerwer.TextBox = "";
            this.CstoreSklep_FTPSerwer.TextLength = 100;
            this.CstoreSklep_FTPSerwer.ToolTip = "";
            this.CstoreSklep_FTPSerwer.ZalezneOdInnejKontrolki = true;
            // 
            // CstoreSklep_Klucz
            // 
            this.CstoreSklep_Klucz.AutoScroll = true;
            this.CstoreSklep_Klucz.CustomWidth = 180;
            this.CstoreSklep_Klucz.DefaultValue = "";
            this.CstoreSklep_Klucz.DifficultyLevel = default(Solex.DifficultyLevels.Difficulty);
            this.CstoreSklep_Klucz.IsDecimal = false;
            this.CstoreSklep_Klucz.IsPath = false;
            this.CstoreSklep_Klucz.IsRequired = false;
            this.CstoreSklep_Klucz.Label = "Klucz sklepu";
            this.CstoreSklep_Klucz.Location = new System.Drawing.Point(302, 32);
            this.CstoreSklep_Klucz.MinimumSize = new System.Drawing.Size(90, 0);
            this.CstoreSklep_Klucz.Name = "CstoreSklep_Klucz";
            this.CstoreSklep_Klucz.PasswordChar = '\0';
            this.CstoreSklep_Klucz.Size = new System.Drawing.Size(253, 23);
            this.CstoreSklep_Klucz.TabIndex = 5;
            this.CstoreSklep_Klucz.TextBox = "";
            this.CstoreSklep_Klucz.TextLength = 100;
            this.CstoreSklep_Klucz.ToolTip = "";
            this.CstoreSklep_Klucz.ZalezneOdInnejKontrolki = true;
            // 
            // TabKonfiguracja1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CstoreSklep_Klucz);
            this.Controls.Add(this.CstoreSklep_AdresSklepu);
            this.Controls.Add(this.CstoreSklep_FTPHaslo);
            this.Controls.Add(this.CstoreSklep_FTPLogin);
            this.Controls.Add(this.CstoreSklep_FTPSerwer);
            this.Name = "TabKonfiguracja1";
            this.Size = new System.Drawing.Size(812, 68);
            this.ResumeLayout(false);
        }

        private Solex.CustomTextBox CstoreSklep_AdresSklepu;
        private Solex.CustomTextBox CstoreSklep_FTPHaslo;
        private Solex.CustomTextBox CstoreSklep_FTPLogin;
        private Solex.CustomTextBox CstoreSklep_FTPSerwer;
        private Solex.CustomTextBox CstoreSklep_Klucz;
    }
}
