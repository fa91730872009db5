/*
 * Gives lazy, cached access to the assembly's embedded resources and holds a culture setting.
 */
namespace GalvefenTestClient.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static System.Resources.ResourceManager _resMgr;
        private static CultureInfo _resCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first access, keyed by the resource base name and this
                // class's assembly, then reused for every later call.
                if (object.ReferenceEquals(_resMgr, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("GalvefenTestClient.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = manager;
                }
                return _resMgr;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                // Culture is only stored and returned here; nothing in this class passes it to the
                // resource manager.
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }
    }
}
