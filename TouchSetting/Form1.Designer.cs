namespace TouchSetting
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
			this.button_TouchSetAndReset = new System.Windows.Forms.Button();
			this.button_Close = new System.Windows.Forms.Button();
			this.radioButton_AK4183 = new System.Windows.Forms.RadioButton();
			this.radioButton_TI2007 = new System.Windows.Forms.RadioButton();
			this.radioButton_AutoSelection = new System.Windows.Forms.RadioButton();
			this.radioButton_ManualSelection = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown_ComPort = new System.Windows.Forms.NumericUpDown();
			this.radioButton_USB_Touch = new System.Windows.Forms.RadioButton();
			this.radioButton_RS232C_Touch = new System.Windows.Forms.RadioButton();
			this.checkBox_UseUSB_Touch = new System.Windows.Forms.CheckBox();
			this.groupBox_TouchType = new Galvefen.Control.GroupBox();
			this.groupBox_ChipType = new Galvefen.Control.GroupBox();
			this.groupBox_TouchChipSelection = new Galvefen.Control.GroupBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_TouchSetAndReset
			// 
			this.button_TouchSetAndReset.Location = new System.Drawing.Point(12, 191);
			this.button_TouchSetAndReset.Name = "button_TouchSetAndReset";
			this.button_TouchSetAndReset.Size = new System.Drawing.Size(190, 37);
			this.button_TouchSetAndReset.TabIndex = 0;
			this.button_TouchSetAndReset.Text = "Touch Set and Power Reset";
			this.button_TouchSetAndReset.Click += new System.EventHandler(this.button_TouchSetAndReset_Click);
			// 
			// button_Close
			// 
			this.button_Close.Location = new System.Drawing.Point(217, 191);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(143, 37);
			this.button_Close.TabIndex = 1;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// radioButton_AK4183
			// 
			this.radioButton_AK4183.Location = new System.Drawing.Point(1, 4);
			this.radioButton_AK4183.Name = "radioButton_AK4183";
			this.radioButton_AK4183.Size = new System.Drawing.Size(100, 20);
			this.radioButton_AK4183.TabIndex = 26;
			this.radioButton_AK4183.Text = "AK4183 chip";
			this.radioButton_AK4183.CheckedChanged += new System.EventHandler(this.radioButton_AK4183_CheckedChanged);
			// 
			// radioButton_TI2007
			// 
			this.radioButton_TI2007.Location = new System.Drawing.Point(1, 30);
			this.radioButton_TI2007.Name = "radioButton_TI2007";
			this.radioButton_TI2007.Size = new System.Drawing.Size(100, 20);
			this.radioButton_TI2007.TabIndex = 27;
			this.radioButton_TI2007.Text = "TI2007 chip";
			this.radioButton_TI2007.CheckedChanged += new System.EventHandler(this.radioButton_TI2007_CheckedChanged);
			// 
			// radioButton_AutoSelection
			// 
			this.radioButton_AutoSelection.Location = new System.Drawing.Point(1, 5);
			this.radioButton_AutoSelection.Name = "radioButton_AutoSelection";
			this.radioButton_AutoSelection.Size = new System.Drawing.Size(117, 20);
			this.radioButton_AutoSelection.TabIndex = 29;
			this.radioButton_AutoSelection.Text = "Auto selection";
			this.radioButton_AutoSelection.CheckedChanged += new System.EventHandler(this.radioButton_AutoSelection_CheckedChanged);
			// 
			// radioButton_ManualSelection
			// 
			this.radioButton_ManualSelection.Location = new System.Drawing.Point(1, 31);
			this.radioButton_ManualSelection.Name = "radioButton_ManualSelection";
			this.radioButton_ManualSelection.Size = new System.Drawing.Size(134, 20);
			this.radioButton_ManualSelection.TabIndex = 30;
			this.radioButton_ManualSelection.Text = "Manual selection";
			this.radioButton_ManualSelection.CheckedChanged += new System.EventHandler(this.radioButton_ManualSelection_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButton_AutoSelection);
			this.panel1.Controls.Add(this.radioButton_ManualSelection);
			this.panel1.Location = new System.Drawing.Point(29, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(148, 57);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioButton_AK4183);
			this.panel2.Controls.Add(this.radioButton_TI2007);
			this.panel2.Location = new System.Drawing.Point(46, 114);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(106, 52);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.numericUpDown_ComPort);
			this.panel3.Controls.Add(this.radioButton_USB_Touch);
			this.panel3.Controls.Add(this.radioButton_RS232C_Touch);
			this.panel3.Location = new System.Drawing.Point(225, 64);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(123, 107);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 20);
			this.label1.Text = "Com Port";
			// 
			// numericUpDown_ComPort
			// 
			this.numericUpDown_ComPort.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.numericUpDown_ComPort.Location = new System.Drawing.Point(19, 74);
			this.numericUpDown_ComPort.Maximum = new decimal(new int[] {
			6,
			0,
			0,
			0});
			this.numericUpDown_ComPort.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_ComPort.Name = "numericUpDown_ComPort";
			this.numericUpDown_ComPort.Size = new System.Drawing.Size(78, 27);
			this.numericUpDown_ComPort.TabIndex = 28;
			this.numericUpDown_ComPort.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_ComPort.ValueChanged += new System.EventHandler(this.numericUpDown_ComPort_ValueChanged);
			// 
			// radioButton_USB_Touch
			// 
			this.radioButton_USB_Touch.Location = new System.Drawing.Point(1, 4);
			this.radioButton_USB_Touch.Name = "radioButton_USB_Touch";
			this.radioButton_USB_Touch.Size = new System.Drawing.Size(100, 20);
			this.radioButton_USB_Touch.TabIndex = 26;
			this.radioButton_USB_Touch.Text = "USB Type";
			this.radioButton_USB_Touch.CheckedChanged += new System.EventHandler(this.radioButton_USB_Touch_CheckedChanged);
			// 
			// radioButton_RS232C_Touch
			// 
			this.radioButton_RS232C_Touch.Location = new System.Drawing.Point(1, 30);
			this.radioButton_RS232C_Touch.Name = "radioButton_RS232C_Touch";
			this.radioButton_RS232C_Touch.Size = new System.Drawing.Size(117, 20);
			this.radioButton_RS232C_Touch.TabIndex = 27;
			this.radioButton_RS232C_Touch.Text = "RS232C Type";
			this.radioButton_RS232C_Touch.CheckedChanged += new System.EventHandler(this.radioButton_RS232C_Touch_CheckedChanged);
			// 
			// checkBox_UseUSB_Touch
			// 
			this.checkBox_UseUSB_Touch.Location = new System.Drawing.Point(217, 35);
			this.checkBox_UseUSB_Touch.Name = "checkBox_UseUSB_Touch";
			this.checkBox_UseUSB_Touch.Size = new System.Drawing.Size(131, 20);
			this.checkBox_UseUSB_Touch.TabIndex = 2;
			this.checkBox_UseUSB_Touch.Text = "USB External";
			this.checkBox_UseUSB_Touch.CheckStateChanged += new System.EventHandler(this.checkBox_UseUSB_Touch_CheckStateChanged);
			// 
			// groupBox_TouchType
			// 
			this.groupBox_TouchType.Location = new System.Drawing.Point(208, 10);
			this.groupBox_TouchType.Name = "groupBox_TouchType";
			this.groupBox_TouchType.Size = new System.Drawing.Size(152, 175);
			this.groupBox_TouchType.TabIndex = 23;
			this.groupBox_TouchType.Text = "Use of External Touch";
			// 
			// groupBox_ChipType
			// 
			this.groupBox_ChipType.Location = new System.Drawing.Point(29, 94);
			this.groupBox_ChipType.Name = "groupBox_ChipType";
			this.groupBox_ChipType.Size = new System.Drawing.Size(140, 82);
			this.groupBox_ChipType.TabIndex = 28;
			this.groupBox_ChipType.Text = "Chip";
			// 
			// groupBox_TouchChipSelection
			// 
			this.groupBox_TouchChipSelection.Location = new System.Drawing.Point(12, 10);
			this.groupBox_TouchChipSelection.Name = "groupBox_TouchChipSelection";
			this.groupBox_TouchChipSelection.Size = new System.Drawing.Size(175, 175);
			this.groupBox_TouchChipSelection.TabIndex = 24;
			this.groupBox_TouchChipSelection.Text = "Touch Chip selection";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(374, 242);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.checkBox_UseUSB_Touch);
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.button_TouchSetAndReset);
			this.Controls.Add(this.groupBox_TouchType);
			this.Controls.Add(this.groupBox_ChipType);
			this.Controls.Add(this.groupBox_TouchChipSelection);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = "Touch Setting";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Button button_TouchSetAndReset;
		private System.Windows.Forms.Button button_Close;
		private Galvefen.Control.GroupBox groupBox_TouchType;
		private Galvefen.Control.GroupBox groupBox_TouchChipSelection;
		private System.Windows.Forms.RadioButton radioButton_AK4183;
		private System.Windows.Forms.RadioButton radioButton_TI2007;
		private Galvefen.Control.GroupBox groupBox_ChipType;
		private System.Windows.Forms.RadioButton radioButton_AutoSelection;
		private System.Windows.Forms.RadioButton radioButton_ManualSelection;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioButton_USB_Touch;
		private System.Windows.Forms.RadioButton radioButton_RS232C_Touch;
		private System.Windows.Forms.CheckBox checkBox_UseUSB_Touch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown_ComPort;
	}
}
