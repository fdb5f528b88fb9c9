/*
 * Writes a saved MemoryImage back to a device over the serial port on a background thread. DoWork
 * opens the configured port, lets the user pick a file on the UI thread and deserializes it. It
 * then starts a session, reads one byte at OldSignatureAddress, checks IsClean and IsExpander, and
 * writes each row with or without verification. Afterwards it writes the saved byte back, sets the
 * access code and resets the device. Progress and log lines reach MainWindow through
 * ReportProgress.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using Microsoft.Win32;
using SagittariusLibrary;
using FireClone.Properties;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

namespace FireClone
{
    class UploadWorker : BackgroundWorker
    {
        /// <summary>
        /// One byte is read from this address before any row is written and written back after all
        /// rows, so that byte is the last thing written here.
        /// </summary>
        private const ushort OldSignatureAddress = 0x7A9D;

        public UploadWorker()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = false;
            DoWork += new DoWorkEventHandler(UploadWorker_DoWork);
        }

        void UploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Same culture set-up as DownloadWorker: the worker thread needs the chosen
                // language for Resources lookups, and "en" and "" both map to invariant.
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

                    // Open the file
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "FireClone files (*.fcl)|*.fcl|All files (*.*)|*.*";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;
                    // The dialog runs on the UI thread through the dispatcher, and cancelling
                    // returns before the device is touched.
                    if (Application.Current.Dispatcher.Invoke(() => openFileDialog.ShowDialog()) == false) return;

                    string filename = openFileDialog.FileName;
                    MemoryImage cloneData;

                    var bf = new BinaryFormatter();
                    // The binder is attached before Deserialize. If the result is not a
                    // MemoryImage, the cast throws InvalidCastException into the outer catch.
                    bf.Binder = new MemoryImageBinder();
                    using (FileStream stream = File.OpenRead(filename))
                    {
                        cloneData = (MemoryImage)bf.Deserialize(stream);
                    }

                    // Start PC session
                    SagittariusUtils.StartPcSession(CurrentPort, 0x11112222u, 10);
                    ReportProgress(iProgress, "PC Session Opened\r\n");

                    byte[] oldSignatureData = SagittariusUtils.ReadRom(CurrentPort, OldSignatureAddress, 1, 10);
                    iProgress++;
                    ReportProgress(iProgress);

                    // For a device that is not clean the user decides: answering No logs the abort
                    // and returns before any write.
                    if (SagittariusUtils.IsClean(CurrentPort, 10) == false)
                    {
                        // Ask the user if still want to go on
                        if (MessageBox.Show(Resources.TranslatorNotClean, Settings.Default.SoftwareName + " - Translator not clean", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                        {
                            ReportProgress(iProgress, "Abort by user because expander is not clean!!!\r\n");
                            return;
                        }
                    }

                    // This check comes after the clean prompt, so the user may be asked about a
                    // device that then turns out to be the wrong type.
                    if (SagittariusUtils.IsExpander(CurrentPort, 10) == false)
                    {
                        ReportProgress(iProgress, "Not an Expander!!!\r\n");
                        return;
                    }

                    // Rows 0 to Size-1 are written in stored order. Each row logs a line at the
                    // current step and then advances it, so the bar ends at 1 plus the row count.
                    for (int i = 0; i < cloneData.Size; i++)
                    {
                        MemoryItem item = cloneData.GetRow(i);
                        if (Settings.Default.VerifyWrittenData)
                        {
                            // The (ushort) cast keeps only the low 16 bits of each stored address.
                            SagittariusUtils.WriteVerifyRom(CurrentPort, (ushort)item.Address, item.GetBuffer(), 10);
                        }
                        else
                        {
                            SagittariusUtils.WriteRom(CurrentPort, (ushort)item.Address, item.GetBuffer(), 10);
                        }
                        ReportProgress(iProgress, "Write address 0x" + item.Address.ToString("X") + "\r\n");
                        iProgress++;
                        ReportProgress(iProgress);
                    }

                    SagittariusUtils.WriteRom(CurrentPort, OldSignatureAddress, oldSignatureData, 10);
                    // The access code is set to the same value used to start the session.
                    SagittariusUtils.SetAccessCode(CurrentPort, 0x11112222u, 0x11112222u, 10);
                    ReportProgress(iProgress, "Set Access Code\r\n");

                    SagittariusUtils.Reset(CurrentPort, 10);
                    ReportProgress(iProgress, "RESET\r\n");

                    // Message that the job is done
                    MessageBox.Show(Resources.ResourceManager.GetString("EndOfCopyUp"), Settings.Default.SoftwareName + " - Copy from file", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    ReportProgress(iProgress, "End of copy!!!\r\n");
                }
            }
            catch (Exception)
            {
                // File, deserialization and device errors all end here, and by then the using
                // block has already closed the port.
                MessageBox.Show(Resources.ErrorOccurred, Settings.Default.SoftwareName + " - " + Resources.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
