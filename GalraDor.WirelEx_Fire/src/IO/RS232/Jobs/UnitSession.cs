using System;
using System.ComponentModel;
using System.IO;
using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Localization;

namespace GalraDor.WirelEx_Fire.IO.RS232.Jobs
{
	/// <summary>
	/// Runs a job's work on the unit on Settings.PortName, once a PC session with
	/// Settings.AccessCode is open; the work ends the session its own way. Returns null, or the
	/// RS232_Messages text of the failure.
	/// </summary>
	internal static class UnitSession
	{
		internal static string Run(BackgroundWorker worker, Action<SagittariusRS232API> work)
		{
			SagittariusRS232API api;
			try
			{
				api = SagittariusRS232API.GetInstance(Settings.PortName);
				api.AttachThread();
			}
			catch (InvalidCOMPortException)
			{
				return RS232_Messages.Message_InvalidComPort;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return RS232_Messages.Message_ComPortBusy;
			}

			try
			{
				api.WaitConnection(worker, Settings.AccessCode);
				work(api);
				return null;
			}
			catch (NoAnswerException)
			{
				return RS232_Messages.Message_NoAnswer;
			}
			catch (InvalidAnswerException)
			{
				return RS232_Messages.Message_InvalidAnswer;
			}
			catch (NoRemoteAnswerException ex)
			{
				return ex.NetworkDeviceNumber >= Sagittarius.RS232Protocol.Limits.TOTAL_EXPANDERS_NUMBER
					? RS232_Messages.Message_NoAnswerFromRouter : RS232_Messages.Message_NoAnswerFromExpander;
			}
			catch (NetworkDeviceNotProgrammedException)
			{
				return RS232_Messages.Message_NetworkDeviceNotProgrammed;
			}
			catch (IOException)
			{
				return RS232_Messages.Message_ConnectionError;
			}
			finally
			{
				api.DetachThread();
			}
		}
	}
}
