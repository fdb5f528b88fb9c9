/*
 * Fills the About window from application settings, resources and the executing assembly's
 * version, loads a changelog text file into a text box, opens hyperlinks through Process.Start and
 * closes on the button.
 */
using System;
using System.Windows;
using System.Reflection;
using System.Windows.Navigation;
using System.IO;
using System.Diagnostics;
using System.Windows.Controls;

namespace GalraDor.Sagittarius.RFAnalyze
{
    /// <summary>
    /// Logica di interazione per AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();

            Company1.Text = Properties.Settings.Default.OEM_Company1_Name;
            // new Uri needs an absolute address here, so a relative or malformed setting throws
            // and the window is not built.
            UrlCompany1.NavigateUri = new Uri(Properties.Settings.Default.OEM_Company1_WebSite);

            VersionString.Text = Properties.Resources.ResourceManager.GetString("Version") + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            this.Title = Properties.Settings.Default.SoftwareName;

            Company2.Text = Properties.Settings.Default.OEM_Company2_Name;
            UrlCompany2.NavigateUri = new Uri(Properties.Settings.Default.OEM_Company2_WebSite);
            
            Company2Block.Visibility = System.Windows.Visibility.Visible;

            // The changelog is looked up next to the executable rather than in the working
            // directory; a missing file throws from the constructor.
            StreamReader testo = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Changelog_RFAnalyze.txt"));
            ChangelogTextBox.Text = testo.ReadToEnd();
            testo.Close();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled stops the Hyperlink from also trying to navigate by
            // itself.
            e.Handled = true;
        }
    }
}
