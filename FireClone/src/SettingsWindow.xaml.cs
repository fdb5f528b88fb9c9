/*
 * Dialog that edits the serial port, the UI language and the write-verification setting. The
 * constructor localizes the labels, fills the port list in numeric order and the language list
 * from culture folders beside the executable, and preselects the saved values. Apply saves the
 * choices and returns true so MainWindow relabels itself. Cancel returns false without saving.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows;
using FireClone.Properties;
using System.Linq;

namespace FireClone
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow
    {
        public SettingsWindow()
        {
            InitializeComponent();

            SetFromResources();
            CheckVerifyCheckbox();
            FindComPorts();
            FindLanguages();
        }
        private void CheckVerifyCheckbox() {
            verifyWrittenData.IsChecked = Settings.Default.VerifyWrittenData;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            if ((selectedPort.SelectedValue == null) || (string.IsNullOrEmpty(selectedPort.SelectedValue.ToString())))
            {
                // When no port is selected, for example because none exists, COM1 is stored.
                Settings.Default.SerialPortName = "COM1";
            }
            else
            {
                Settings.Default.SerialPortName = selectedPort.SelectedValue.ToString();
            }

            // English taken from the invariant folder is stored as "", which the workers treat the
            // same as "en".
            Settings.Default.Language = selectedLanguage.SelectedValue.ToString();
            // UploadWorker reads this setting to choose between WriteVerifyRom and WriteRom.
            Settings.Default.VerifyWrittenData = verifyWrittenData.IsChecked.Value;

            Settings.Default.Save();
            DialogResult = true;
            Close();
        }

        private void SetFromResources()
        {
            Title = Properties.Resources.ResourceManager.GetString("Settings");
            comPortGroup.Header = Properties.Resources.ResourceManager.GetString("ComPort");
            languageGroup.Header = Properties.Resources.ResourceManager.GetString("Language");
            ApplyButton.Content = Properties.Resources.ResourceManager.GetString("Apply");
            CancelButton.Content = Properties.Resources.ResourceManager.GetString("Cancel");
            verifyWrittenData.Content = Properties.Resources.ResourceManager.GetString("verifyWrittenData");
        }

        private void FindComPorts()
        {
            string[] portList = SerialPort.GetPortNames();

            // Sort ports
            Array.Sort(portList, new COMPortComparer());

            selectedPort.DataContext = portList;
            bool found = false;

            foreach (string port in portList)
            {
                found = port == Settings.Default.SerialPortName;
                if (found) break;
            }

            if (found)
            {
                selectedPort.SelectedItem = Settings.Default.SerialPortName;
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
          // Only the first character is uppercased, using the current culture, so "español"
          // becomes "Español".
          return input.First().ToString().ToUpper() + String.Join("", input.Skip(1));
        }

        private void FindLanguages()
        {
            bool isEn = false;
            Dictionary<string,string> cultureList = new Dictionary<string, string>();

            var cultureFiles =  GetSupportedCulture();
            foreach ( var c in cultureFiles) {
                string temp;
                // The invariant culture has the empty name and is listed as English under the key
                // "".
                if (c.Name == "") {
                    temp = CultureInfo.GetCultureInfo("en").NativeName;
                    isEn = true;
                } else {
                    temp = c.NativeName;
                }
                temp = FirstCharToUpper(temp);
                cultureList.Add(c.Name, temp);
            }

            var sortedDict =
                from entry in cultureList orderby entry.Value
                select entry;

            selectedLanguage.DataContext = sortedDict;

            // A saved "en", or a language that has no folder, selects the "" entry.
            if (isEn && Settings.Default.Language == "en") {
                selectedLanguage.SelectedValue = "";
            }else if (cultureList.ContainsKey(Settings.Default.Language) == false)
            {
                selectedLanguage.SelectedValue = "";
            }else
            {
                selectedLanguage.SelectedValue = Settings.Default.Language;
            }
        }

        public IEnumerable<CultureInfo> GetSupportedCulture()
        {
            var cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            // CodeBase is a URI, so its path is unescaped (for example %20 back to a space) before
            // the folder is taken from it.
            string exeLocation = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));

            // The query is lazy and checks the folders only when enumerated. The invariant
            // culture's empty name combines to the program folder itself, so that culture is
            // always included.
            return from cultureInfo in cultures
                   let path = Path.Combine(exeLocation, cultureInfo.Name)
                   where Directory.Exists(path)
                   select cultureInfo;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
