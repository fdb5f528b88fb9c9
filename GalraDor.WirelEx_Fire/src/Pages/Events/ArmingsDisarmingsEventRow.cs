using GalraDor.WirelEx_Fire.IO.RS232;

namespace GalraDor.WirelEx_Fire.Pages.Events
{
	/// <summary>
	/// Arming and disarming event row: the reporting network device and the subtype's text.
	/// </summary>
	internal class ArmingsDisarmingsEventRow : EventRow
	{
		public ArmingsDisarmingsEventRow(SagittariusEvent e) : base(e)
		{
			SetNetworkDeviceData(e);
		}

		protected override void SetEventMessage(SagittariusEvent e)
		{
			// Subtypes without a text leave EventText unchanged.
			switch (e.Subtype)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 15:
					EventText = GetText("Event_0_" + e.Subtype, e.IsRestored);
					break;
			}
		}
	}
}
