// Stand-in for the device maker's SDK (namespace Galvefen), which can't be had. A device is not
// rebuilt here: the board's I/O registers and the test jig wired to them are kept in memory.
namespace Galvefen
{
    public static class IOControl
    {
        // The test jig. While port 0 is set as outputs and port 1 as inputs, port 1 reads the
        // complement of port 0's low byte; a bit set here is an open wire and reads 1. The four
        // analog inputs read these values.
        public static uint JigOpenBits = 0x00;
        public static uint[] JigAnalog = new uint[] { 2000, 2000, 2000, 2000 };

        public static uint[] PwmPosition = new uint[6];

        static uint[] dioOutputEnable = new uint[2];
        static uint[] dioOutput = new uint[2];
        static uint[] pwmMode = new uint[6];
        static uint[] pwmClockDivide = new uint[6];
        static uint[] pwmInverse = new uint[6];
        static uint[] pwmEnable = new uint[6];

        public static void SetDioOutputEnable(int port, uint mask)
        {
            dioOutputEnable[port] = mask;
        }

        public static void SetDioByte(int port, uint data)
        {
            dioOutput[port] = data;
        }

        public static void GetDio(int port, ref uint data)
        {
            if (port == 1 && dioOutputEnable[0] == 0xFF && dioOutputEnable[1] == 0x00)
            {
                data = (~dioOutput[0] | JigOpenBits) & 0xFF;
            }
            else
            {
                data = dioOutput[port];
            }
        }

        public static void GetAi(int channel, ref uint data)
        {
            data = JigAnalog[channel];
        }

        public static void SetPwmMode(int channel, uint mode)
        {
            pwmMode[channel] = mode;
        }

        public static void SetPwmClockDivide(int channel, uint divide)
        {
            pwmClockDivide[channel] = divide;
        }

        public static void SetPwmInverse(int channel, uint inverse)
        {
            pwmInverse[channel] = inverse;
        }

        public static void SetPwmEnableTrig(int channel, uint enable)
        {
            pwmEnable[channel] = enable;
        }

        public static void SetPwmPstn(int channel, uint position)
        {
            PwmPosition[channel] = position;
        }
    }
}
