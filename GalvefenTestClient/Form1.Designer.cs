namespace GalvefenTestClient
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_GPIOTest = new System.Windows.Forms.Button();
            this.label_GPIOResult = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_Server = new System.Windows.Forms.Button();
            this.textBox_MacInput = new System.Windows.Forms.TextBox();
            this.label_ServerResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_GPIOTest
            // 
            this.button_GPIOTest.Location = new System.Drawing.Point(12, 12);
            this.button_GPIOTest.Name = "button_GPIOTest";
            this.button_GPIOTest.Size = new System.Drawing.Size(120, 37);
            this.button_GPIOTest.TabIndex = 0;
            this.button_GPIOTest.Text = "GPIO Test";
            this.button_GPIOTest.Click += new System.EventHandler(this.button_GPIOTest_Click);
            // 
            // label_GPIOResult
            // 
            this.label_GPIOResult.Location = new System.Drawing.Point(138, 12);
            this.label_GPIOResult.Name = "label_GPIOResult";
            this.label_GPIOResult.Size = new System.Drawing.Size(330, 37);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button_Server
            // 
            this.button_Server.Location = new System.Drawing.Point(12, 55);
            this.button_Server.Name = "button_Server";
            this.button_Server.Size = new System.Drawing.Size(120, 37);
            this.button_Server.TabIndex = 1;
            this.button_Server.Text = "Server";
            this.button_Server.Click += new System.EventHandler(this.button_Server_Click);
            // 
            // textBox_MacInput
            // 
            this.textBox_MacInput.Location = new System.Drawing.Point(138, 62);
            this.textBox_MacInput.Name = "textBox_MacInput";
            this.textBox_MacInput.Size = new System.Drawing.Size(330, 23);
            this.textBox_MacInput.TabIndex = 2;
            // 
            // label_ServerResult
            // 
            this.label_ServerResult.Location = new System.Drawing.Point(138, 95);
            this.label_ServerResult.Name = "label_ServerResult";
            this.label_ServerResult.Size = new System.Drawing.Size(330, 80);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 187);
            this.Controls.Add(this.label_ServerResult);
            this.Controls.Add(this.textBox_MacInput);
            this.Controls.Add(this.button_Server);
            this.Controls.Add(this.label_GPIOResult);
            this.Controls.Add(this.button_GPIOTest);
            this.Name = "Form1";
            this.Text = "Test Client";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_GPIOTest;
        private System.Windows.Forms.Label label_GPIOResult;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_Server;
        private System.Windows.Forms.TextBox textBox_MacInput;
        private System.Windows.Forms.Label label_ServerResult;
    }
}
