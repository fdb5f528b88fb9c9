/*
 * Polls a device event log through the RS232 API, a ring of 256 slots indexed by one byte, parses
 * each slot into a SagittariusEvent and applies it to the shared status and analog-value managers.
 * One cursor, PreviousEventPointer, is shared by all methods: GetInitialSystemStatus or
 * GetInitialSubsystemStatus set it from the device, and Update then advances it on each poll. The
 * initial methods scan the whole ring and replay only the events from the most recent matching
 * power-on onward. Every parsed event goes through Process, which routes it by type to a handler
 * and then shows it in the main form's events panel.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

#endregion

namespace GalraDor.WirelEx_Fire.IO.RS232.Jobs.Runtime
{
	internal class EventsGrabber
	{
		/// <summary>
		/// Device API used for every pointer and slot read.
		/// </summary>
		private SagittariusRS232API _rs232api;
		/// <summary>
		/// Worker passed into each API call; the initial scans also check its CancellationPending
		/// between slots.
		/// </summary>
		private BackgroundWorker _OwnerWorker;
		/// <summary>
		/// Slot index of the first event not yet handled; Update reads from here up to the device's
		/// current pointer and then stores that pointer. Being a byte, it holds only 0 to 255,
		/// matching the ring size.
		/// </summary>
		private byte PreviousEventPointer;

		internal EventsGrabber(SagittariusRS232API rs232api, BackgroundWorker ownerWorker)
		{
			_rs232api = rs232api;
			_OwnerWorker = ownerWorker;
		}

		private void Initialize()
		{
			PreviousEventPointer = _rs232api.GetLastEventPointer(_OwnerWorker);
		}

		/// <summary>
		/// Reads the device's current pointer and handles every slot between the cursor and it, in
		/// order; nothing happens when they are equal. Slots that Parse turns into null are skipped
		/// but still passed over, since the cursor moves to the new pointer regardless.
		/// </summary>
		internal void Update()
		{
			byte newEventPointer = _rs232api.GetLastEventPointer(_OwnerWorker);

			if (PreviousEventPointer != newEventPointer)
			{
				// Inside the outer test the pointers differ, so this branch is the no-wrap case
				// with the cursor strictly behind: cursor 10 and pointer 13 read slots 10, 11 and
				// 12.
				if (PreviousEventPointer <= newEventPointer)
				{
					// i is the count of new slots; the byte cast cannot wrap here because the
					// highest index read is the new pointer minus one.
					for (int i = newEventPointer - PreviousEventPointer, j = 0; j < i; j++)
					{
						byte[] eventData = _rs232api.GetEventData(_OwnerWorker, (byte)(PreviousEventPointer + j));
						SagittariusEvent currentEvent = SagittariusEvent.Parse(eventData);
						if (currentEvent != null) Process(currentEvent);
					}

					PreviousEventPointer = newEventPointer;
				}
				else
				{
					// The device pointer has wrapped past 255, so the slots run from the cursor to
					// the end of the ring and then from 0 up to the pointer: cursor 250 and
					// pointer 3 read 250 to 255 (six slots), then 0, 1 and 2.
					for (int i = 256 - PreviousEventPointer, j = 0; j < i; j++)
					{
						byte[] eventData = _rs232api.GetEventData(_OwnerWorker, (byte)(PreviousEventPointer + j));
						SagittariusEvent currentEvent = SagittariusEvent.Parse(eventData);
						if (currentEvent != null) Process(currentEvent);
					}

					// Second half of the wrapped read, slots 0 up to one before the new pointer; a
					// new pointer of 0 reads nothing here.
					for (int i = 0; i < newEventPointer; i++)
					{
						byte[] eventData = _rs232api.GetEventData(_OwnerWorker, (byte)i);
						SagittariusEvent currentEvent = SagittariusEvent.Parse(eventData);
						if (currentEvent != null) Process(currentEvent);
					}

					PreviousEventPointer = newEventPointer;
				}

				string debugMessage = string.Format("New event grabbed: {0}", newEventPointer);
				Trace.WriteLine(debugMessage, "RuntimeData");
			}
		}

		/// <summary>
		/// Scans all 256 slots once, from the device's current pointer around the ring, looking for
		/// a power-on event from network device 0. Returns true only if one is found, and then
		/// replays that power-on and every later event in the scan through Process; with none found
		/// nothing is processed and false is returned. Either way the cursor is left at the pointer
		/// read here, so Update afterwards handles only events written after this call.
		/// </summary>
		internal bool GetInitialSystemStatus()
		{
			bool initialStatusReached = false;
			List<SagittariusEvent> events = new List<SagittariusEvent>();

			// Setting the cursor before the scan ties the scan's start and Update's later start to
			// the same pointer.
			PreviousEventPointer = _rs232api.GetLastEventPointer(_OwnerWorker);
			byte last_event_pointer = PreviousEventPointer;

			string debugMessage = string.Format("Last event pointer: 0x{0}", last_event_pointer);
			Trace.WriteLine(debugMessage, "RuntimeError");

			// Treating the pointer as Update does, as the next slot to be written, the loop visits
			// the ring from its oldest slot to its newest; the modulo keeps the index in 0 to 255,
			// e.g. pointer 200 and i 100 give slot 44.
			for (int i = 0; i < 256; i++)
			{
				// Checked before each slot so a cancel request stops the scan with
				// JobCanceledException, leaving gathered events unprocessed but the cursor already
				// moved.
				if (_OwnerWorker.CancellationPending == true)
				{
					throw new JobCanceledException();
				}

				last_event_pointer = (byte)((PreviousEventPointer + i) % 256);
				byte[] eventData = _rs232api.GetEventData(_OwnerWorker, last_event_pointer);
				SagittariusEvent currentEvent = SagittariusEvent.Parse(eventData);

				if (currentEvent != null)
				{
					// Each matching power-on discards everything gathered so far, so after the
					// loop the list starts at the last such power-on in scan order. Its own
					// handler resets the device's stored state before the later events rebuild it.
					if (currentEvent.Type == SagittariusEvent.ESagittariusEventType.PowerOn && currentEvent.NetworkDeviceNumber == 0)
					{
						debugMessage = string.Format("Translator power on event 0x{0}: {1} events removed", last_event_pointer, events.Count);
						Trace.WriteLine(debugMessage, "RuntimeError");

						events.Clear();
						initialStatusReached = true;
					}
					else
					{
						debugMessage = string.Format("Event 0x{0} read", last_event_pointer);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}

                    // The power-on itself is added after the clear, so it stays first in the list.
                    events.Add(currentEvent);
				}
			}

			if (initialStatusReached == true)
			{
				// Sounds are turned off while the stored history is replayed and the earlier
				// setting put back afterwards, so replayed events do not play as if new.
				bool savePlaySoundState = Settings.EventsPlaySounds;
				Settings.EventsPlaySounds = false;

				foreach (SagittariusEvent currentEvent in events)
				{
					Process(currentEvent);
				}

				Settings.EventsPlaySounds = savePlaySoundState;
			}

			Trace.WriteLine("Initial status grabbed", "RuntimeData");

			return initialStatusReached;
		}

		/// <summary>
		/// Same scan and replay as GetInitialSystemStatus, but the power-on that resets the list
		/// must come from the given network device number, and the replay leaves the sound setting
		/// as it is.
		/// </summary>
		internal bool GetInitialSubsystemStatus(int connectedNetworkDeviceNumber)
		{
			bool initialStatusReached = false;
			List<SagittariusEvent> events = new List<SagittariusEvent>();

			PreviousEventPointer = _rs232api.GetLastEventPointer(_OwnerWorker);
			byte last_event_pointer = PreviousEventPointer;

			string debugMessage = string.Format("Last event pointer: 0x{0}", last_event_pointer);
			Trace.WriteLine(debugMessage, "RuntimeError");

			for (int i = 0; i < 256; i++)
			{
				if (_OwnerWorker.CancellationPending == true)
				{
					throw new JobCanceledException();
				}

				last_event_pointer = (byte)((PreviousEventPointer + i) % 256);
				byte[] eventData = _rs232api.GetEventData(_OwnerWorker, last_event_pointer);
				SagittariusEvent currentEvent = SagittariusEvent.Parse(eventData);

				if (currentEvent != null)
				{
					// Matching compares the event's device number with the argument; a device that
					// logged no power-on in the 256 slots makes the method return false and
					// process nothing.
					if (currentEvent.Type == SagittariusEvent.ESagittariusEventType.PowerOn && currentEvent.NetworkDeviceNumber == connectedNetworkDeviceNumber)
					{
						debugMessage = string.Format("Network device power on event 0x{0}: {1} events removed", last_event_pointer, events.Count);
						Trace.WriteLine(debugMessage, "RuntimeError");

						events.Clear();
						initialStatusReached = true;
					}
					else
					{
						debugMessage = string.Format("Event 0x{0} read", last_event_pointer);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}

					events.Add(currentEvent);
				}
			}

			if (initialStatusReached == true)
			{
				foreach (SagittariusEvent currentEvent in events)
				{
					Process(currentEvent);
				}
			}

			Trace.WriteLine("Initial status grabbed", "RuntimeData");

			return initialStatusReached;
		}

		/// <summary>
		/// Routes one event by its Type to the handler for that type; network-device programming
		/// and outputs-activation events are only logged, and a type with no case gets no handling.
		/// Whatever the type, the event is then added to the events panel of the open form named
		/// MainForm.
		/// </summary>
		private void Process(SagittariusEvent currentEvent)
		{
			switch (currentEvent.Type)
			{
				case SagittariusEvent.ESagittariusEventType.ArmingsDisarmings:
					ProcessArmingDisarming(currentEvent);
					break;

				case SagittariusEvent.ESagittariusEventType.ChildDeviceAlarm:
					ProcessChildDeviceAlarm(currentEvent);
					break;

				case SagittariusEvent.ESagittariusEventType.ChildDeviceFault:
					ProcessChildDeviceFault(currentEvent);
					break;

				case SagittariusEvent.ESagittariusEventType.NetworkDeviceFault:
					ProcessNetworkDeviceFault(currentEvent);
					break;

				case SagittariusEvent.ESagittariusEventType.NetworkDevicesProgramming:
					string debugMessage1 = string.Format("StateGrabberThread - Network device programming event - Unhandled event: {0}", currentEvent);
					Trace.WriteLine(debugMessage1, "RuntimeError");
					break;

				case SagittariusEvent.ESagittariusEventType.PowerOn:
					ProcessPowerOn(currentEvent);
					break;

				case SagittariusEvent.ESagittariusEventType.OutputsActivation:
					string debugMessage2 = string.Format("StateGrabberThread - Outputs activation event - Unhandled event: {0}", currentEvent);
					Trace.WriteLine(debugMessage2, "RuntimeError");
					break;

				case SagittariusEvent.ESagittariusEventType.Tamper:
					ProcessTamper(currentEvent);
					break;

				case SagittariusEvent.ESagittariusEventType.ServiceMessage8:
					ProcessServiceMessage8(currentEvent);
					break;
			}

			// Looked up by name among the application's open forms on every event.
			MainForm mainForm = (MainForm)System.Windows.Forms.Application.OpenForms["MainForm"];
			mainForm.EventsPanel.AddEvent(currentEvent, true);
		}

		/// <summary>
		/// Only logs: subtype 2 is passed over silently and every other subtype, listed or not,
		/// writes a trace line; no status is changed.
		/// </summary>
		private void ProcessArmingDisarming(SagittariusEvent currentEvent)
		{
			switch (currentEvent.Subtype)
			{
				case 2:
					break;

				case 0:
				case 1:
				case 3:
				case 4:
				case 5:
				default:
					string debugMessage = string.Format("StateGrabberThread - Arming/disarming event - Other subtype: {0}", currentEvent);
					Trace.WriteLine(debugMessage, "RuntimeError");
					break;
			}
		}

		/// <summary>
		/// Finds the child device by the event's network device number and FieldA, then sets or
		/// clears its FireAlarm flag. The calls pass the flag in the third argument when the alarm
		/// is active and in the fourth when IsRestored is set, with None in the other slot; the
		/// status key is the parent expander's HWNumber and the device's Number. A device not found
		/// is logged and left unchanged.
		/// </summary>
		private void ProcessChildDeviceAlarm(SagittariusEvent currentEvent)
		{
			ChildDevice currentDevice = SagittariusSystemManager.Instance.GetChildDevice(currentEvent.NetworkDeviceNumber, currentEvent.FieldA);

			switch (currentEvent.Subtype)
			{
				case 1:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.FireAlarm);
						}
						else
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.FireAlarm, FChildDeviceStatusFlags.None);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Fire alarm - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				// Subtype 5 updates the FireAlarm flag as subtype 1 does and also stores FieldU as
				// an analog value; FieldB equal to 1 puts it in the second value argument, any
				// other FieldB in the first, with the remaining value argument null and the last
				// argument 0.
				case 5:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.FireAlarm);
						}
						else
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.FireAlarm, FChildDeviceStatusFlags.None);
						}

						if (currentEvent.FieldB == 1)
						{
							ChildDeviceAnalogValuesManager.UpdateCurrentValues(currentDevice.ParentExpander.HWNumber, currentDevice.Number, null, currentEvent.FieldU, null, 0);
						}
						else
						{
							ChildDeviceAnalogValuesManager.UpdateCurrentValues(currentDevice.ParentExpander.HWNumber, currentDevice.Number, currentEvent.FieldU, null, null, 0);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Fire alarm with analog value - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				default:
					string debugMessage1 = string.Format("StateGrabberThread - Child device alarm event - Other subtype: {0}", currentEvent);
					Trace.WriteLine(debugMessage1, "RuntimeError");
					break;
			}
		}

		/// <summary>
		/// Maps subtypes 0 to 3 onto GeneralFault, MainPowerSupplyFault, BackupPowerSupplyFault and
		/// RadioLinkFault, raising the flag when the event is active and passing it on the restore
		/// side when IsRestored is set, in the same argument pattern as the alarm handler. Subtype
		/// 6 and any other subtype are only logged.
		/// </summary>
		private void ProcessChildDeviceFault(SagittariusEvent currentEvent)
		{
			ChildDevice currentDevice = SagittariusSystemManager.Instance.GetChildDevice(currentEvent.NetworkDeviceNumber, currentEvent.FieldA);

			switch (currentEvent.Subtype)
			{
				case 0:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.GeneralFault);
						}
						else
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.GeneralFault, FChildDeviceStatusFlags.None);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - General fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				case 1:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.MainPowerSupplyFault);
						}
						else
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.MainPowerSupplyFault, FChildDeviceStatusFlags.None);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Main power supply fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				case 2:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.BackupPowerSupplyFault);
						}
						else
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.BackupPowerSupplyFault, FChildDeviceStatusFlags.None);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Backup power supply fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				case 3:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.RadioLinkFault);
						}
						else
						{
							ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.RadioLinkFault, FChildDeviceStatusFlags.None);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Radio link fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				case 6:
				default:
					string debugMessage1 = string.Format("StateGrabberThread - Child device fault event - Other subtype: {0}", currentEvent);
					Trace.WriteLine(debugMessage1, "RuntimeError");
					break;
			}
		}

		/// <summary>
		/// Handles faults of network devices, keyed by the event's network device number rather
		/// than HWNumber. Here subtype 2 is the backup supply and 3 the main supply, the reverse of
		/// the child-device numbering where 1 is main and 2 backup. Subtype 5 is a radio link fault
		/// whose target depends on the routing mode; the listed and any other subtypes are only
		/// logged.
		/// </summary>
		private void ProcessNetworkDeviceFault(SagittariusEvent currentEvent)
		{
			NetworkDevice currentDevice = SagittariusSystemManager.Instance.GetNetworkDevice(currentEvent.NetworkDeviceNumber);
			int networkDeviceNumber = currentEvent.NetworkDeviceNumber;

			switch (currentEvent.Subtype)
			{
				case 2:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							NetworkDeviceStatusManager.UpdateCurrentStatus(networkDeviceNumber, FNetworkDeviceStatusFlags.None, FNetworkDeviceStatusFlags.BackupPowerSupplyFault);
						}
						else
						{
							NetworkDeviceStatusManager.UpdateCurrentStatus(networkDeviceNumber, FNetworkDeviceStatusFlags.BackupPowerSupplyFault, FNetworkDeviceStatusFlags.None);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Backup power supply fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				case 3:
					if (currentDevice != null)
					{
						if (currentEvent.IsRestored == true)
						{
							NetworkDeviceStatusManager.UpdateCurrentStatus(networkDeviceNumber, FNetworkDeviceStatusFlags.None, FNetworkDeviceStatusFlags.MainPowerSupplyFault);
						}
						else
						{
							NetworkDeviceStatusManager.UpdateCurrentStatus(networkDeviceNumber, FNetworkDeviceStatusFlags.MainPowerSupplyFault, FNetworkDeviceStatusFlags.None);
						}
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Main power supply fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;

				case 5:
					// With static routing the reporting device must be an Expander and FieldA
					// names one of its local static expanders counting from 1, so FieldA 1 selects
					// index 0; that expander and everything under it get the flag. If that local
					// expander lookup returns null, nothing is logged.
					if (SagittariusSystem.Instance.RoutingMode.IsStatic() == true)
					{
						currentDevice = SagittariusSystemManager.Instance.GetNetworkDevice(currentEvent.NetworkDeviceNumber);
						networkDeviceNumber = currentEvent.NetworkDeviceNumber;

						Expander expander = currentDevice as Expander;
						if (expander != null)
						{
							int localExpanderNumber = currentEvent.FieldA - 1;
							Expander localStaticExpander = SagittariusSystemManager.Instance.GetLocalStaticExpander(expander.Number, localExpanderNumber);
							if (localStaticExpander != null)
							{
								PropagateLinkFault(localStaticExpander, currentEvent.IsRestored);
							}
						}
						else
						{
							string debugMessage = string.Format("StateGrabberThread - Radio link fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
							Trace.WriteLine(debugMessage, "RuntimeError");
						}
					}
					else
					{
						// Otherwise FieldA is the network device number of the device whose link
						// failed, and only that device's RadioLinkFault flag changes.
						currentDevice = SagittariusSystemManager.Instance.GetNetworkDevice(currentEvent.FieldA);
						networkDeviceNumber = currentEvent.FieldA;

						if (currentDevice != null)
						{
							if (currentEvent.IsRestored == true)
							{
								NetworkDeviceStatusManager.UpdateCurrentStatus(networkDeviceNumber, FNetworkDeviceStatusFlags.None, FNetworkDeviceStatusFlags.RadioLinkFault);
							}
							else
							{
								NetworkDeviceStatusManager.UpdateCurrentStatus(networkDeviceNumber, FNetworkDeviceStatusFlags.RadioLinkFault, FNetworkDeviceStatusFlags.None);
							}
						}
						else
						{
							string debugMessage = string.Format("StateGrabberThread - Radio link fault - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
							Trace.WriteLine(debugMessage, "RuntimeError");
						}
					}
					break;

				case 0:
				case 1:
				case 4:
				case 6:
				case 8:
				case 9:
				default:
					string debugMessage1 = string.Format("StateGrabberThread - Network device fault event - Other subtype: {0}", currentEvent);
					Trace.WriteLine(debugMessage1, "RuntimeError");
					break;
			}
		}

		/// <summary>
		/// Sets or clears RadioLinkFault on the expander, on each of its local child devices, and
		/// then recursively on each local static expander below it, so one event covers the whole
		/// subtree. Here the status key is the expander's Number, not the HWNumber used by the
		/// other handlers.
		/// </summary>
		private void PropagateLinkFault(Expander expander, bool restored)
		{
			if (restored == true)
			{
				NetworkDeviceStatusManager.UpdateCurrentStatus(expander.Number, FNetworkDeviceStatusFlags.None, FNetworkDeviceStatusFlags.RadioLinkFault);
			}
			else
			{
				NetworkDeviceStatusManager.UpdateCurrentStatus(expander.Number, FNetworkDeviceStatusFlags.RadioLinkFault, FNetworkDeviceStatusFlags.None);
			}

			foreach (ChildDevice childDevice in expander.LocalChildDevices)
			{
				if (restored == true)
				{
					ChildDeviceStatusManager.UpdateCurrentStatus(expander.Number, childDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.RadioLinkFault);
				}
				else
				{
					ChildDeviceStatusManager.UpdateCurrentStatus(expander.Number, childDevice.Number, FChildDeviceStatusFlags.RadioLinkFault, FChildDeviceStatusFlags.None);
				}
			}

			foreach (Expander localStaticExpander in expander.LocalStaticExpanders)
			{
				PropagateLinkFault(localStaticExpander, restored);
			}
		}

		/// <summary>
		/// Clears the stored status and both link-quality value sets of the device named by the
		/// event, keyed by its HWNumber; for an Expander the analog values, statuses and link
		/// qualities of its child devices are bulk-reset too. In the initial replay this runs
		/// first, so later events rebuild state from a clean start. A device not found is logged
		/// and nothing is reset.
		/// </summary>
		private void ProcessPowerOn(SagittariusEvent currentEvent)
		{
			NetworkDevice currentDevice = SagittariusSystemManager.Instance.GetNetworkDevice(currentEvent.NetworkDeviceNumber);
			if (currentDevice != null)
			{
				int networkDeviceNumber = currentDevice.HWNumber;

				NetworkDeviceStatusManager.ResetCurrentStatus(networkDeviceNumber);
				NetworkDeviceLinkQualityManager_Static.ResetCurrentValues(networkDeviceNumber);
				NetworkDeviceLinkQualityManager_Dynamic.ResetCurrentValues(networkDeviceNumber);

				if (currentDevice is Expander)
				{
					ChildDeviceAnalogValuesManager.BulkResetCurrentValues(networkDeviceNumber);
					ChildDeviceStatusManager.BulkResetCurrentStatus(networkDeviceNumber);
					ChildDeviceLinkQualityManager_Static.BulkResetCurrentValues(networkDeviceNumber);
					ChildDeviceLinkQualityManager_Dynamic.BulkResetCurrentValues(networkDeviceNumber);
				}
			}
			else
			{
				string debugMessage = string.Format("StateGrabberThread - Power on event - Device null (N={0})", currentEvent);
				Trace.WriteLine(debugMessage, "RuntimeError");
			}
		}

		/// <summary>
		/// Subtype 0 sets or clears the child device's Tamper flag and subtype 2 its
		/// SubstitutionAttempt flag, in the usual active/restored argument pattern; each case has
		/// its own block so both can declare currentDevice. Other subtypes are logged.
		/// </summary>
		private void ProcessTamper(SagittariusEvent currentEvent)
		{
			switch (currentEvent.Subtype)
			{
				case 0:
					{
						ChildDevice currentDevice = SagittariusSystemManager.Instance.GetChildDevice(currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						if (currentDevice != null)
						{
							if (currentEvent.IsRestored == true)
							{
								ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.Tamper);
							}
							else
							{
								ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.Tamper, FChildDeviceStatusFlags.None);
							}
						}
						else
						{
							string debugMessage = string.Format("StateGrabberThread - Child device tamper - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
							Trace.WriteLine(debugMessage, "RuntimeError");
						}
					}
					break;

				case 2:
					{
						ChildDevice currentDevice = SagittariusSystemManager.Instance.GetChildDevice(currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						if (currentDevice != null)
						{
							if (currentEvent.IsRestored == true)
							{
								ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.None, FChildDeviceStatusFlags.SubstitutionAttempt);
							}
							else
							{
								ChildDeviceStatusManager.UpdateCurrentStatus(currentDevice.ParentExpander.HWNumber, currentDevice.Number, FChildDeviceStatusFlags.SubstitutionAttempt, FChildDeviceStatusFlags.None);
							}
						}
						else
						{
							string debugMessage = string.Format("StateGrabberThread - Child device substitution attempt - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
							Trace.WriteLine(debugMessage, "RuntimeError");
						}
					}
					break;

				case 1:
				case 3:
				case 5:
				default:
					string debugMessage1 = string.Format("StateGrabberThread - Tampers event - Unhandled event: {0}", currentEvent);
					Trace.WriteLine(debugMessage1, "RuntimeError");
					break;
			}
		}

		/// <summary>
		/// Only subtype 4 is handled, storing a contamination value as the child device's third
		/// analog value; any other subtype is ignored without a trace line.
		/// </summary>
		private void ProcessServiceMessage8(SagittariusEvent currentEvent)
		{
			switch (currentEvent.Subtype)
			{
				case 4:
					ChildDevice currentDevice = SagittariusSystemManager.Instance.GetChildDevice(currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
					if (currentDevice != null)
					{
						// The mask clears the two lowest bits: FieldU 0x57 becomes 0x54.
						byte contaminationLevel = (byte)(currentEvent.FieldU & 0xFC);
						ChildDeviceAnalogValuesManager.UpdateCurrentValues(currentDevice.ParentExpander.HWNumber, currentDevice.Number, null, null, contaminationLevel, 0);
					}
					else
					{
						string debugMessage = string.Format("StateGrabberThread - Contamination value - Device null (N={0}, A={1})", currentEvent.NetworkDeviceNumber, currentEvent.FieldA);
						Trace.WriteLine(debugMessage, "RuntimeError");
					}
					break;
			}
		}
	}
}
