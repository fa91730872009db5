namespace GalvefenTestClient
{
    /// <summary>
    /// The base of a check that Form1 drives from its timer: OnTimer moves the check one step.
    /// </summary>
    abstract class CheckItemPublic
    {
        public EnumTestOrder eTestOrder = EnumTestOrder.Start;
        public string sMessage = "";

        public abstract void UnInit();

        public abstract void OnTimer();
    }
}
