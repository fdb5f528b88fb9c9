/*
 * Runs on a BackgroundWorker thread: it switches a serial device to a chosen channel, polls its
 * current RSSI value and passes batches of timestamped readings back through ReportProgress until
 * the read time runs out or the work is cancelled. The constructor turns the channel into the
 * value written to the device. DoWork opens a session, saves the device's previous byte at 0x6004,
 * writes the channel and loops. resetAll clears the batch and restarts the clock, and DoWork and
 * resetAll share the buffer, its position and the start time. secondsToRead is read on every poll,
 * so left at 0 the first reading ends the run.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using SagittariusLibrary;
using GalraDor.Sagittarius.RS232Protocol;

namespace GalraDor.Sagittarius.RFAnalyze
{
    /// <summary>
    /// Questa classe si occupa di gestire la lettura dati da seriale effettuato da un BackgroundWorker
    /// rilaciando le letture tramite Report_Progress
    /// Allo stesso modo stoppare l'operazione avverrà grazie al metodo CancelAsyc
    /// </summary>
    class ExpanderDataReader : BackgroundWorker
    {

        /// <summary>
        /// Each batch holds 10 rows of reading and milliseconds since readingStartedAt; the same
        /// count is also passed as the last argument of the SagittariusUtils calls.
        /// </summary>
        private const int maxBufferData = 10;
        private double[,] buffer = new double[maxBufferData, 2];
        
        /*
         * @buffer è composto da VALORE - TEMPO
         */

        private int bufPosition = 0;
        //LOCALI
        //Operative Data
        private DateTime instantReading;
        private byte numCanale;
        //Seriale opertive
        private SerialPort port;
        private TimeSpan span;
        byte originalChannel;
        bool toBeResumed;

        public int secondsToRead
        {
            get;
            set;
        }

        DateTime readingStartedAt;
        
        /// <summary>
        /// Outside the 434 Mhz band the channel is offset by 7 before being written to the device;
        /// e.g. ch 3 gives 3 or 10, and both map back to progress value 2 when reporting.
        /// </summary>
        public ExpanderDataReader(byte ch, SerialPort p)
        {
            //Settings del BackgroundWorker
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
            //Associo il metodo di esecuzione del BkWorker
            DoWork += new DoWorkEventHandler(ExpanderDataReader_DoWork);
            //Settings Varie
            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = "DataReader";
            //Parametri del reader
            if (Properties.Settings.Default.Frequency == "434 Mhz")
                numCanale = ch;
            else
                numCanale = (byte)(ch + 7);

            //Passo il riferimento della seriale per Scrivere/Leggere
            port = p;
        }


        //DoWork Applicativo - Gestisco la lettura da seriale del dispositivo
        void ExpanderDataReader_DoWork(object sender, DoWorkEventArgs e)
        {
            // Fino a Fine Processo Reader

            try
            {
                // Gives the worker thread the chosen culture so the resource strings it shows use
                // that language; "en" and an empty setting both use the invariant culture.
                if ((Properties.Settings.Default.Language == "en") || (Properties.Settings.Default.Language == ""))
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(Properties.Settings.Default.Language);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.Language);
                }

                // The first session saves the byte currently at 0x6004 into originalChannel so it
                // can be written back when reading stops.
                SagittariusUtils.StartPcSession(port, 0x11112222, maxBufferData);
                originalChannel = SagittariusUtils.ReadRom(port, 0x6004, 1, maxBufferData)[0];
                SagittariusUtils.WriteRom(port, 0x6004, new byte[] { numCanale }, maxBufferData);

                readingStartedAt = DateTime.Now;


                // The outer loop retries after serial IO errors: each pass clears the batch,
                // reopens the session and rewrites the channel.
                while (!CancellationPending)
                {
                    resetAll();
                    try
                    {
                        SagittariusUtils.StartPcSession(port, 0x11112222, maxBufferData);
                        SagittariusUtils.WriteRom(port, 0x6004, new byte[] { numCanale }, maxBufferData);
                        if (toBeResumed)
                        {
                            // After a recovered IO error the clock restarts again once the session
                            // is back, so reconnection time is not counted in the readings.
                            toBeResumed = false;
                            resetAll();
                        }

                        while (!CancellationPending)
                        {
                            // Waits at least 1 ms between polls.
                            Thread.Sleep(1);
                            instantReading = DateTime.Now;
                            //Leggo memoria operativa
                            int val = SagittariusUtils.ReadRam(port, AddressTable.RAM_RSSI_CURRENT, 1, 3)[0];
                            //Storing the reading
                            buffer[bufPosition, 0] = val;
                            span = instantReading - readingStartedAt;
                            // Time is stored as milliseconds since readingStartedAt, which
                            // resetAll moves to the present.
                            buffer[bufPosition, 1] = span.TotalMilliseconds;
                            bufPosition++;
                            // A full batch is reported and replaced by a new array, so the array
                            // handed over is not written again by later readings; both branches
                            // pass ch - 1 as the progress value.
                            if (bufPosition == maxBufferData)
                            {
                                if (Properties.Settings.Default.Frequency == "434 Mhz")
                                    ReportProgress(numCanale - 1, buffer);
                                else
                                    ReportProgress(numCanale - 8, buffer);
                                buffer = new double[maxBufferData, 2];
                                bufPosition = 0;
                            }

                            // Once elapsed time reaches secondsToRead, the partly filled batch is
                            // reported with unused rows left at 0,0, and CancelAsync ends both
                            // loops; e.g. secondsToRead 5 stops at the first reading 5000 ms or
                            // later.
                            if (span.TotalMilliseconds >= secondsToRead * 1000)
                            {
                                if (Properties.Settings.Default.Frequency == "434 Mhz")
                                    ReportProgress(numCanale - 1, buffer);
                                else
                                    ReportProgress(numCanale - 8, buffer);
                                resetAll();
                                CancelAsync();
                            }
                        }

                        // Puts the saved byte back before leaving; this is reached when the inner
                        // loop ends by cancellation.
                        SagittariusUtils.WriteRom(port, 0x6004, new byte[] { originalChannel }, maxBufferData);
                    }
                    catch (System.IO.IOException)
                    {
                        // -1000 with no data tells the progress handler that a serial IO error
                        // occurred; the outer loop then tries again unless cancelled.
                        toBeResumed = true;
                        ReportProgress(-1000, null);
                    }
                }
            }
            catch (System.Exception)
            {


                MessageBox.Show(Properties.Resources.ErrorOccurred, Properties.Settings.Default.SoftwareName + " - "+Properties.Resources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                // Any other error shows a message, reports -1001 and cancels, which ends the
                // worker.
                ReportProgress(-1001);
                CancelAsync();
            }
        }


        /// <summary>
        /// Clears the batch and restarts elapsed time from now; the time limit is measured from
        /// this start, so each call opens a fresh secondsToRead window.
        /// </summary>
        public void resetAll()
        {
            buffer = new double[maxBufferData, 2];
            bufPosition = 0;
            readingStartedAt = DateTime.Now;
        }
    }
}
