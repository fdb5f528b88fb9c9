/*
 * Reads a device's memory over the serial port into a MemoryImage on a background thread and saves
 * it with BinaryFormatter to a file the user picks. DoWork opens the configured port, asks for the
 * file on the UI thread, starts a session, checks IsExpander, reads one block per ROM address and
 * serializes the rows it collected. Step counts and log text go out through ReportProgress. DoWork
 * catches its own errors and shows a message box, so the completion handler gets no error result.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using Microsoft.Win32;
using SagittariusLibrary;
using FireClone.Properties;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

namespace FireClone
{
    class DownloadWorker : BackgroundWorker
    {
        public DownloadWorker()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = false;
            DoWork += new DoWorkEventHandler(DownloadWorker_DoWork);
        }

        void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The culture MainWindow sets belongs to the UI thread only, so the worker thread
                // sets its own for Resources lookups. "en" and "" both map to the invariant
                // culture, and an unknown name throws CultureNotFoundException into the outer
                // catch.
                if (Settings.Default.Language == "en" || Settings.Default.Language == "")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(Settings.Default.Language);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language);
                }

                var CurrentPort = new SerialPort(Settings.Default.SerialPortName);
                // The using block closes the port on every return below, including the early ones.
                using (CurrentPort)
                {
                    try
                    {
                        SerialPortEx.OpenEx(CurrentPort);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Resources.ComError, Settings.Default.SoftwareName + " - " + Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    int iProgress = 0;
                    ReportProgress(iProgress);

                    // Ask the user where to store
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "FireClone files (*.fcl)|*.fcl|All files (*.*)|*.*";
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.RestoreDirectory = true;
                    // The dialog must run on the UI thread, so it goes through the dispatcher.
                    // Cancelling returns before any device command is sent.
                    if (Application.Current.Dispatcher.Invoke(() => saveFileDialog.ShowDialog()) == false) return;

                    string filename = saveFileDialog.FileName;

                    // Start download sequence
                    ReportProgress(iProgress, "Start PC Session\r\n");
                    SagittariusUtils.StartPcSession(CurrentPort, 0x11112222u, 10);
                    iProgress++;
                    ReportProgress(iProgress, "PC Session Opened\r\n");

                    if (SagittariusUtils.IsExpander(CurrentPort, 10) == false)
                    {
                        ReportProgress(iProgress, "Not an Expander!!!\r\n");
                        return;
                    }

                    MemoryImage clone = new MemoryImage();
                    // A block whose read returns null is skipped, so it is neither counted nor
                    // stored, and the saved image has no row for that address.
                    foreach (int address in SagittariusUtils.ROMAddresses(SagittariusUtils.CLONE_BLOCK_SIZE))
                    {
                        // The (ushort) cast keeps only the low 16 bits of the address, so 0x12345
                        // becomes 0x2345.
                        byte[] data = SagittariusUtils.ReadRom(CurrentPort, (ushort)address, SagittariusUtils.CLONE_BLOCK_SIZE, 10);
                        if (data != null)
                        {
                            iProgress++;
                            ReportProgress(iProgress, "Read address 0x" + address.ToString("X") + "\r\n");
                            clone.AddRow(address, data);
                        }
                    }

                    // File.Create overwrites an existing file of the same name.
                    FileStream stream = File.Create(filename);
                    var bf = new BinaryFormatter();
                    bf.Serialize(stream, clone);
                    stream.Close();

                    MessageBox.Show(Resources.ResourceManager.GetString("EndOfCopy"), Settings.Default.SoftwareName + " - Copy to file", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    ReportProgress(iProgress, "End of copy!!!\r\n" +
                                              "System saved to " + filename + "\r\n");
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.ErrorOccurred, Settings.Default.SoftwareName + " - " + Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
