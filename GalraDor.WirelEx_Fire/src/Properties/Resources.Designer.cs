namespace GalraDor.WirelEx_Fire.Properties
{
    /// <summary>
    /// The program's sounds: alarm and fault (silent placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("GalraDor.WirelEx_Fire.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream alarm
        {
            get { return ResourceManager.GetStream("alarm"); }
        }

        internal static global::System.IO.UnmanagedMemoryStream fault
        {
            get { return ResourceManager.GetStream("fault"); }
        }
    }
}
