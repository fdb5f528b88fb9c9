/*
 * Fills the About dialog from settings and resources: two company names with their links, the
 * software name as the title, a version label and the changelog text. The button closes the
 * dialog, and a clicked link opens outside the window.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;
using System.Diagnostics;
using FireClone.Properties;


namespace FireClone
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow
    {
        public AboutWindow()
        {
            InitializeComponent();

            // Set URL and Name for OEM 1
            Company1.Text = Properties.Settings.Default.OEM_Company1_Name;
            // new Uri throws UriFormatException when the website setting is empty or not an
            // absolute address, so the window fails to open.
            UrlCompany1.NavigateUri = new Uri(Properties.Settings.Default.OEM_Company1_WebSite);
            VersionString.Text = Properties.Resources.ResourceManager.GetString("Version") + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            // Set window title
            Title = Properties.Settings.Default.SoftwareName;

            // Set URL and Name for OEM 2
            Company2.Text =Properties.Settings.Default.OEM_Company2_Name;
            UrlCompany2.NavigateUri = new Uri(Properties.Settings.Default.OEM_Company2_WebSite);
            Company2Block.Visibility = Visibility.Visible;
            
            // The changelog is read from the application folder, not the working directory, and a
            // missing file throws here.
            var sr = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Changelog_FireClone.txt"));
            ChangelogTextBox.Text = sr.ReadToEnd();
            sr.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        // For browsing to the 2 URL
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
