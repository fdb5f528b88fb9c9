/*
 * Lets the user pick a serial port, a UI language and a frequency band, pre-selecting the saved
 * values, and writes the choices back to the application settings on Apply. The constructor sets
 * the localized texts, then fills the port list sorted by port number, then the language list
 * built from culture subfolders next to the executable, then the band. Cancel closes with a false
 * dialog result and saves nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.IO.Ports;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;

namespace GalraDor.Sagittarius.RFAnalyze
{
    /// <summary>
    /// Logica di interazione per SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            InitializeComponent();

            SetFromResources();
            FindComPorts();
            FindLanguages();
            setFrequency();
        }


        private void setFrequency(){
            selectedFrequency.SelectedItem = Properties.Settings.Default.Frequency;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {            
            // With no port listed or chosen, COM1 is saved instead.
            if (selectedPort.SelectedValue != null && selectedPort.SelectedValue.ToString() != "")
            {
                Properties.Settings.Default.SerialPortName = selectedPort.SelectedValue.ToString();
            }
            else
            {
                Properties.Settings.Default.SerialPortName = "COM1";
            }

            // English may be saved as an empty name, which the reader treats the same as "en".
            Properties.Settings.Default.Language = selectedLanguage.SelectedValue.ToString();
            Properties.Settings.Default.Frequency = selectedFrequency.SelectedValue.ToString();

            // Save persists the settings so they survive a restart; DialogResult true tells the
            // opener that the choices were applied.
            Properties.Settings.Default.Save();
            this.DialogResult = true;
            this.Close();
        }

        private void SetFromResources()
        {
            Title = Properties.Resources.ResourceManager.GetString("Settings");
            comPortGroup.Header = Properties.Resources.ResourceManager.GetString("ComPort");
            languageGroup.Header = Properties.Resources.ResourceManager.GetString("Language");
            frequencyGroup.Header = Properties.Resources.ResourceManager.GetString("FrequencyBand");
            ApplyButton.Content = Properties.Resources.ResourceManager.GetString("Apply");
            CancelButton.Content = Properties.Resources.ResourceManager.GetString("Cancel");
        }

        private void FindComPorts()
        {
            String[] numPorte = SerialPort.GetPortNames();
            // COMPortComparer sorts by number, so COM10 follows COM9 rather than COM1; a port name
            // not of that form makes the sort throw.
            Array.Sort(numPorte,new COMPortComparer());
            selectedPort.DataContext = numPorte;

            bool portFound = false;

            foreach (string port in numPorte)
            {
                portFound = port == Properties.Settings.Default.SerialPortName;
                if (portFound)
                {
                    break;
                }
            }

            // If the saved port is no longer present, the first port in the sorted list is
            // selected instead.
            if (portFound)
            {
                selectedPort.SelectedItem = Properties.Settings.Default.SerialPortName;
            }
            else
            {
                selectedPort.SelectedIndex = 0;
            }
        }

        public static string FirstCharToUpper(string input)
        {
            if (String.IsNullOrEmpty(input))
                throw new ArgumentException("Empty input!");
            // Upper-cases only the first character using the current culture and keeps the rest,
            // e.g. "italiano" becomes "Italiano".
            return input.First().ToString().ToUpper() + String.Join("", input.Skip(1));
        }

        private void FindLanguages()
        {
            bool addEnglish = false;
            Dictionary<string, string> localeCultures = new Dictionary<string, string>();
            foreach (CultureInfo current in GetSupportedCulture())
            {
                string tmp;

                // The invariant culture has an empty name and stands for the built-in English
                // resources, so it is labelled with the native name of "en".
                if (current.Name == "")
                {
                    tmp = CultureInfo.GetCultureInfo("en").NativeName;
                    addEnglish = true;
                }
                else
                {
                    tmp = current.NativeName;
                }
                tmp = FirstCharToUpper(tmp);

                localeCultures.Add(current.Name, tmp);
            }
            // Languages are listed alphabetically by their displayed native name; the keys stay
            // culture names, which are what gets saved.
            var sortedCultures = from entry in localeCultures orderby entry.Value ascending select entry;
            selectedLanguage.DataContext = sortedCultures;

            // A saved "en" selects the invariant entry, and an unknown saved language falls back
            // to it too.
            if (addEnglish && Properties.Settings.Default.Language == "en")
            {
                selectedLanguage.SelectedValue = "";
            }
            else
            {
                if (localeCultures.ContainsKey(Properties.Settings.Default.Language))
                {
                    selectedLanguage.SelectedValue = Properties.Settings.Default.Language;
                }
                else
                {
                    selectedLanguage.SelectedValue = "";
                }
            }
        }

        public IEnumerable<CultureInfo> GetSupportedCulture()
        {
            var allCultures = CultureInfo.GetCultures(CultureTypes.AllCultures);

            // Finds the folder of the running assembly from its CodeBase URI, unescaping it so
            // spaces and other escaped characters match the file system.
            string exeLocation = System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(new System.UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).Path));
            

            // A culture counts as supported when a folder with its name exists beside the
            // executable; the invariant culture's empty name combines to that folder itself, so it
            // always passes. The filter runs only when the result is enumerated.
            return allCultures.Where(cultureInfo => Directory.Exists(Path.Combine(exeLocation, cultureInfo.Name)));
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

    }
}
