/*
 * Runs a hardware self-test of digital and analog I/O as a timer-driven state machine, advancing
 * eTestOrder by at most one stage per OnTimer call. Init sets up the two digital groups that the
 * digital stage uses. The digital stage walks a single set bit across group 0 and checks its
 * inverse on group 1. The analog stage checks four inputs against a fixed window, and Order3 then
 * reports success and configures PWM. Every later tick steps a PWM brightness sweep, and any
 * failure stores a message in sMessage and sets the stage to Fail.
 */
using System;
using System.Windows.Forms;

namespace GalvefenTestClient
{
    class CheckItemGPIO : CheckItemPublic
    {
        int nTestID = DateTime.Now.Second;

        public void Init()
        {
            // Group 0 gets enable mask 0xFF and group 1 gets 0x00, matching the digital stage,
            // which writes to group 0 and reads back from group 1.
            Galvefen.IOControl.SetDioOutputEnable(0, 0xFF);
            Galvefen.IOControl.SetDioOutputEnable(1, 0x00);
        }

        public override void UnInit()
        {
        }

        Galvefen.TimeOutClass timeout = new Galvefen.TimeOutClass();

        /// <summary>
        /// One single-bit mask per bit, indexed by nBit from 0 to 7 during the digital stage.
        /// </summary>
        byte[] BIT_MASK = new byte[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
        int nBit = 0;

        /// <summary>
        /// Current PWM level, kept between 0 and 9; bLighting true means the level is counting up.
        /// </summary>
        int nLighting = 0;
        bool bLighting = false;
        public override void OnTimer()
        {
            uint data, data2=0x00;
            if (eTestOrder == EnumTestOrder.Start)
            {
                timeout.Reset();

                // Start and Order0 share the value 0, so this increment moves straight to Order1.
                nBit = 0;
                eTestOrder++;
                return;
            }

            if (eTestOrder == EnumTestOrder.Order1)//GPIO start test
            {
                data = BIT_MASK[nBit];
                Galvefen.IOControl.SetDioByte(0, data);
                Galvefen.IOControl.GetDio(1, ref data2);
                // The byte read must be the bitwise inverse of the byte written: for nBit 2 the
                // write is 0x04 and the expected read is 0xFB. Only one bit is checked per tick,
                // and passing bit 7 moves on to Order2.
                if ((0x00FF - data) == data2)//GPIO test
                {
                    nBit++;
                    if (nBit >= 8)
                    {
                        eTestOrder++;
                    }
                }
                else
                {
                    this.sMessage = string.Format("GPIO Bit-{0} Test Error Write={1},Read={2}", nBit, data, data2);
                    eTestOrder = EnumTestOrder.Fail;
                }
            }
            else if (eTestOrder == EnumTestOrder.Order2)//GPIO analog test
            {
                uint data3 = 0, nominal, tolerance = 100;
                for (int i = 0; i < 4; i++)
                {
                    Galvefen.IOControl.GetAi(i, ref data3);

                    nominal = 2000;
                    // Accepts 1900 to 2100 inclusive; the first channel out of range fails the
                    // test, and the remaining channels are not read.
                    if ((data3 < (nominal - tolerance)) || (data3 > (nominal + tolerance)))
                    {
                        this.sMessage = string.Format("GPIO Analog-{0} Error: val={1} {2}<=val<={3}", i, data3, nominal - tolerance, nominal + tolerance);
                        eTestOrder = EnumTestOrder.Fail;
                        return;
                    }
                }
                eTestOrder++;
            }
            else if (eTestOrder == EnumTestOrder.Order3)
            {
                this.sMessage = string.Format("Test O.K");
                eTestOrder = EnumTestOrder.Success;

                //gpio pwm led test
                Galvefen.IOControl.SetPwmMode(0, 1);
                Galvefen.IOControl.SetPwmMode(1, 1);
                Galvefen.IOControl.SetPwmClockDivide(0, 0);
                Galvefen.IOControl.SetPwmClockDivide(1, 0);
                Galvefen.IOControl.SetPwmInverse(0, 0);
                Galvefen.IOControl.SetPwmInverse(1, 0);
                Galvefen.IOControl.SetPwmEnableTrig(0, 1);
                Galvefen.IOControl.SetPwmEnableTrig(1, 1);
            }
            else
            {
                // Any other stage, including Success, lands here. Channels 0 and 5 get the level
                // and channels 1 and 4 get 9 minus it, so each pair always sums to 9.
                Galvefen.IOControl.SetPwmPstn(0, (uint)nLighting);
                Galvefen.IOControl.SetPwmPstn(1, (uint)(9 - nLighting));
                Galvefen.IOControl.SetPwmPstn(5, (uint)nLighting);
                Galvefen.IOControl.SetPwmPstn(4, (uint)(9 - nLighting));

                // The level bounces at the ends: from 0 it turns upward to 1 and from 9 downward
                // to 8, giving 0, 1, …, 9, 8, …, 0, 1 over successive ticks.
                if (bLighting)
                {
                    if (nLighting < 9)
                    {
                        nLighting++;
                        nLighting = nLighting % 10;
                    }
                    else
                    {
                        bLighting = !bLighting;
                        nLighting--;
                        nLighting = nLighting % 10;
                    }
                }
                else
                {
                    if (nLighting > 0)
                    {
                        nLighting--;
                        nLighting = nLighting % 10;
                    }
                    else
                    {
                        bLighting = !bLighting;
                        nLighting++;
                        nLighting = nLighting % 10;
                    }
                }
            }
        }
    }
}
