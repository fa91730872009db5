/*
 * Runs the GPIO check against the in-memory IOControl jig, through Form1's button and timer and
 * also by calling the check directly. The jig fields are static and shared, so a test that breaks
 * the jig puts the default back in finally.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Galvefen;
using GalvefenTestClient;
using Xunit;

namespace Tests
{
    public class TestClientTests
    {
        /// <summary>
        /// Polls for up to ten seconds, processing window messages between polls so Form1's timer
        /// can tick on this thread, then asserts once more so a timeout fails the test.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        static CheckItemGPIO RunCheck()
        {
            var check = new CheckItemGPIO();
            check.Init();
            // Stops at Success or Fail, with twenty steps as the bound; the PWM sweep that follows
            // Success is left to the caller.
            for (int tick = 0; tick < 20 && check.eTestOrder != EnumTestOrder.Success && check.eTestOrder != EnumTestOrder.Fail; tick++)
            {
                check.OnTimer();
            }
            return check;
        }

        [Fact]
        public void GpioTestRunsToTestOkAndDrivesThePwmSweep()
        {
            using (var form = new GalvefenTestClient.Form1())
            {
                form.Show();
                ((Button)form.Controls.Find("button_GPIOTest", true)[0]).PerformClick();
                Control result = form.Controls.Find("label_GPIOResult", true)[0];
                WaitFor(() => result.Text == "Success: Test O.K");
                uint first = IOControl.PwmPosition[0];
                WaitFor(() => IOControl.PwmPosition[0] != first);
                form.Close();
            }
            Assert.Equal(IOControl.PwmPosition[0], IOControl.PwmPosition[5]);
            // Channels 1 and 4 mirror channel 0 on a 0..9 scale, and channel 5 matches it: with
            // channel 0 at 3, channels 1 and 4 read 6.
            Assert.Equal(9 - IOControl.PwmPosition[0], IOControl.PwmPosition[1]);
            Assert.Equal(9 - IOControl.PwmPosition[0], IOControl.PwmPosition[4]);
        }

        [Fact]
        public void ABrokenLoopBackBitFailsAtThatBit()
        {
            IOControl.JigOpenBits = 0x08;
            try
            {
                CheckItemGPIO check = RunCheck();
                Assert.Equal(EnumTestOrder.Fail, check.eTestOrder);
                // With bit 3 open, writing 8 to port 0 makes the jig return (~8 | 8) & 0xFF = 255,
                // so bit 3 reads 1 where its complement should read 0.
                Assert.Equal("GPIO Bit-3 Test Error Write=8,Read=255", check.sMessage);
            }
            finally
            {
                IOControl.JigOpenBits = 0x00;
            }
        }

        /// <summary>
        /// 1899 and 2101 are one step outside each end of the 1900..2100 window named in the
        /// message.
        /// </summary>
        [Theory]
        [InlineData(1, 1899u)]
        [InlineData(3, 2101u)]
        public void AnAnalogInputOutsideTheWindowFails(int input, uint value)
        {
            IOControl.JigAnalog[input] = value;
            try
            {
                CheckItemGPIO check = RunCheck();
                Assert.Equal(EnumTestOrder.Fail, check.eTestOrder);
                Assert.Equal(string.Format("GPIO Analog-{0} Error: val={1} 1900<=val<=2100", input, value), check.sMessage);
            }
            finally
            {
                IOControl.JigAnalog[input] = 2000;
            }
        }

        [Fact]
        public void TheSweepTurnsAtNineAndAtZero()
        {
            CheckItemGPIO check = RunCheck();
            Assert.Equal("Test O.K", check.sMessage);
            var sweep = new uint[21];
            for (int tick = 0; tick < sweep.Length; tick++)
            {
                check.OnTimer();
                sweep[tick] = IOControl.PwmPosition[0];
            }
            // After Success each tick moves channel 0 by one, up to 9 and back to 0, so the
            // pattern repeats every 18 ticks.
            Assert.Equal(new uint[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 1, 2 }, sweep);
        }

        [Fact]
        public void TheEmbeddedResourceSetIsFound()
        {
            // With tryParents false only the invariant set itself counts, so this passes only when
            // the neutral resources are embedded under the name the manager looks up.
            Assert.NotNull(GalvefenTestClient.Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false));
        }
    }
}
