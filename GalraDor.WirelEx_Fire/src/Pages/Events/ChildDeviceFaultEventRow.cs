using GalraDor.WirelEx_Fire.IO.RS232;

namespace GalraDor.WirelEx_Fire.Pages.Events
{
	/// <summary>
	/// Child device fault event row: the child device FieldA of the network device, highlighted
	/// and reported as Fault or FaultRestored like a tamper.
	/// </summary>
	internal class ChildDeviceFaultEventRow : EventRow
	{
		public ChildDeviceFaultEventRow(SagittariusEvent e) : base(e)
		{
			MarkFault(e.IsRestored);
			SetChildDeviceData(e);
		}

		protected override void SetEventMessage(SagittariusEvent e)
		{
			if (e.Subtype <= 6)
			{
				EventText = GetText("Event_2_" + e.Subtype, e.IsRestored);
			}
		}
	}
}
