/*
 * Runs two manual tests from one form. The GPIO button creates and initialises a CheckItemGPIO and
 * starts timer1. Each tick then steps the check with OnTimer and shows its stage and message, and
 * a Fail result stops the timer. The server button builds a seed and a hash for each click, points
 * the proxy at the configured URL and shows the replies of four service calls. Closing the form
 * stops the timer and releases the check if one was made.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace GalvefenTestClient
{
    public partial class Form1 : Form
    {
        // Read before the first proxy is made: under a test host, Mono's web services swap the
        // configuration system and the program's appSettings are no longer seen.
        private static readonly string serviceGalvefenUrl = ConfigurationManager.AppSettings["ServiceGalvefenUrl"];

        private CheckItemGPIO checkItemGPIO;

        public Form1()
        {
            InitializeComponent();
        }

        private void button_GPIOTest_Click(object sender, EventArgs e)
        {
            checkItemGPIO = new CheckItemGPIO();
            checkItemGPIO.Init();
            // Init runs before the timer starts, since every tick calls OnTimer on this instance.
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            checkItemGPIO.OnTimer();
            label_GPIOResult.Text = string.Format("{0}: {1}", checkItemGPIO.eTestOrder, checkItemGPIO.sMessage);

            // A failed check ends here. After Success the ticks go on driving the PWM LED sweep.
            if (checkItemGPIO.eTestOrder == EnumTestOrder.Fail)
            {
                timer1.Stop();
            }
        }

        private void button_Server_Click(object sender, EventArgs e)
        {
            string macOutput, errMsg;
            string seed = Guid.NewGuid().ToString();
            // The hash covers the seed followed by the MAC text in UTF-8, and a new GUID is taken
            // on each click.
            byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(seed + textBox_MacInput.Text));

            using (ServiceGalvefen.ServiceGalvefen service = new ServiceGalvefen.ServiceGalvefen())
            {
                service.Url = serviceGalvefenUrl;
                string hello = service.HelloWorld();
                DateTime now = service.GetNowDateTimeUtc().ToUniversalTime();
                bool allowed = service.IsAllowedZone();
                bool bMac = service.GetMacAddress(seed, textBox_MacInput.Text, hash, out macOutput, out errMsg);
                // The result of GetMacAddress picks the last line: macOutput when it returns true,
                // errMsg when it returns false.
                label_ServerResult.Text = string.Format("{0}\r\n{1:yyyy-MM-dd HH:mm:ss} UTC\r\nAllowed zone: {2}\r\n{3}", hello, now, allowed, (bMac) ? (macOutput) : (errMsg));
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            // This is null when the GPIO button was never pressed.
            if (checkItemGPIO != null)
            {
                checkItemGPIO.UnInit();
            }
        }
    }
}
