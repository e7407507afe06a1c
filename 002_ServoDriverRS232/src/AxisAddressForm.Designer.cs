using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    partial class AxisAddressForm
    {
        private IContainer components;
        private Button btnSeting;
        private NumericUpDown num1;
        private NumericUpDown num2;
        private Label label1;
        private Label lblMessage;
        private PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSeting = new Button();
            this.num1 = new NumericUpDown();
            this.num2 = new NumericUpDown();
            this.label1 = new Label();
            this.lblMessage = new Label();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.num1)).BeginInit();
            ((ISupportInitialize)(this.num2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // btnSeting
            //
            this.btnSeting.Location = new Point(252, 155);
            this.btnSeting.Name = "btnSeting";
            this.btnSeting.Size = new Size(75, 23);
            this.btnSeting.TabIndex = 0;
            this.btnSeting.Text = "设定";
            this.btnSeting.UseVisualStyleBackColor = true;
            this.btnSeting.Click += new System.EventHandler(this.btnSeting_Click);
            //
            // num1
            //
            this.num1.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.num1.Location = new Point(142, 151);
            this.num1.Maximum = 3;
            this.num1.Name = "num1";
            this.num1.Size = new Size(39, 30);
            this.num1.TabIndex = 2;
            //
            // num2
            //
            this.num2.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.num2.Location = new Point(181, 151);
            this.num2.Maximum = 9;
            this.num2.Name = "num2";
            this.num2.Size = new Size(39, 30);
            this.num2.TabIndex = 2;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(56, 160);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "轴地址：";
            //
            // lblMessage
            //
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.ForeColor = Color.DarkRed;
            this.lblMessage.Location = new Point(108, 90);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(293, 29);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "设定变更后，请重新接通伺服单元的电源使设定有效。";
            //
            // pictureBox1
            //
            this.pictureBox1.Image = Resources.lamp;
            this.pictureBox1.Location = new Point(50, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(52, 54);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            //
            // AxisAddressForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(426, 298);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.num2);
            this.Controls.Add(this.num1);
            this.Controls.Add(this.btnSeting);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AxisAddressForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "轴地址设定";
            this.Load += new System.EventHandler(this.AxisAddressForm_Load);
            ((ISupportInitialize)(this.num1)).EndInit();
            ((ISupportInitialize)(this.num2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
