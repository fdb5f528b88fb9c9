/*
 * Reads signal-strength samples from a serial device one channel at a time and plots them against
 * time in a WPF window. Start opens the port and picks the first visible channel through
 * cambiaCanale; an ExpanderDataReader then reads that channel and sends sample matrices to
 * worker_ProgressChanged. When that reader completes, Worker_Completed moves to the next visible
 * channel, so channels are scanned round-robin until Stop, a stop code or no visible channel is
 * left. The fields running, numCanale, port and worker are shared by these handlers, and events
 * from a replaced reader are ignored. Each channel has one series of raw values and a second
 * series, offset by the channel count, holding the same samples in dBm.
 */
using GalraDor.Sagittarius.RFAnalyze.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GalraDor.Sagittarius.RFAnalyze
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Appends the first three version components to the configured name, for example "1.2.3".
        /// </summary>
        public String SoftwareTitle => RFAnalyze.Properties.Settings.Default.SoftwareName + " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

        /// <summary>
        /// Read duration in seconds handed to each new reader; the slider handler overwrites it.
        /// </summary>
        private int SampleTime = 10;

        /// <summary>
        /// Created at field initialization so that the slider, checkbox and stop handlers can touch
        /// worker before any Start has run; constructing a SerialPort does not open it.
        /// </summary>
        private ExpanderDataReader worker = new ExpanderDataReader(0 ,new System.IO.Ports.SerialPort(RFAnalyze.Properties.Settings.Default.SerialPortName));
        /// <summary>
        /// One-based number of the channel being read; 0 means no scan, so the next cambiaCanale
        /// call starts from channel 1.
        /// </summary>
        byte numCanale;
        System.IO.Ports.SerialPort port;
        bool running = false;
        /// <summary>
        /// actualChannel is the zero-based channel currently plotted: -1 means none yet and -1000
        /// follows a reading error, so any later valid report counts as a channel change.
        /// </summary>
        private int actualChannel = -1, channelRead;

        // *****************constructor*********************
        public MainWindow()
        {
            // Controls must exist before the title, labels and plot axes below are set.
            InitializeComponent();
            Title = SoftwareTitle;
            // Runs before SetFromResources so that language, port and band given on the command
            // line are stored in Settings and then applied.
            commandLineArguments();
            SetFromResources();
            // The time axis must stay at index 0, because the slider handler replaces Axes[0] and
            // SetFromResources retitles it.
            currentModel.DataPlot.Axes.Add(new OxyPlot.Axes.LinearAxis() { Position = OxyPlot.Axes.AxisPosition.Bottom, Title = RFAnalyze.Properties.Resources.TimeAxis, Minimum = 0, Maximum = DataSelectionPeriodSlider.Value, AbsoluteMinimum = 0, AbsoluteMaximum = DataSelectionPeriodSlider.Value, MajorGridlineStyle = OxyPlot.LineStyle.Solid, MajorGridlineColor = OxyPlot.OxyColors.LightGray });
            currentModel.DataPlot.Axes.Add(new OxyPlot.Axes.LinearAxis() { Position = OxyPlot.Axes.AxisPosition.Left });
            currentModel.switchVis(true);
            currentModel.updateYAxis();
            showFrequencyMenu(RFAnalyze.Properties.Settings.Default.Frequency);
        }
        Double convertRssiToDbm(Double originalValue)
        {
            // Linear map from the raw reading to dBm, for example 60 * 1.5 - 140 = -50 dBm.
            return ((originalValue * 1.5) - 140.0);
        }

        private void showFrequencyMenu(string frequency)
        {
            // Only the exact string "434 Mhz" selects the six-channel 434 list; any other value,
            // including an empty one, shows the 868 list.
            if (frequency == "434 Mhz")
            {
                list868.Visibility = Visibility.Hidden;
                list434.Visibility = Visibility.Visible;
                return;
            }
            list434.Visibility = Visibility.Hidden;
            list868.Visibility = Visibility.Visible;
        }

        // *****************Play button routine*************
        private void startbutton_Click(object sender, RoutedEventArgs e)
        {
            // with new data set, clear previous data
            for (int i = 0; i < currentModel.maxCanali*2; i++)
            {
                ((OxyPlot.Series.LineSeries)currentModel.DataPlot.Series[i]).Points.Clear();
            }
            //crea la porta e setta i valori
            using (port)
            {
                // The using statement captured the port object present on entry, so it is the
                // previous port that is disposed when this block ends, not the one assigned here.
                port = new System.IO.Ports.SerialPort(RFAnalyze.Properties.Settings.Default.SerialPortName);
                try
                {
                    // On failure the handler resets state and buttons and shows the error before
                    // the scan flag is ever set.
                    SagittariusLibrary.SerialPortEx.OpenEx(port);
                }
                catch (Exception error)//serialPort1.IsOpen == false
                {
                    running = false;
                    // Resetting to 0 makes the next successful start begin at channel 1.
                    numCanale = 0;
                    reset_playStopButton();
                    MessageBox.Show(error.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;//end handler
                }
                //disabilita play e abilita stop
                startbutton.IsEnabled = false;
                stopbutton.IsEnabled = true;
                // Must be true before any reader finishes, because Worker_Completed uses it to
                // decide whether to chain the next channel.
                running = true;

                // cambiaCanale advances numCanale to the next visible channel and returns false
                // when none of the band's channels is visible.
                if (cambiaCanale()) // se non è abilitato nemmeno un canale va fatto uscire
                {
                    // Every channel read uses a fresh reader sharing the same open port; replacing
                    // worker is what makes older readers' events be ignored.
                    worker = new ExpanderDataReader(numCanale, port);
                    worker.secondsToRead = SampleTime;
                    worker.WorkerSupportsCancellation = true;
                    // run the function
                    worker.RunWorkerAsync();
                    // Whenever the Background thread reports progress
                    worker.ProgressChanged += worker_ProgressChanged;
                    // After the worker stops, update your UI and clean
                    worker.RunWorkerCompleted += Worker_Completed;
                }
                else
                {
                    // Nothing to read, so the port is closed and the UI returns to idle.
                    reset_playStopButton();
                    actualChannel = -1;
                    StatusBar.Text = RFAnalyze.Properties.Resources.Ready;
                }
            }
        }

        /// <summary>
        /// Chains the scan: each finished reader starts the reader for the next visible channel,
        /// wrapping after the band's last channel.
        /// </summary>
        private void Worker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker stopped and replaced by a later Start no longer drives the scan.
            if (sender != worker) return;
            // running is cleared by Stop and by the -1001 stop code, so a finished reader then
            // ends the scan instead of chaining.
            if (running)//if abilita play
            {
                if (cambiaCanale())
                {
                    // Same start sequence as in startbutton_Click, with numCanale already
                    // advanced.
                    worker = new ExpanderDataReader(numCanale, port);
                    worker.secondsToRead = SampleTime;
                    worker.WorkerSupportsCancellation = true;
                    // run the function
                    worker.RunWorkerAsync();
                    // Whenever the Background thread reports progress
                    worker.ProgressChanged += worker_ProgressChanged;
                    // After the worker stops, update your UI and clean
                    worker.RunWorkerCompleted += Worker_Completed;
                }
                else
                {
                    reset_playStopButton();
                    actualChannel = -1;
                    StatusBar.Text = RFAnalyze.Properties.Resources.Ready;
                }
            }
            else
            {
                // The scan was stopped, so the port is closed if still open and the buttons are
                // reset.
                reset_playStopButton();
                actualChannel = -1;
                StatusBar.Text = RFAnalyze.Properties.Resources.Ready;
            }
        }

        // ****************Pause button routine*******************
        private void stopbutton_Click(object sender, RoutedEventArgs e)
        {
            // Cleared first so that the completion of the cancelled reader goes down the idle
            // branch of Worker_Completed.
            running = false;
            worker.CancelAsync();
            port.Close();
            // The next Start then begins again at channel 1.
            numCanale = 0;
            reset_playStopButton();
        }

        // *****************aux functions*******************
        private void reset_playStopButton()
        {
            // port must already have been assigned by a Start click before this is called.
            if (port.IsOpen == true)//chiude la porta se è aperta
                port.Close();

            // Update play/stop buttons accordingly
            startbutton.IsEnabled = true;
            stopbutton.IsEnabled = false;
        }
        
        // *****************events***************************
        // this is the event handler
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Update the UI according to the progress
            if (sender != worker) return;
            // The progress percentage carries the zero-based channel index, or one of the codes
            // -1000 (reading error) and -1001 (stop request).
            channelRead = e.ProgressPercentage;//canale di lettura

            if (channelRead == -1000)
            {
                StatusBar.Text = RFAnalyze.Properties.Resources.ReadingError;
                StatusBar.Foreground = new SolidColorBrush(Colors.Red);
                // Forces the next valid report to be treated as a channel change, so that
                // channel's series is cleared before it is redrawn.
                actualChannel = -1000;
                return;
            }
            else if (channelRead == -1001)
            {
                // Cancels this reader and clears running, so its completion resets the UI rather
                // than chaining the next channel.
                worker.CancelAsync();
                running = false;
                return;
            }
            StatusBar.Foreground = new SolidColorBrush(Colors.Black);
            StatusBar.Text = String.Format(RFAnalyze.Properties.Resources.ReadingChannel, actualChannel + 1, RFAnalyze.Properties.Settings.Default.Frequency);
            // Each row holds a reading in column 0 and a time in milliseconds in column 1.
            Double[,] resultmat = (Double[,])e.UserState;

            // A new channel or a first sample time of at most 0.1 s marks the start of a new
            // sweep, so both the raw and the dBm series of that channel are cleared, for example
            // when a channel is read again after the scan wraps round.
            if (actualChannel != channelRead || resultmat[0, 1] / 1000.0 <= 0.1)
            {
                actualChannel = channelRead;
                // canale di lettura to zero
                ((OxyPlot.Series.LineSeries)currentModel.DataPlot.Series[actualChannel]).Points.Clear();
                ((OxyPlot.Series.LineSeries)currentModel.DataPlot.Series[actualChannel + currentModel.maxCanali]).Points.Clear();
                StatusBar.Text = String.Format(RFAnalyze.Properties.Resources.ReadingChannel, actualChannel + 1, RFAnalyze.Properties.Settings.Default.Frequency);
            }
            // Rows with a zero reading or a zero time are skipped, so unfilled rows of the matrix
            // do not plot at the origin.
            for (int i = 0; i < resultmat.GetLength(0); i++)
            {
                if (resultmat[i, 1] != 0 && resultmat[i, 0] != 0) //se sono diverse da zero le aggiunge sul plot                
                {
                    ((OxyPlot.Series.LineSeries)currentModel.DataPlot.Series[actualChannel]).Points.Add(new OxyPlot.DataPoint(resultmat[i, 1] / 1000.0, resultmat[i, 0]));
                    ((OxyPlot.Series.LineSeries)currentModel.DataPlot.Series[actualChannel + currentModel.maxCanali]).Points.Add(new OxyPlot.DataPoint(resultmat[i, 1] / 1000.0, convertRssiToDbm(resultmat[i, 0])));
                }
            }      
            // Redraws without refreshing the plot data; the points were added directly to the
            // series.
            currentModel.DataPlot.InvalidatePlot(false); 
        }
        /// <summary>
        /// Maps each checkbox to its series: the 868 and 434 checkboxes of the same channel number
        /// share an index, the RSSI unit selects series 0 to 6 and the dBm unit selects 7 to 13,
        /// and only the 868 list has a seventh channel.
        /// </summary>
        private void ch_Changed(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (sender == ch1 || sender == ch1434)
            {
                if (currentModel.Unit_RSSI)
                    setVis(0, cb.IsChecked.Value);
                else setVis(7, cb.IsChecked.Value);
                return;
            }
            if (sender == ch2 || sender == ch2434)
            {
                if (currentModel.Unit_RSSI)
                    setVis(1, cb.IsChecked.Value);
                else setVis(8, cb.IsChecked.Value);
                return;
            }
            if (sender == ch3 || sender == ch3434)
            {
                if (currentModel.Unit_RSSI)
                    setVis(2, cb.IsChecked.Value);
                else setVis(9, cb.IsChecked.Value);
                return;
            }
            if (sender == ch4 || sender == ch4434)
            {
                if (currentModel.Unit_RSSI)
                    setVis(3, cb.IsChecked.Value);
                else setVis(10, cb.IsChecked.Value);
                return;
            }
            if (sender == ch5 || sender == ch5434)
            {
                if (currentModel.Unit_RSSI)
                    setVis(4, cb.IsChecked.Value);
                else setVis(11, cb.IsChecked.Value);
                return;
            }
            if (sender == ch6 || sender == ch6434)
            {
                if (currentModel.Unit_RSSI)
                    setVis(5, cb.IsChecked.Value);
                else setVis(12, cb.IsChecked.Value);
                return;
            }
            if (sender == ch7)
            {
                if (currentModel.Unit_RSSI)
                    setVis(6, ch7.IsChecked.Value);
                else setVis(13, cb.IsChecked.Value);
                return;
            }
        }
        /// <summary>
        /// Shows or hides one series; hiding the channel the running reader is on cancels that
        /// reader, and Worker_Completed then moves to the next visible channel.
        /// </summary>
        private void setVis(int channel, Boolean visible)
        {
            currentModel.DataPlot.Series[channel].IsVisible = visible;
            // dBm series are taken to start at index 7, so series 9 maps to channel 3 (9 - 6);
            // this matches cambiaCanale's numCanale + 6.
            if (channel >= 7)
            {
                if (visible == false && running == true && channel - 6 == numCanale)
                {
                    worker.CancelAsync();
                }
                currentModel.DataPlot.InvalidatePlot(false);
                return;
            }
            // Raw series are zero-based, so series 2 is channel 3 (2 + 1).
            if (visible == false && running == true && channel + 1 == numCanale)
            {
                worker.CancelAsync();
            }
            currentModel.DataPlot.InvalidatePlot(false);
        }
        private void DataSelectionPeriodSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The guard covers ValueChanged events raised before the constructor has added the
            // axes, such as during InitializeComponent.
            if (currentModel.DataPlot.Axes.Count > 0)
            {
                currentModel.DataPlot.Axes.RemoveAt(0);
                // The axis is replaced rather than edited so that the new fixed range, 0 up to the
                // slider value, takes effect.
                currentModel.DataPlot.Axes.Insert(0, new OxyPlot.Axes.LinearAxis() { Position = OxyPlot.Axes.AxisPosition.Bottom, Title = RFAnalyze.Properties.Resources.TimeAxis, Minimum = 0, Maximum = DataSelectionPeriodSlider.Value, AbsoluteMinimum = 0, AbsoluteMaximum = DataSelectionPeriodSlider.Value, MajorGridlineStyle = OxyPlot.LineStyle.Solid, MajorGridlineColor = OxyPlot.OxyColors.LightGray });
            }
            currentModel.DataPlot.InvalidatePlot(false);
            // Updates the running reader and also SampleTime, which sets the duration for the
            // readers created after it.
            worker.secondsToRead = Convert.ToInt32(DataSelectionPeriodSlider.Value);
            SampleTime = Convert.ToInt32(DataSelectionPeriodSlider.Value);
        }
        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            SettingsWindow sw = new SettingsWindow();
            Boolean? Result = sw.ShowDialog();
            // Labels are only refreshed when the dialog returns true; cancelling or closing leaves
            // them as they are.
            if (Result.HasValue && Result.Value == true) SetFromResources();
        }

        private void SetFromResources()
        {
            // An unknown language name keeps the current UI culture instead of failing.
            try { Thread.CurrentThread.CurrentUICulture = new CultureInfo(RFAnalyze.Properties.Settings.Default.Language.ToString()); } catch (CultureNotFoundException) { }

            // The band may have changed in the settings dialog, so the visible channel list is
            // chosen again.
            showFrequencyMenu(RFAnalyze.Properties.Settings.Default.Frequency);
            StatusBar.Text = RFAnalyze.Properties.Resources.Ready;
            //Periodo di acquisizione
            DataSelectionPeriod.Header = RFAnalyze.Properties.Resources.DataSelectionPeriod;
            Rsl.Header = RFAnalyze.Properties.Resources.Rsl;
            btn_save.Text = RFAnalyze.Properties.Resources.btn_save;
            File.Header = RFAnalyze.Properties.Resources.File;
            Exit.Header = RFAnalyze.Properties.Resources.Exit;
            Settings.Header = RFAnalyze.Properties.Resources.Settings;
            Options.Header = RFAnalyze.Properties.Resources.Options;
            Help.Header = RFAnalyze.Properties.Resources.Help;
            About.Header = RFAnalyze.Properties.Resources.About;
            // Reapplied after the culture change so that the axis text follows the new language.
            currentModel.updateYAxis();

            if (currentModel.DataPlot.Axes.Count > 0) currentModel.DataPlot.Axes[0].Title = RFAnalyze.Properties.Resources.TimeAxis;
            // tbc1 to tbc7 label the 868 list and tbc41 to tbc46 label the six channels of the 434
            // list.
            tbc1.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "1");
            tbc2.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "2");
            tbc3.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "3");
            tbc4.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "4");
            tbc5.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "5");
            tbc6.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "6");
            tbc7.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "7");
            tbc41.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "1");
            tbc42.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "2");
            tbc43.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "3");
            tbc44.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "4");
            tbc45.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "5");
            tbc46.Text = String.Format(RFAnalyze.Properties.Resources.Channel, "6");
        }

        /// <summary>
        /// Reads options written as /name=value; the executable path and any argument without '='
        /// are skipped, the name is matched case-insensitively, and only the text between the first
        /// and second '=' is used as the value.
        /// </summary>
        private void commandLineArguments()
        {
            string[] args = Environment.GetCommandLineArgs();
            foreach (string a in args)
            {
                string[] splitarg = a.Split('=');
                if (splitarg.Length < 2) continue;
                splitarg[0] = splitarg[0].ToLower();
                switch (splitarg[0])
                {
                    case "/lang":
                        try
                        {
                            // set language of thread
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(splitarg[1]);
                            // set in settings
                            RFAnalyze.Properties.Settings.Default.Language = splitarg[1];
                        }
                        catch (CultureNotFoundException) { }
                        break;
                    case "/port":
                        // A port name is accepted only if it is one of the system's current serial
                        // ports, for example /port=com3 becomes COM3.
                        splitarg[1] = splitarg[1].ToUpper();
                        if(System.IO.Ports.SerialPort.GetPortNames().Contains(splitarg[1]))
                            RFAnalyze.Properties.Settings.Default.SerialPortName = splitarg[1];
                        break;
                    case "/fband":
                        // For example /fband=434 stores "434 Mhz", the exact value that
                        // showFrequencyMenu and cambiaCanale compare against.
                        RFAnalyze.Properties.Settings.Default.Frequency = splitarg[1] + " Mhz";
                        break;
                }
            }
        }
        private void About_Click(object sender, RoutedEventArgs e)
        {
            AboutWindow aw = new AboutWindow();
            aw.ShowDialog();
        }

        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            // The first filter entry, PNG, is the default.
            dlg.Filter = "PNG Images (*.png)|*.png|All files (*.*)|*.*"; // Filter files by extension
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true; // Restore previously selected directory
            // Display save file dialog box
            Boolean? result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == false)
                return;
            // FileMode.Create replaces any existing file with that name.
            using (var fs = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create))
            {
                var exporter = new OxyPlot.Wpf.PngExporter
                {
                    Width = 800,
                    Height = 600
                };

                // Renders the plot at a fixed 800 by 600 pixels whatever the window size; the copy
                // handler uses the same size.
                var bitmap = exporter.ExportToBitmap(currentModel.DataPlot);
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                encoder.Save(fs);
            }
        }

        private void btn_copy_Click(object sender, RoutedEventArgs e)
        {
            var exporter = new OxyPlot.Wpf.PngExporter
            {
                Width = 800,
                Height = 600
            };
            Clipboard.SetImage(exporter.ExportToBitmap(currentModel.DataPlot));
        }

        /// <summary>
        /// Advances numCanale cyclically, from 1 to 6 on the 434 band and from 1 to 7 otherwise,
        /// skipping channels whose series for the current unit is hidden; rip counts the channels
        /// skipped so far, so after a full cycle of hidden channels it returns false. For example,
        /// on 868 with only channel 2 visible and numCanale 3, it steps through 4, 5, 6, 7 and 1 to
        /// reach 2.
        /// </summary>
        private bool cambiaCanale(int rip = 0)
        {
            if (RFAnalyze.Properties.Settings.Default.Frequency == "434 Mhz")
            {
                if (rip == 6)//se tutti questi canali hanno avuto lo stesso risultato allora nessun canale è visibile e si può fuoriuscire
                    return false;
                // Wraps to 1 from 0 and from values above the band's range, such as 7 left over
                // after switching from 868 to 434.
                if (numCanale >= 6)
                    numCanale = 1;
                else
                    numCanale += 1;
            }
            else
            {
                if (rip == 7)
                    return false;
                if (numCanale >= 7)
                    numCanale = 1;
                else
                    numCanale += 1;
            }
            if (currentModel.Unit_RSSI)
            {
                // Raw series are zero-based, so channel n is series n - 1.
                if (!currentModel.DataPlot.Series[numCanale - 1].IsVisible)
                    return cambiaCanale(rip + 1);
            }
            else
            {
                // dBm series are taken to begin at index 7, so channel n is series n + 6.
                if (!currentModel.DataPlot.Series[numCanale + 6].IsVisible)
                    return cambiaCanale(rip + 1);
            }
            return true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Overrides the XAML header of the 868 channel list once the window has loaded.
            list868.Header = "865/868 MHz";
        }
    }
}
