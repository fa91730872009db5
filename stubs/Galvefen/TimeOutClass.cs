// Stand-in for the device maker's SDK (namespace Galvefen), which can't be had: the time-out
// helper with the Reset that the GPIO check calls. Nothing reads the time-out, so nothing is kept.
namespace Galvefen
{
    public class TimeOutClass
    {
        public void Reset()
        {
        }
    }
}
