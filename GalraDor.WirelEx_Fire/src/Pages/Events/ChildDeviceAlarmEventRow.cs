using GalraDor.WirelEx_Fire.IO.RS232;

namespace GalraDor.WirelEx_Fire.Pages.Events
{
	/// <summary>
	/// Child device alarm event row: the child device FieldA of the network device, reported as
	/// Alarm or AlarmRestored.
	/// </summary>
	internal class ChildDeviceAlarmEventRow : EventRow
	{
		public ChildDeviceAlarmEventRow(SagittariusEvent e) : base(e)
		{
			CompactEventType = e.IsRestored ? CompactEventData.ECompactEventType.AlarmRestored : CompactEventData.ECompactEventType.Alarm;
			SetChildDeviceData(e);
		}

		protected override void SetEventMessage(SagittariusEvent e)
		{
			switch (e.Subtype)
			{
				// Fire alarm with analog value: FieldB 1 carries a temperature, as EventsGrabber
				// reads it, otherwise a smoke value.
				case 5:
					EventText = Resources.GetString(e.FieldB == 1 ? "Event_1_5_thermo" : "Event_1_5_smoke");
					break;
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 6:
				case 7:
				case 15:
					EventText = GetText("Event_1_" + e.Subtype, e.IsRestored);
					break;
			}
		}
	}
}
