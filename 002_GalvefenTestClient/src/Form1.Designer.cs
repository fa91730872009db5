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
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 61);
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
    }
}
