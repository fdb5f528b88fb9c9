using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Localization;

namespace GalraDor.WirelEx_Fire.IO.RS232.Jobs.Runtime
{
	/// <summary>
	/// The connection to the unit on Settings.PortName: opens a PC session, replays the event
	/// log through EventsGrabber, then follows new events and the link values (LinksGrabber) until
	/// cancelled, and ends the session.
	/// Progress 0 carries a status bar text, progress 1 a message for the user; Result is the
	/// message of a failed connection, or null.
	/// </summary>
	internal class RuntimeJob : BackgroundWorker
	{
		public const int STATUS = 0;
		public const int MESSAGE = 1;
		public const int UPDATE_PERIOD = 200;

		public RuntimeJob()
		{
			WorkerReportsProgress = true;
			WorkerSupportsCancellation = true;
		}

		protected override void OnDoWork(DoWorkEventArgs e)
		{
			SagittariusRS232API api;
			try
			{
				api = SagittariusRS232API.GetInstance(Settings.PortName);
				api.AttachThread();
			}
			catch (InvalidCOMPortException)
			{
				e.Result = RS232_Messages.Message_InvalidComPort;
				return;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				e.Result = RS232_Messages.Message_ComPortBusy;
				return;
			}

			try
			{
				ReportProgress(STATUS, Messages.StatusBarMessage_Connecting);
				api.WaitConnection(this, Settings.AccessCode);
				int networkDeviceNumber = api.GetNetworkDeviceNumber(this);
				ConnectedNetworkDeviceManager.IsConnected = true;
				ReportProgress(STATUS, Messages.StatusBarMessage_ConnectedAndReadingMemory);

				EventsGrabber grabber = new EventsGrabber(api, this);
				if (networkDeviceNumber == 0)
				{
					if (!grabber.GetInitialSystemStatus())
						ReportProgress(MESSAGE, RS232_Messages.Message_InvalidSystemStatus);
					ReportProgress(STATUS, Messages.StatusBarMessage_ConnectedToTranslator);
				}
				else
				{
					if (!grabber.GetInitialSubsystemStatus(networkDeviceNumber))
						ReportProgress(MESSAGE, RS232_Messages.Message_InvalidSubsystemStatus);
					ReportProgress(STATUS, string.Format(Messages.StatusBarMessage_ConnectedToNetworkDevice, networkDeviceNumber));
				}

				LinksGrabber links = new LinksGrabber(api, this, networkDeviceNumber);
				while (!CancellationPending)
				{
					grabber.Update();
					links.Update();
					Thread.Sleep(UPDATE_PERIOD);
				}
			}
			catch (JobCanceledException)
			{
			}
			catch (NoAnswerException)
			{
				e.Result = RS232_Messages.Message_NoAnswer;
			}
			catch (InvalidAnswerException)
			{
				e.Result = RS232_Messages.Message_InvalidAnswer;
			}
			catch (IOException)
			{
				e.Result = RS232_Messages.Message_ConnectionError;
			}
			finally
			{
				ConnectedNetworkDeviceManager.IsConnected = false;
				EndSession(api);
			}
		}

		/// <summary>Ends the PC session with a worker of its own, as this one may be cancelled.</summary>
		private static void EndSession(SagittariusRS232API api)
		{
			try
			{
				api.EndPcSession(new BackgroundWorker());
			}
			catch (Exception ex) when (ex is InvalidAnswerException || ex is IOException)
			{
			}
			api.DetachThread();
		}
	}
}
