using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class OrderServerTests
    {
        /// <summary>
        /// Runs once, before either fact, so the HttpListener for that port is started only once in
        /// the process; the "127." zone matches the loopback caller, which is why the first fact
        /// expects True.
        /// </summary>
        static OrderServerTests()
        {
            // The test project shares the test client's App.config, so the stand-in starts where it points.
            OrderServer.Program.Start(new Uri(ConfigurationManager.AppSettings["ServiceGalvefenUrl"]).Port, "127.");
        }

        static string[] ClickServer(Form form, string macInput)
        {
            form.Controls.Find("textBox_MacInput", true)[0].Text = macInput;
            ((Button)form.Controls.Find("button_Server", true)[0]).PerformClick();
            return form.Controls.Find("label_ServerResult", true)[0].Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        [Fact]
        public void ServerShowsTheFourAnswersAndANewAddressEachCall()
        {
            using (var form = new GalvefenTestClient.Form1())
            {
                form.Show();
                string[] first = ClickServer(form, "device-0001");
                string[] second = ClickServer(form, "device-0001");
                Assert.Equal("Hello World", first[0]);
                DateTime serverNow = DateTime.ParseExact(first[1], "yyyy-MM-dd HH:mm:ss 'UTC'", CultureInfo.InvariantCulture);
                Assert.InRange(serverNow, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
                Assert.Equal("Allowed zone: True", first[2]);
                Assert.Matches("^([0-9a-f]{2}:){5}[0-9a-f]{2}$", first[3]);
                Assert.Matches("^([0-9a-f]{2}:){5}[0-9a-f]{2}$", second[3]);
                Assert.NotEqual(first[3], second[3]);
            }
        }

        [Fact]
        public void AnEmptyMacInputShowsTheServerError()
        {
            using (var form = new GalvefenTestClient.Form1())
            {
                form.Show();
                Assert.Equal("mac_input_hash is empty", ClickServer(form, "")[3]);
            }
        }
    }
}
