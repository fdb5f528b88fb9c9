/*
 * Extension methods that move the seven fault and alarm booleans of a ChildDeviceStatusRow to and
 * from one FChildDeviceStatusFlags mask, and that reset the row. GetStatusFlags builds the mask
 * bit by bit. SetStatusFlags overwrites every flag from a mask, while ClearStatusFlags only turns
 * off the flags a mask names. None of these methods locks the table or accepts changes, so that
 * work stays with the caller.
 */
using System;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class ChildDeviceStatusRow_Extensions
	{
		/// <summary>
		/// LastConnectionTimeCounter and LastUpdateTimeSpan go to their type maxima rather than
		/// zero, while all seven flags go to false and LastUpdateTime goes to DateTime.MinValue.
		/// </summary>
		public static void ResetValues( this RuntimeDataSet.ChildDeviceStatusRow row )
		{
			row.LastUpdateTime					= DateTime.MinValue;
			row.MainPowerSupplyFault		= false;
			row.BackupPowerSupplyFault	= false;
			row.RadioLinkFault					= false;
			row.FireAlarm								= false;
			row.Tamper									= false;
			row.SubstitutionAttempt			= false;
			row.GeneralFault						= false;
			row.LastConnectionTimeCounter = int.MaxValue;
			row.LastUpdateTimeSpan				= TimeSpan.MaxValue;
		}

		/// <summary>
		/// A flag stays true only if it was true and its bit is absent from the mask, so flags
		/// outside the mask are untouched; e.g. with FireAlarm and Tamper set, a mask of FireAlarm
		/// leaves only Tamper set.
		/// </summary>
		public static void ClearStatusFlags( this RuntimeDataSet.ChildDeviceStatusRow row, FChildDeviceStatusFlags flags )
		{
			row.MainPowerSupplyFault		= row.MainPowerSupplyFault && !flags.HasFlag( FChildDeviceStatusFlags.MainPowerSupplyFault );
			row.BackupPowerSupplyFault	= row.BackupPowerSupplyFault && !flags.HasFlag( FChildDeviceStatusFlags.BackupPowerSupplyFault );
			row.RadioLinkFault					= row.RadioLinkFault && !flags.HasFlag( FChildDeviceStatusFlags.RadioLinkFault );
			row.FireAlarm								= row.FireAlarm && !flags.HasFlag( FChildDeviceStatusFlags.FireAlarm );
			row.Tamper									= row.Tamper && !flags.HasFlag( FChildDeviceStatusFlags.Tamper );
			row.SubstitutionAttempt			= row.SubstitutionAttempt && !flags.HasFlag( FChildDeviceStatusFlags.SubstitutionAttempt );
			row.GeneralFault						= row.GeneralFault && !flags.HasFlag( FChildDeviceStatusFlags.GeneralFault );
		}

		public static FChildDeviceStatusFlags GetStatusFlags( this RuntimeDataSet.ChildDeviceStatusRow row )
		{
			FChildDeviceStatusFlags flags = FChildDeviceStatusFlags.None;
			if ( row.MainPowerSupplyFault )		flags |= FChildDeviceStatusFlags.MainPowerSupplyFault;
			if ( row.BackupPowerSupplyFault )	flags |= FChildDeviceStatusFlags.BackupPowerSupplyFault;
			if ( row.RadioLinkFault )					flags |= FChildDeviceStatusFlags.RadioLinkFault;
			if ( row.FireAlarm )							flags |= FChildDeviceStatusFlags.FireAlarm;
			if ( row.Tamper )									flags |= FChildDeviceStatusFlags.Tamper;
			if ( row.SubstitutionAttempt )		flags |= FChildDeviceStatusFlags.SubstitutionAttempt;
			if ( row.GeneralFault )						flags |= FChildDeviceStatusFlags.GeneralFault;
			
			return flags;
		}

		/// <summary>
		/// Unlike ClearStatusFlags, this overwrites every flag: a bit missing from the mask turns
		/// that flag off, so SetStatusFlags(GetStatusFlags()) leaves the row unchanged.
		/// </summary>
		public static void SetStatusFlags( this RuntimeDataSet.ChildDeviceStatusRow row, FChildDeviceStatusFlags flags )
		{
			row.MainPowerSupplyFault		= flags.HasFlag( FChildDeviceStatusFlags.MainPowerSupplyFault );
			row.BackupPowerSupplyFault	= flags.HasFlag( FChildDeviceStatusFlags.BackupPowerSupplyFault );
			row.RadioLinkFault					= flags.HasFlag( FChildDeviceStatusFlags.RadioLinkFault );
			row.FireAlarm								= flags.HasFlag( FChildDeviceStatusFlags.FireAlarm );
			row.Tamper									= flags.HasFlag( FChildDeviceStatusFlags.Tamper );
			row.SubstitutionAttempt			= flags.HasFlag( FChildDeviceStatusFlags.SubstitutionAttempt );
			row.GeneralFault						= flags.HasFlag( FChildDeviceStatusFlags.GeneralFault );
		}
	}
}
