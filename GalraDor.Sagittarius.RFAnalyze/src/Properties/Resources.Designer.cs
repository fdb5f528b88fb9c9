namespace GalraDor.Sagittarius.RFAnalyze.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("GalraDor.Sagittarius.RFAnalyze.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string About
        {
            get { return ResourceManager.GetString("About"); }
        }

        internal static string Channel
        {
            get { return ResourceManager.GetString("Channel"); }
        }

        internal static string DataSelectionPeriod
        {
            get { return ResourceManager.GetString("DataSelectionPeriod"); }
        }

        internal static string ErrorOccurred
        {
            get { return ResourceManager.GetString("ErrorOccurred"); }
        }

        internal static string ErrorTitle
        {
            get { return ResourceManager.GetString("ErrorTitle"); }
        }

        internal static string Exit
        {
            get { return ResourceManager.GetString("Exit"); }
        }

        internal static string File
        {
            get { return ResourceManager.GetString("File"); }
        }

        internal static string Help
        {
            get { return ResourceManager.GetString("Help"); }
        }

        internal static string Options
        {
            get { return ResourceManager.GetString("Options"); }
        }

        internal static string ReadingChannel
        {
            get { return ResourceManager.GetString("ReadingChannel"); }
        }

        internal static string ReadingError
        {
            get { return ResourceManager.GetString("ReadingError"); }
        }

        internal static string Ready
        {
            get { return ResourceManager.GetString("Ready"); }
        }

        internal static string Rsl
        {
            get { return ResourceManager.GetString("Rsl"); }
        }

        internal static string Settings
        {
            get { return ResourceManager.GetString("Settings"); }
        }

        internal static string TimeAxis
        {
            get { return ResourceManager.GetString("TimeAxis"); }
        }

        internal static string btn_save
        {
            get { return ResourceManager.GetString("btn_save"); }
        }
    }
}
