/*
 * Orders the stages of the timer-driven test; Start and Order0 both equal 0.
 */
namespace GalvefenTestClient
{
    internal enum EnumTestOrder
    {
        Start,
        Order0 = 0,
        Order1,
        Order2,
        Order3,
        Order4,
        Fail = 99,
        Success = 100
    }
}
