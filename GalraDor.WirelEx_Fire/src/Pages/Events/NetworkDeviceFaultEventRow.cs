using GalraDor.WirelEx_Fire.IO.RS232;

namespace GalraDor.WirelEx_Fire.Pages.Events
{
	/// <summary>
	/// Network device fault event row: the reporting network device, highlighted and reported as
	/// Fault or FaultRestored like a tamper.
	/// </summary>
	internal class NetworkDeviceFaultEventRow : EventRow
	{
		public NetworkDeviceFaultEventRow(SagittariusEvent e) : base(e)
		{
			MarkFault(e.IsRestored);
			SetNetworkDeviceData(e);
		}

		protected override void SetEventMessage(SagittariusEvent e)
		{
			switch (e.Subtype)
			{
				// Backup power supply: FieldB 0 is a battery, any other value a power unit.
				case 2:
					EventText = GetText(e.FieldB == 0 ? "Event_3_2_battery" : "Event_3_2_power", e.IsRestored);
					break;
				default:
					if (e.Subtype <= 9)
					{
						EventText = GetText("Event_3_" + e.Subtype, e.IsRestored);
					}
					break;
			}
		}
	}
}
