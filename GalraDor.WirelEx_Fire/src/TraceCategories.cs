/*
 * Holds the trace category name used for interface event tracing.
 */
namespace GalraDor.WirelEx_Fire
{
	public static class TraceCategories
	{
		public const string InterfaceEvents = "InterfaceEvents";
	}
}
