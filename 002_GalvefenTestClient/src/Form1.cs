using System;
using System.Windows.Forms;

namespace GalvefenTestClient
{
    public partial class Form1 : Form
    {
        private CheckItemGPIO checkItemGPIO;

        public Form1()
        {
            InitializeComponent();
        }

        private void button_GPIOTest_Click(object sender, EventArgs e)
        {
            checkItemGPIO = new CheckItemGPIO();
            checkItemGPIO.Init();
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

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            if (checkItemGPIO != null)
            {
                checkItemGPIO.UnInit();
            }
        }
    }
}
