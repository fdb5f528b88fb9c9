/*
 * Outcome levels that the consistency check shows in its status view.
 */
namespace GalraDor.WirelEx_Fire.Pages.SystemCheckDebug
{
	public enum Enum_CheckStatus
	{
		Unknown,
		Ok,
		Warning,
		Error
	}
}
