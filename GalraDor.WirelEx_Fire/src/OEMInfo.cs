namespace GalraDor.WirelEx_Fire
{
	public static class OEMInfo
	{
		/// <summary>The caption of the program's message boxes.</summary>
		public const string ProgramName = "WirelEx Fire";
	}
}
