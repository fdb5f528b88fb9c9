/*
 * Main window that starts device reads and writes, shows their progress and log, and opens the
 * settings and about dialogs. The constructor localizes the labels, applies the /lang= and /port=
 * command-line options, then localizes again so that a /lang value takes effect. Each button
 * creates a new worker, wires it to the shared progress and completion handlers, and disables both
 * buttons until completion, so only one worker uses the port at a time.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows;
using Microsoft.Win32;
using SagittariusLibrary;
using FireClone.Properties;
using System.ComponentModel;

namespace FireClone
{
    public partial class MainWindow
    {
        public string SoftwareTitle
        {
            get { return Properties.Settings.Default.SoftwareName + " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3); }
        }

        public MainWindow()
        {
            InitializeComponent();

            SetFromResources();

            Title = SoftwareTitle;

            commandLineArguments();
            SetFromResources();

            PBar.Minimum = 0;
            // The bar counts steps, not percent: the workers pass their step counter as the
            // progress value, so its maximum comes from the library's step count.
            PBar.Maximum = SagittariusUtils.getMaxSteps();
        }

        private void commandLineArguments()
        {
            // The first element is the program path. Any argument without '=' is skipped, and only
            // the option name is lowercased, so "/LANG=de" matches but its value is kept as typed.
            string[] args = Environment.GetCommandLineArgs();
            foreach (var command in args)
            {
                // When an argument has several '=', only the text between the first and the second
                // is used as the value.
                string[] splitted = command.Split('=');
                if (splitted.Length < 2) continue;
                splitted[0] = splitted[0].ToLower();
                switch (splitted[0])
                {
                    case "/lang":
                        try
                        {
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(splitted[1]);
                            // Nothing is saved here, so this language lasts only for this run
                            // unless the settings are saved later.
                            Properties.Settings.Default.Language = splitted[1];
                        }
                        catch(CultureNotFoundException)
                        {
                            // An unknown culture leaves both the thread culture and the setting
                            // unchanged.
                            continue;
                        }
                        break;
                    case "/port":
                        splitted[1] = splitted[1].ToUpper();
                        // A port name is accepted only if the system lists it now; otherwise the
                        // configured port stays.
                        if(SerialPort.GetPortNames().Contains(splitted[1]))
                        {
                            Properties.Settings.Default.SerialPortName = splitted[1];
                        }
                        break;
                }
            }
        }

        private void SetFromResources()
        {
            // Set new uiculture
            try
            {
                // An unknown name is ignored and the previous UI culture stays. The GetString
                // calls below look up text in the thread's current UI culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.Language.ToString());
            }
            catch (CultureNotFoundException)
            {
            }

            Progress.Text = Properties.Resources.ResourceManager.GetString("Progress");
            Running.Text = Properties.Resources.ResourceManager.GetString("Running");
            File.Header = Properties.Resources.ResourceManager.GetString("File");
            Exit.Header = Properties.Resources.ResourceManager.GetString("Exit");
            Options.Header = Properties.Resources.ResourceManager.GetString("Options");
            Settings.Header = Properties.Resources.ResourceManager.GetString("Settings");
            Help.Header = Properties.Resources.ResourceManager.GetString("Help");
            About.Header = Properties.Resources.ResourceManager.GetString("About");
        }

        private void WriteButton_Click(object sender, RoutedEventArgs e)
        {
            PBar.Value = 0;
            RBar.IsIndeterminate = true;

            ReadButton.IsEnabled = false;
            WriteButton.IsEnabled = false;

            UploadWorker worker = new UploadWorker();
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        private void Quit_Click(object sender, RoutedEventArgs e)
        {
            // Close the program
            Application.Current.Shutdown();
        }

        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            SettingsWindow settingsWindow = new SettingsWindow();
            bool? result = settingsWindow.ShowDialog();
            // Cancel sets DialogResult to false, so the labels are refreshed only after Apply has
            // saved a new language.
            if (result.HasValue && result.Value)
            {
                SetFromResources();
            }
        }

        private void ReadButton_Click(object sender, RoutedEventArgs e)
        {
            PBar.Value = 0;
            RBar.IsIndeterminate = true;

            ReadButton.IsEnabled = false;
            WriteButton.IsEnabled = false;

            DownloadWorker worker = new DownloadWorker();
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// This also runs after a worker returned early or showed its own error box, because DoWork
        /// catches its exceptions.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set back to 0/false to get the "not running"
            RBar.IsIndeterminate = false;
            RBar.Value = 0;

            // Reset the process bar
            PBar.Value = 0;

            // Allow button to be pressed
            ReadButton.IsEnabled = true;
            WriteButton.IsEnabled = true;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the UI thread, so controls are set directly. Reports
            // without a state only move the bar.
            PBar.Value = e.ProgressPercentage;
            if (null != e.UserState)
            {
                LogEditBox.Text += (string)e.UserState;
            }
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            var aboutWindow = new AboutWindow();
            aboutWindow.ShowDialog();
        }
    }
}
