namespace FireClone.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("FireClone.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ComError
        {
            get { return ResourceManager.GetString("ComError"); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error"); }
        }

        internal static string ErrorOccurred
        {
            get { return ResourceManager.GetString("ErrorOccurred"); }
        }

        internal static string TranslatorNotClean
        {
            get { return ResourceManager.GetString("TranslatorNotClean"); }
        }
    }
}
