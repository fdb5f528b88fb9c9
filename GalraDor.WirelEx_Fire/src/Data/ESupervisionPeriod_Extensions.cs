using GalraDor.WirelEx_Fire.Utilities;

namespace GalraDor.WirelEx_Fire.Data
{
	public static class ESupervisionPeriod_Extensions
	{
		/// <summary>The period's code, as a child device entry holds it in the top 3 bits of its second byte.</summary>
		public static byte GetValue(this ESupervisionPeriod period)
		{
			return (byte)period;
		}
	}
}
