/*
 * Opens TouchSetting's Form1 against registry roots that the test settings redirect to a temporary
 * folder, seeds the touch keys, works the controls and reads back what the form wrote. Each fact
 * gets a fresh instance whose constructor clears the three trees; Set and Get write and read
 * single values, Open shows the form, and Find picks a control by name. The facts cover loading,
 * how edits enable Apply and the chip group, what Apply and Close write, and a save stopped by a
 * missing driver file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The windows share one display and the registry, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class TouchSettingTests
    {
        const string Touch = @"HARDWARE\DEVICEMAP\TOUCH";
        const string TouchKit = @"DRIVERS\BuiltIn\TouchKit1";
        const string ChipTouch = @"GALVEFEN\TOUCH";
        // registry.runsettings points both registry roots at a temporary folder.
        static readonly RegistryKey Machine = Registry.LocalMachine, User = Registry.CurrentUser;

        /// <summary>
        /// xUnit builds a new instance for each fact, so each one starts with these trees gone;
        /// false makes removing an absent tree do nothing.
        /// </summary>
        public TouchSettingTests()
        {
            Machine.DeleteSubKeyTree("HARDWARE", false);
            Machine.DeleteSubKeyTree("DRIVERS", false);
            User.DeleteSubKeyTree("GALVEFEN", false);
        }

        static void Set(RegistryKey root, string key, string name, object value)
        {
            using (RegistryKey k = root.CreateSubKey(key)) k.SetValue(name, value);
        }

        static string Get(RegistryKey root, string key, string name)
        {
            // Null when the key or the value is absent; other values go through ToString, so a
            // DWORD 1 and the string "1" both read as "1".
            using (RegistryKey k = root.OpenSubKey(key)) return k?.GetValue(name)?.ToString();
        }

        static TouchSetting.Form1 Open()
        {
            var form = new TouchSetting.Form1();
            form.Show();
            // Lets queued window messages run before the test reads the controls.
            Application.DoEvents();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches nested containers too; a name that is not found throws at the
            // [0] index rather than giving null.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OpensCentredOnTheWorkingArea()
        {
            using (var form = Open())
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                Assert.Equal("Touch Setting", form.Text);
                // Uses integer division, as the form is expected to: a 1024 x 768 area and a 300 x
                // 200 form give (362, 284).
                Assert.Equal(new Point(area.Width / 2 - form.Width / 2, area.Height / 2 - form.Height / 2), form.Location);
            }
        }

        [Fact]
        public void LoadsTheSettingsFromTheRegistry()
        {
            // The test expects these to load as USB touch on with RS232C, COM port 3, manual
            // detection and the TI2007 chip.
            Set(Machine, Touch, "DriverName", "Touchs.dll");
            Set(Machine, TouchKit, "Context", "3");
            Set(User, ChipTouch, "ManualDetect", 1);
            Set(User, ChipTouch, "chipType", 1);
            using (var form = Open())
            {
                Assert.True(Find<CheckBox>(form, "checkBox_UseUSB_Touch").Checked);
                Assert.True(Find<RadioButton>(form, "radioButton_RS232C_Touch").Checked);
                Assert.Equal(3m, Find<NumericUpDown>(form, "numericUpDown_ComPort").Value);
                Assert.True(Find<RadioButton>(form, "radioButton_ManualSelection").Checked);
                Assert.True(Find<RadioButton>(form, "radioButton_TI2007").Checked);
                // Apply stays off while nothing differs from what was loaded.
                Assert.False(Find<Button>(form, "button_TouchSetAndReset").Enabled);
            }
        }

        [Fact]
        public void IgnoresValuesThatDoNotParseOrFit()
        {
            Set(Machine, Touch, "DriverName", "tchproxy.dll");
            // The test expects these to fall back to USB touch off, port 1 and automatic
            // selection.
            Set(Machine, TouchKit, "Context", "7");
            Set(User, ChipTouch, "ManualDetect", "manual");
            Set(User, ChipTouch, "chipType", 2);
            using (var form = Open())
            {
                Assert.False(Find<CheckBox>(form, "checkBox_UseUSB_Touch").Checked);
                Assert.Equal(1m, Find<NumericUpDown>(form, "numericUpDown_ComPort").Value);
                Assert.True(Find<RadioButton>(form, "radioButton_AutoSelection").Checked);
                Assert.True(Find<RadioButton>(form, "radioButton_AK4183").Checked);
                // Under automatic selection the chip radios are disabled, so AK4183 is checked but
                // can't be changed.
                Assert.False(Find<RadioButton>(form, "radioButton_AK4183").Enabled);
            }
        }

        [Fact]
        public void EditingEnablesApplyAndExternalTouchDisablesTheChipGroup()
        {
            using (var form = Open())
            {
                var apply = Find<Button>(form, "button_TouchSetAndReset");
                var manual = Find<RadioButton>(form, "radioButton_ManualSelection");
                var rs232c = Find<RadioButton>(form, "radioButton_RS232C_Touch");
                Assert.False(apply.Enabled);
                manual.Checked = true;
                Assert.True(apply.Enabled);
                Assert.True(Find<RadioButton>(form, "radioButton_TI2007").Enabled);
                Find<RadioButton>(form, "radioButton_AutoSelection").Checked = true;
                // Going back to the loaded choice turns Apply off again, so Apply follows a
                // difference from the loaded values rather than any click.
                Assert.False(apply.Enabled);

                Find<CheckBox>(form, "checkBox_UseUSB_Touch").CheckState = CheckState.Checked;
                Assert.True(apply.Enabled);
                Assert.False(manual.Enabled);
                Assert.False(Find<RadioButton>(form, "radioButton_TI2007").Enabled);
                Assert.True(rs232c.Enabled);
                // With the USB touch checked, manual selection and the chip group are disabled,
                // and the COM port stays off until RS232C is chosen.
                Assert.False(Find<NumericUpDown>(form, "numericUpDown_ComPort").Enabled);
                rs232c.Checked = true;
                Assert.True(Find<NumericUpDown>(form, "numericUpDown_ComPort").Enabled);
            }
        }

        [Fact]
        public void ApplyWritesTheChipSettingsAndSwapsTheCalibration()
        {
            Set(Machine, Touch, "DriverName", "Touchp.dll");
            Set(Machine, Touch, "CalibrationData", "1731,1765 1731,242 299,244 320,1751");
            Set(Machine, TouchKit, "Dll", "TouchKit.dll");
            using (var form = Open())
            {
                Find<CheckBox>(form, "checkBox_UseUSB_Touch").CheckState = CheckState.Unchecked;
                Find<RadioButton>(form, "radioButton_ManualSelection").Checked = true;
                Find<RadioButton>(form, "radioButton_TI2007").Checked = true;
                Find<Button>(form, "button_TouchSetAndReset").PerformClick();
                // Apply disposes the form itself after saving.
                Assert.True(form.IsDisposed);
            }
            Assert.Equal("tchproxy.dll", Get(Machine, Touch, "DriverName"));
            // The old CalibrationData moves to OldCalData and a five-point set takes its place,
            // while the TouchKit Dll value is removed.
            Assert.Equal("2052,2019 867,3189 868,854 3223,840 3233,3184", Get(Machine, Touch, "CalibrationData"));
            Assert.Equal("1731,1765 1731,242 299,244 320,1751", Get(Machine, Touch, "OldCalData"));
            Assert.Null(Get(Machine, TouchKit, "Dll"));
            Assert.Equal("1", Get(User, ChipTouch, "ManualDetect"));
            Assert.Equal("1", Get(User, ChipTouch, "chipType"));
        }

        [Fact]
        public void AComPortChangeAloneKeepsTheCalibration()
        {
            // Without MONO_IOMAP the program's \Windows\ paths name files in the current folder.
            string[] dlls = { "\\Windows\\TouchKit.dll", "\\Windows\\Touchs.dll", "\\Windows\\UsbTouch.dll", "\\Windows\\Touchp.dll" };
            Set(Machine, Touch, "DriverName", "Touchs.dll");
            Set(Machine, Touch, "CalibrationData", "1731,1765 1731,242 299,244 320,1751");
            Set(Machine, Touch, "OldCalData", "2052,2019 867,3189 868,854 3223,840 3233,3184");
            Set(Machine, TouchKit, "Context", "3");
            try
            {
                // Empty files are enough to pass the driver-file check that the missing-driver
                // fact trips.
                foreach (string dll in dlls) File.WriteAllText(dll, "");
                using (var form = Open())
                {
                    Find<NumericUpDown>(form, "numericUpDown_ComPort").Value = 4;
                    Find<Button>(form, "button_TouchSetAndReset").PerformClick();
                }
            }
            finally
            {
                foreach (string dll in dlls) File.Delete(dll);
            }
            // The files are removed before these asserts run; only the port changed, so the driver
            // and both calibration values stay as seeded, with no swap as in the Apply fact.
            Assert.Equal("4", Get(Machine, TouchKit, "Context"));
            Assert.Equal("Touchs.dll", Get(Machine, Touch, "DriverName"));
            Assert.Equal("1731,1765 1731,242 299,244 320,1751", Get(Machine, Touch, "CalibrationData"));
            Assert.Equal("2052,2019 867,3189 868,854 3223,840 3233,3184", Get(Machine, Touch, "OldCalData"));
        }

        [Fact]
        public void AMissingDriverDllStopsTheSaveWithItsMessage()
        {
            string message = null;
            using (var form = Open())
            using (var dismiss = new Timer { Interval = 200 })
            {
                // The message box runs its own loop; the timer reads and closes it.
                dismiss.Tick += delegate
                {
                    // The Forms timer ticks on the UI thread during the message box's own loop,
                    // and any open form other than the test form is taken to be that box.
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            // Reads the box's private msgbox_text field by reflection, then closes
                            // the box so that PerformClick can return.
                            message = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                            open.Close();
                            return;
                        }
                    }
                };
                dismiss.Start();
                Find<CheckBox>(form, "checkBox_UseUSB_Touch").CheckState = CheckState.Checked;
                Find<Button>(form, "button_TouchSetAndReset").PerformClick();
            }
            Assert.Equal("External USB Touch dll file does not exist. filename = \\Windows\\UsbTouch.dll", message);
            // The save stopped before any write, so the DriverName key is still absent.
            Assert.Null(Get(Machine, Touch, "DriverName"));
        }

        [Fact]
        public void CloseWritesNothing()
        {
            using (var form = Open())
            {
                Find<RadioButton>(form, "radioButton_ManualSelection").Checked = true;
                Find<Button>(form, "button_Close").PerformClick();
                Assert.True(form.IsDisposed);
            }
            Assert.Null(Get(User, ChipTouch, "ManualDetect"));
            // Close does not even create the HARDWARE key.
            Assert.Null(Machine.OpenSubKey("HARDWARE"));
        }
    }
}
