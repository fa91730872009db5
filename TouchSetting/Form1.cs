/*
 * Shows and edits touch-input settings kept in the registry, then applies them. On load, the form
 * reads the driver name, COM port, detection mode and chip type, keeps them as "old" values, and
 * sets the controls from them. Every control change goes through setChipTouchEnableDisable, which
 * recomputes which controls are enabled and enables the apply button only when checkSettingChanged
 * finds a difference from the loaded values. Applying writes the external-touch settings, then the
 * chip settings, starts PowerReset.exe if it is present, and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Galvefen;

namespace TouchSetting
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Detection mode read at load: 1 for manual, 0 for auto. It stays 0 when the value is
		/// missing or cannot be parsed.
		/// </summary>
		private int nTouchSelectionOld;
		private bool bExTouchDataOldValue = false;			// USB External Check선택 레지스트리 기본값 유지.
		private int nChipOldType = 0;						// 0: AK4183 Touch Chip, 1: TI2007 Touch Chip.
		private int nExTouchOldType = 0;					// 0: USB Type 사용, 1: RS232C Type 사용
		private int nComPortOldNo = 6;						// 초기값: 6, 범위데이터
		
		public Form1()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Passing true checks Manual and false checks Auto, so exactly one of the pair is checked.
		/// </summary>
		private void setRadioButtonAutoManual(bool bSelection)
		{
			radioButton_AutoSelection.Checked = ((bSelection) ? (false) : (true));
			radioButton_ManualSelection.Checked = ((bSelection) ? (true) : (false));
		}
		
		/// <summary>
		/// A value of 1 selects TI2007. Any other value, including out-of-range ones, selects
		/// AK4183.
		/// </summary>
		private void setRadioButtonChipType(int nSelection)
		{
			radioButton_AK4183.Checked = ((nSelection == 1) ? (false) : (true));
			radioButton_TI2007.Checked = ((nSelection == 1) ? (true) : (false));
		}

		/// <summary>
		/// A value of 1 selects RS232C. Any other value selects USB.
		/// </summary>
		private void setRadioButtonUsbRs232cTouch(int nSelection)
		{
			radioButton_USB_Touch.Checked = ((nSelection == 1) ? (false) : (true));
			radioButton_RS232C_Touch.Checked = ((nSelection == 1) ? (true) : (false));
		}
		
		private void setChipRadioButtonEnableDisable(bool flag)
		{
			radioButton_AK4183.Enabled = flag;
			radioButton_TI2007.Enabled = flag;
		}
		
		private void Form1_Load(object sender, EventArgs e)
		{
			string str;

			// 폼의 표시 위치를 정확하게 셋팅한다.
			if( Screen.PrimaryScreen.WorkingArea.Height < this.Height )
			{
				// The height is clipped to the working area. Example: a 214-pixel working area and
				// a 270-pixel form give height 214, and the width grows by 8.
				this.Height = Screen.PrimaryScreen.WorkingArea.Height;
				this.Width += 8;
			}
			
			if( Screen.PrimaryScreen.WorkingArea.Width < this.Width )
			{
				this.Width = Screen.PrimaryScreen.WorkingArea.Width;
			}
			
			// Each axis is centred when the form fits and pinned to 0 when it fills the screen.
			// Integer division applies. Example: a 480x272 area and a 380x270 form give (50, 1).
			if( (Screen.PrimaryScreen.WorkingArea.Width <= this.Width) && (Screen.PrimaryScreen.WorkingArea.Height <= this.Height) )
			{
				this.Location = new System.Drawing.Point(0, 0);
			}
			else if( Screen.PrimaryScreen.WorkingArea.Width <= this.Width )
			{
				this.Location = new System.Drawing.Point(0,Screen.PrimaryScreen.WorkingArea.Height/2-this.Height/2);
			}
			else if( Screen.PrimaryScreen.WorkingArea.Height <= this.Height )
			{
				this.Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width/2-this.Width/2,0);
			}
			else
			{
				this.Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width/2-this.Width/2,Screen.PrimaryScreen.WorkingArea.Height/2-this.Height/2);
			}
			
			// Sets the default values.
			str = RegistryTool.LoadConfig(Microsoft.Win32.Registry.LocalMachine, "HARDWARE", "DEVICEMAP\\TOUCH", "DriverName", "");  
			if (str != "")
			{
				try
				{
					if( (string.Compare(str, "Touchp.dll", true) == 0) || (string.Compare(str, "Touchs.dll", true) == 0) )
					{
						checkBox_UseUSB_Touch.Checked = true;
						nExTouchOldType = ((string.Compare(str, "Touchs.dll", true) == 0) ? (1) : (0));
					}
					else
					{
						checkBox_UseUSB_Touch.Checked = false;
						radioButton_USB_Touch.Enabled = false;
						radioButton_RS232C_Touch.Enabled = false;
						numericUpDown_ComPort.Enabled = false;
					}
				}
				catch 
				{
				}
			}
			
			bExTouchDataOldValue = checkBox_UseUSB_Touch.Checked;
			
			setRadioButtonUsbRs232cTouch(nExTouchOldType);
			
			str = RegistryTool.LoadConfig(Microsoft.Win32.Registry.LocalMachine, "DRIVERS", "BuiltIn\\TouchKit1", "Context", "");
			if (str != "")
			{
				try
				{
					// A non-numeric value, or one outside the control's 1 to 6 range, throws and
					// is swallowed, so the value stays at 1. nComPortOldNo therefore always
					// matches the displayed port.
					numericUpDown_ComPort.Value = System.Convert.ToDecimal(str);
				}
				catch
				{
				}
			}
			
			nComPortOldNo = (int)numericUpDown_ComPort.Value;
			
			str = RegistryTool.LoadConfig(Microsoft.Win32.Registry.CurrentUser, "GALVEFEN", "TOUCH", "ManualDetect", "");  
			if (str != "")
			{
				try
				{
					nTouchSelectionOld = ((System.Convert.ToInt32(str) == 1) ? (1) : (0));
				}
				catch
				{
				}
			}
			
			setRadioButtonAutoManual( ((nTouchSelectionOld == 1) ? (true) : (false)) );
			
			str = RegistryTool.LoadConfig(Microsoft.Win32.Registry.CurrentUser, "GALVEFEN", "TOUCH", "chipType", "");  
			if (str != "")
			{
				try
				{
					nChipOldType = ((System.Convert.ToInt32(str) == 1) ? (1) : (0));
				}
				catch
				{
				}
			}
			
			setRadioButtonChipType(nChipOldType);
			// Chip radios are usable only in manual mode.
			setChipRadioButtonEnableDisable(radioButton_ManualSelection.Checked);
			setChipTouchEnableDisable( ((checkBox_UseUSB_Touch.Checked) ? (false) : (true)) );
		}
		
		/// <summary>
		/// Returns false without writing anything when nothing relevant changed, or when a required
		/// DLL is missing. The caller ignores the return value.
		/// </summary>
		private bool getAndSaveUSBTouchData()
		{
			string strDLLName;
			string strOldValue;
			string strNewValue;

			// When neither the external flag nor the type changed, only a COM port change on the
			// RS232C type goes further.
			if( !((bExTouchDataOldValue != checkBox_UseUSB_Touch.Checked) || (nExTouchOldType != ((radioButton_RS232C_Touch.Checked) ? (1) : (0)))) )
			{
				if( nExTouchOldType == 0 )
				{
					return false;
				}
				
				if( !(nComPortOldNo != (int)numericUpDown_ComPort.Value) )
				{
					return false;
				}
			}
			
			if( checkBox_UseUSB_Touch.Checked )
			{
				if( radioButton_RS232C_Touch.Checked )
				{
					// RS232C needs its own two DLLs in addition to the two USB DLLs checked below.
					// The first missing file shows a message and stops before any registry write.
					if( !System.IO.File.Exists("\\Windows\\TouchKit.dll") )
					{
						MessageBox.Show("RS232C External Touch dll file does not exist. filename = \\Windows\\TouchKit.dll");
						return false;
					}

					if( !System.IO.File.Exists("\\Windows\\Touchs.dll") )
					{
						MessageBox.Show("RS232C External Touch dll file does not exist. filename = \\Windows\\Touchs.dll");
						return false;
					}
				}
				
				if( !System.IO.File.Exists("\\Windows\\UsbTouch.dll") )
				{
					MessageBox.Show("External USB Touch dll file does not exist. filename = \\Windows\\UsbTouch.dll");
					return false;
				}

				if( !System.IO.File.Exists("\\Windows\\Touchp.dll") )
				{
					MessageBox.Show("External USB Touch dll file does not exist. filename = \\Windows\\Touchp.dll");
					return false;
				}
			}
			
			// tchproxy.dll is written when external touch is off.
			strDLLName = "tchproxy.dll";
			if( checkBox_UseUSB_Touch.Checked )
			{
				if( radioButton_RS232C_Touch.Checked )
				{
					strDLLName = "Touchs.dll";
				}
				else
				{
					strDLLName = "Touchp.dll";
				}
			}
			
			RegistryTool.SaveConfig(Microsoft.Win32.Registry.LocalMachine, "HARDWARE", "DEVICEMAP\\TOUCH", "DriverName", strDLLName);
			
			// The calibration is swapped only when the driver changes. A COM port change alone
			// keeps the current device and its calibration.
			if( (bExTouchDataOldValue != checkBox_UseUSB_Touch.Checked) || (checkBox_UseUSB_Touch.Checked && (nExTouchOldType != ((radioButton_RS232C_Touch.Checked) ? (1) : (0)))) )
			{
				// 캘리브레이션 값을 레지스트리 값에서 읽는다.
				strOldValue = RegistryTool.LoadConfig(Microsoft.Win32.Registry.LocalMachine, "HARDWARE", "DEVICEMAP\\TOUCH", "OldCalData", "");
			
				// The current data is swapped with the stored data, so switching back and forth
				// alternates between two calibrations.
				strNewValue = RegistryTool.LoadConfig(Microsoft.Win32.Registry.LocalMachine, "HARDWARE", "DEVICEMAP\\TOUCH", "CalibrationData", "");

				if (strOldValue == "")
				{
					// When no stored calibration exists, a built-in default is chosen by the
					// target mode.
					strOldValue = ((checkBox_UseUSB_Touch.Checked) ? ("1731,1765 1731,242 299,244 320,1751") : ("2052,2019 867,3189 868,854 3223,840 3233,3184"));
				}

				RegistryTool.SaveConfig(Microsoft.Win32.Registry.LocalMachine, "HARDWARE", "DEVICEMAP\\TOUCH", "CalibrationData", strOldValue);
			
				// An empty current calibration does not overwrite the stored one.
				if (strNewValue != "")
				{
					RegistryTool.SaveConfig(Microsoft.Win32.Registry.LocalMachine, "HARDWARE", "DEVICEMAP\\TOUCH", "OldCalData", strNewValue);
				}
			}

			if( checkBox_UseUSB_Touch.Checked && radioButton_RS232C_Touch.Checked )
			{
				RegistryTool.SaveConfig(Microsoft.Win32.Registry.LocalMachine, "DRIVERS", "BuiltIn\\TouchKit1", "Context", Convert.ToInt32(numericUpDown_ComPort.Value));
				RegistryTool.SaveConfig(Microsoft.Win32.Registry.LocalMachine, "DRIVERS", "BuiltIn\\TouchKit1", "Dll", "TouchKit.dll");
			}
			else
			{
				// Any non-RS232C setup removes the Dll value. This leaves the Context value in
				// place.
				RegistryTool.DeleteSubKeyValue(Microsoft.Win32.Registry.LocalMachine, "DRIVERS", "BuiltIn\\TouchKit1", "Dll");
			}

			return true;
		}
		
		/// <summary>
		/// Chip settings are not saved while external touch is on, so the previous chip preferences
		/// stay in the registry. Both values are rewritten when either one differs from the loaded
		/// values.
		/// </summary>
		private bool getAndSaveChipTouchData()
		{
			int nSelCheck;
			int nChipType;
			
			if( checkBox_UseUSB_Touch.Checked )
			{
				return false;
			}
			
			if( radioButton_ManualSelection.Checked )
			{
				nSelCheck = 1;
			}
			else
			{
				nSelCheck = 0;
			}
			
			if( radioButton_TI2007.Checked )
			{
				nChipType = 1;
			}
			else
			{
				nChipType = 0;
			}

			if( !((nTouchSelectionOld != nSelCheck) || (nChipOldType != nChipType)) )
			{
				return false;
			}
			
			RegistryTool.SaveConfig(Microsoft.Win32.Registry.CurrentUser, "GALVEFEN", "TOUCH", "ManualDetect", nSelCheck);

			RegistryTool.SaveConfig(Microsoft.Win32.Registry.CurrentUser, "GALVEFEN", "TOUCH", "chipType", nChipType);
			
			return true;
		}
		
		
		/// <summary>
		/// USB data is saved before chip data. The form closes whether or not anything was saved or
		/// the reset tool exists, so the old-value fields are never refreshed after saving.
		/// </summary>
		private void button_TouchSetAndReset_Click(object sender, EventArgs e)
		{
            string strAppName;

			getAndSaveUSBTouchData();

			getAndSaveChipTouchData();

			strAppName = string.Format("\\Tools\\PowerReset.exe");

            if (System.IO.File.Exists(strAppName))
            {
                System.Diagnostics.Process.Start(strAppName, "");
            }

			Close();
		}
		
		private void button_Close_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// All five settings are compared with the load-time snapshot, including controls that are
		/// currently disabled. Any single difference returns true.
		/// </summary>
		private bool checkSettingChanged()
		{
			int checkValue;
			
			checkValue = ((radioButton_ManualSelection.Checked) ? (1) : (0));
			
			if( nTouchSelectionOld != checkValue ) return true;
			
			// TI2007 칩 선택
			checkValue = ((radioButton_TI2007.Checked) ? (1) : (0));
			
			if( nChipOldType != checkValue ) return true;
			
			// USB Type이면 0, RS232C Type이면 1 넘김.
			checkValue = ((radioButton_RS232C_Touch.Checked) ? (1) : (0));
			
			if( nExTouchOldType != checkValue ) return true;

			if( bExTouchDataOldValue != checkBox_UseUSB_Touch.Checked ) return true;
			
			if( nComPortOldNo != (int)numericUpDown_ComPort.Value ) return true;
			
			return false;
		}

		/// <summary>
		/// A flag of true means internal chip mode, which enables the chip controls and disables
		/// the external type radios. A flag of false reverses this.
		/// </summary>
		private void setChipTouchEnableDisable(bool flag)
		{
			radioButton_AutoSelection.Enabled = flag;
			radioButton_ManualSelection.Enabled = flag;
			radioButton_AK4183.Enabled = flag;
			radioButton_TI2007.Enabled = flag;
			
			radioButton_RS232C_Touch.Enabled = !flag;
			numericUpDown_ComPort.Enabled = (radioButton_RS232C_Touch.Checked) ? true : false;
			radioButton_USB_Touch.Enabled = !flag;
			
			// In chip mode, the chip radios are further limited to manual selection.
			if( flag ) setChipRadioButtonEnableDisable(radioButton_ManualSelection.Checked);
			
			// The port spinner is enabled only for a checked RS232C radio that is itself enabled.
			// This assignment decides the final state.
			numericUpDown_ComPort.Enabled = ((radioButton_RS232C_Touch.Checked) && (radioButton_RS232C_Touch.Enabled)) ? true : false;
			
			button_TouchSetAndReset.Enabled = checkSettingChanged();
		}
		
		/// <summary>
		/// setChipTouchEnableDisable reapplies the chip-radio state afterwards, and it disables the
		/// chip radios when external touch is on. CheckedChanged fires for both radios of a pair,
		/// so this runs for the radio being unchecked as well.
		/// </summary>
		private void radioButton_AutoSelection_CheckedChanged(object sender, EventArgs e)
		{
			setChipRadioButtonEnableDisable(false);

			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}
		
		private void radioButton_ManualSelection_CheckedChanged(object sender, EventArgs e)
		{
			setChipRadioButtonEnableDisable(true);

			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}
		
		private void radioButton_AK4183_CheckedChanged(object sender, EventArgs e)
		{
			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}
		
		private void radioButton_TI2007_CheckedChanged(object sender, EventArgs e)
		{
			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}
		
		private void radioButton_USB_Touch_CheckedChanged(object sender, EventArgs e)
		{
			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}

		private void radioButton_RS232C_Touch_CheckedChanged(object sender, EventArgs e)
		{
			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}
		
		private void checkBox_UseUSB_Touch_CheckStateChanged(object sender, EventArgs e)
		{
			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}
		
		private void numericUpDown_ComPort_ValueChanged(object sender, EventArgs e)
		{
			setChipTouchEnableDisable(!checkBox_UseUSB_Touch.Checked);
		}
	}
}
