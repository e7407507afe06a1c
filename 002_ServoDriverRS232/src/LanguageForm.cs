/*
 * Lets the user pick one of three interface languages and stores the choice. On load, the radio
 * button that matches LanguageManager.CurrentLanguage is checked. On OK, the checked button is
 * mapped back to a culture code and written through LanguageManager when it differs from the
 * current one. After the user confirms, the program disconnects any open USB link, logs and
 * restarts.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    public class LanguageForm : Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private RadioButton rdoChinese;
        private RadioButton rdoEnglish;
        private ButtonX btnOK;
        private RadioButton rdoTradChina;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageForm));
            this.rdoChinese = new System.Windows.Forms.RadioButton();
            this.rdoEnglish = new System.Windows.Forms.RadioButton();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.rdoTradChina = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rdoChinese
            // 
            this.rdoChinese.AutoSize = true;
            this.rdoChinese.Location = new System.Drawing.Point(99, 36);
            this.rdoChinese.Name = "rdoChinese";
            this.rdoChinese.Size = new System.Drawing.Size(47, 16);
            this.rdoChinese.TabIndex = 0;
            this.rdoChinese.TabStop = true;
            this.rdoChinese.Text = "中文";
            this.rdoChinese.UseVisualStyleBackColor = true;
            // 
            // rdoEnglish
            // 
            this.rdoEnglish.AutoSize = true;
            this.rdoEnglish.Location = new System.Drawing.Point(99, 71);
            this.rdoEnglish.Name = "rdoEnglish";
            this.rdoEnglish.Size = new System.Drawing.Size(65, 16);
            this.rdoEnglish.TabIndex = 0;
            this.rdoEnglish.TabStop = true;
            this.rdoEnglish.Text = "English";
            this.rdoEnglish.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(108, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rdoTradChina
            // 
            this.rdoTradChina.AutoSize = true;
            this.rdoTradChina.Location = new System.Drawing.Point(99, 105);
            this.rdoTradChina.Name = "rdoTradChina";
            this.rdoTradChina.Size = new System.Drawing.Size(71, 16);
            this.rdoTradChina.TabIndex = 0;
            this.rdoTradChina.TabStop = true;
            this.rdoTradChina.Text = "中文繁體";
            this.rdoTradChina.UseVisualStyleBackColor = true;
            // 
            // LanguageForm
            // 
            this.ClientSize = new System.Drawing.Size(324, 217);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rdoTradChina);
            this.Controls.Add(this.rdoEnglish);
            this.Controls.Add(this.rdoChinese);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "语言选择";
            this.Load += new System.EventHandler(this.LanguageForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Holds the culture code read at load time; btnOK_Click compares against it to decide
        /// whether anything changed.
        /// </summary>
        private string currentLang = "";
        public LanguageForm()
        {   
            InitializeComponent();
            // Set after InitializeComponent so the resource strings replace the fixed texts the
            // designer code assigned.
            btnOK.Text = ServoDriverRS232.Properties.Resources.ConfirmWriteEEPROMForm_Sure;
            this.Text = global::ServoDriverRS232.Properties.Resources.LanguageForm_LanguageSelection;
        }

        private void LanguageForm_Load(object sender, EventArgs e)
        {
            currentLang = LanguageManager.CurrentLanguage;
            // A code other than these three leaves every button unchecked.
            if(currentLang == "zh-CN")
            {
                rdoChinese.Checked = true;
            }
            else if(currentLang == "en-US")
            {
                rdoEnglish.Checked = true;
            }
            else if(currentLang == "zh-Hant")
            {
                rdoTradChina.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stays empty when no button is checked, and that empty code is then compared and
            // written like any other.
            string lang = "";
            if (rdoChinese.Checked)
            {
                lang = "zh-CN";
            }
            else if (rdoEnglish.Checked)
            {
                lang = "en-US";
            }
            else if (rdoTradChina.Checked)
            {
                lang = "zh-Hant";
            }
            if (lang != currentLang)
            {
                LanguageManager.WriteLanguage(lang);
                MessageBoxEx.UseSystemLocalizedString = true;
                if (MessageBoxEx.Show(this, global::ServoDriverRS232.Properties.Resources.LanguageForm_LanguageChanged, global::ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // The form closes before the disconnect and restart; choosing Cancel still
                    // closes it below, with the new language already written.
                    this.Close();
                    
                    if(USBConnectManager.GetInstance().ConnectStatus)
                    {
                        USBConnectManager.GetInstance().DisConnect();
                    }
                    LogManager.WriteLog(LogLevel.Information, "LanguageForm", global::ServoDriverRS232.Properties.Resources.MainForm_ProgramClose);
                    // Application.Restart exits this instance and launches a new one.
                    Application.Restart();
                }
                this.Close();
            }
            else
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(global::ServoDriverRS232.Properties.Resources.LanguageForm_LanguageNotChanged);
            }
        }
    }
}
