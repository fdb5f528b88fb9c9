/*
 * Fills the device-type catalogue table with a fixed list of nine rows: six translator types, two
 * expander types and one router type. Initialize takes the lock on the table's Rows.SyncRoot and
 * clears any existing rows. It then builds each row with NewNetworkDeviceTypesRow, sets its fields
 * and adds it, and at the end leaves load mode and accepts changes. Because of the clear, each
 * call rebuilds the same list rather than appending to it. Type is not unique across rows, so
 * Category and Name are what tell some rows apart.
 */
using System;

using GalraDor.WirelEx_Fire.Utilities;


namespace GalraDor.WirelEx_Fire.Data.SagittariusSystem
{
    public static class NetworkDeviceTypesDataTable_Extensions
    {
        /// <summary>
        /// Replaces the table's contents with the built-in device types. The work runs under the
        /// table's row lock, so other code locking the same SyncRoot waits until the list is
        /// complete.
        /// </summary>
        private static void Initialize(this System.SystemDataSet.NetworkDeviceTypesDataTable table)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();
                // Clearing first makes the method repeatable: a second call yields the same nine
                // rows, not eighteen.
                table.Rows.Clear();

                // One variable is reused for every row, and each block gets a fresh row from
                // NewNetworkDeviceTypesRow before it sets any field.
                System.SystemDataSet.NetworkDeviceTypesRow NetworkDeviceTypesRow;

                // All six translator rows share Subtype 3, Category Translator,
                // SeparatedDevicesAddress false and loop addresses 1 to 240. They differ in Type,
                // InterfaceType, MaxDevices and routing mode.
                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                // This is the Conventional-interface translator, and the only translator row that
                // uses the SGWE icon files shared with the expander and router rows.
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.SGCWE100;
                NetworkDeviceTypesRow.Subtype = 3;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Translator;
                NetworkDeviceTypesRow.Name = "SGCWE100";
                NetworkDeviceTypesRow.Description = "Sagittarius Conventional Translator Module";
                NetworkDeviceTypesRow.MaxDevices = 32;
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.Conventional;
                NetworkDeviceTypesRow.SeparatedDevicesAddress = false;
                NetworkDeviceTypesRow.MinDeviceLoopAddress = 1;
                NetworkDeviceTypesRow.MaxDeviceLoopAddress = 240;
                // The default supervision and checkup periods are the same in all nine rows: Min_3
                // and Medium.
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                // This row and the next three translator rows support only the Static_32 routing
                // mode.
                NetworkDeviceTypesRow.SupportedRoutingMode = FSupportedRoutingMode.Static_32;
                // Each row names four icon files: a small and a large icon, each with a BW
                // variant.
                NetworkDeviceTypesRow.SmallIconName = "SGWE16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGWE32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGWE16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGWE32_bw.png";

                // AddNetworkDeviceTypesRow puts the row into the table; while load mode is on,
                // constraint checking waits until EndLoadData below.
                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);
               
                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                // The Hochiki and Notifier rows share the Name SGW2W100 and the same icons, so
                // only Type, Description and InterfaceType set them apart.
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.SGW2W100_Hochiki;
                NetworkDeviceTypesRow.Subtype = 3;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Translator;
                NetworkDeviceTypesRow.Name = "SGW2W100";
                NetworkDeviceTypesRow.Description = "Hochiki Wire to Wireless Translator Module";
                NetworkDeviceTypesRow.MaxDevices = 32;
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.Hochiki;
                NetworkDeviceTypesRow.SeparatedDevicesAddress = false;
                NetworkDeviceTypesRow.MinDeviceLoopAddress = 1;
                NetworkDeviceTypesRow.MaxDeviceLoopAddress = 240;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                NetworkDeviceTypesRow.SupportedRoutingMode = FSupportedRoutingMode.Static_32;
                NetworkDeviceTypesRow.SmallIconName = "SGW2W16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGW2W32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGW2W16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGW2W32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.SGW2W100_Notifier;
                NetworkDeviceTypesRow.Subtype = 3;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Translator;
                NetworkDeviceTypesRow.Name = "SGW2W100";
                NetworkDeviceTypesRow.Description = "Notifier Wire to Wireless Translator Module";
                NetworkDeviceTypesRow.MaxDevices = 32;
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.Notifier;
                NetworkDeviceTypesRow.SeparatedDevicesAddress = false;
                NetworkDeviceTypesRow.MinDeviceLoopAddress = 1;
                NetworkDeviceTypesRow.MaxDeviceLoopAddress = 240;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                NetworkDeviceTypesRow.SupportedRoutingMode = FSupportedRoutingMode.Static_32;
                NetworkDeviceTypesRow.SmallIconName = "SGW2W16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGW2W32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGW2W16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGW2W32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                // The Vega rows reuse the SGW2W icon files of the Hochiki and Notifier
                // translators.
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.VW2W100_Vega;
                NetworkDeviceTypesRow.Subtype = 3;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Translator;
                NetworkDeviceTypesRow.Name = "VW2W100";
                NetworkDeviceTypesRow.Description = "Vega Wire to Wireless Translator Module";
                NetworkDeviceTypesRow.MaxDevices = 32;
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.Vega;
                NetworkDeviceTypesRow.SeparatedDevicesAddress = false;
                NetworkDeviceTypesRow.MinDeviceLoopAddress = 1;
                NetworkDeviceTypesRow.MaxDeviceLoopAddress = 240;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                NetworkDeviceTypesRow.SupportedRoutingMode = FSupportedRoutingMode.Static_32;
                NetworkDeviceTypesRow.SmallIconName = "SGW2W16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGW2W32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGW2W16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGW2W32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.VW2W128_Vega;
                NetworkDeviceTypesRow.Subtype = 3;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Translator;
                NetworkDeviceTypesRow.Name = "VW2W128";
                NetworkDeviceTypesRow.Description = "Vega Wire to Wireless Translator Module (128 devices)";
                // This row and the next allow 127 devices, against 32 for the four translators
                // above.
                NetworkDeviceTypesRow.MaxDevices = 127;
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.Vega;
                NetworkDeviceTypesRow.SeparatedDevicesAddress = false;
                NetworkDeviceTypesRow.MinDeviceLoopAddress = 1;
                NetworkDeviceTypesRow.MaxDeviceLoopAddress = 240;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                // Dynamic_128 only, while the enhanced row below adds Static_128.
                NetworkDeviceTypesRow.SupportedRoutingMode = FSupportedRoutingMode.Dynamic_128;
                NetworkDeviceTypesRow.SmallIconName = "SGW2W16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGW2W32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGW2W16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGW2W32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                // Same Type as the previous row; Name, Description and the wider routing-mode set
                // are the only differences.
                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.VW2W128_Vega;
                NetworkDeviceTypesRow.Subtype = 3;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Translator;
                NetworkDeviceTypesRow.Name = "VW2W128EN";
                NetworkDeviceTypesRow.Description = "Vega Wire to Wireless Enhanced Translator Module (128 devices)";
                NetworkDeviceTypesRow.MaxDevices = 127;
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.Vega;
                NetworkDeviceTypesRow.SeparatedDevicesAddress = false;
                NetworkDeviceTypesRow.MinDeviceLoopAddress = 1;
                NetworkDeviceTypesRow.MaxDeviceLoopAddress = 240;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                // SupportedRoutingMode is combined with bitwise OR, so one row can list several
                // modes. A combined value is not equal to any single member, so a test for one
                // mode has to mask bits rather than compare for equality.
                NetworkDeviceTypesRow.SupportedRoutingMode =
                    FSupportedRoutingMode.Dynamic_128 |
                    FSupportedRoutingMode.Static_128;
                NetworkDeviceTypesRow.SmallIconName = "SGW2W16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGW2W32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGW2W16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGW2W32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                // The expander rows use Subtype 0, Category Expander and InterfaceType None, and
                // turn on both power-supply checks by default.
                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.SGWE100_FF;
                NetworkDeviceTypesRow.Subtype = 0;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Expander;
                NetworkDeviceTypesRow.Name = "SGWE100";
                NetworkDeviceTypesRow.Description = "Sagittarius Expander Module";
                // MaxDevices, SeparatedDevicesAddress and the loop-address range are not set for
                // the expander and router rows, so they keep whatever values the new row starts
                // with.
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.None;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                // Only the expander and router rows set the two power-supply defaults; the
                // translator rows leave them at the new row's starting values.
                NetworkDeviceTypesRow.DefaultCheckMainPowerSupply = true;
                NetworkDeviceTypesRow.DefaultCheckStandbyPowerSupply = true;
                // Both expander rows support all three routing modes.
                NetworkDeviceTypesRow.SupportedRoutingMode =
                    FSupportedRoutingMode.Static_32 |
                    FSupportedRoutingMode.Dynamic_128 |
                    FSupportedRoutingMode.Static_128;
                NetworkDeviceTypesRow.SmallIconName = "SGWE16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGWE32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGWE16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGWE32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                // Matches the row above except for Type SGWE100_00 and the Obsolete flag set
                // below.
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.SGWE100_00;
                NetworkDeviceTypesRow.Subtype = 0;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Expander;
                NetworkDeviceTypesRow.Name = "SGWE100";
                NetworkDeviceTypesRow.Description = "Sagittarius Expander Module";
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.None;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                NetworkDeviceTypesRow.DefaultCheckMainPowerSupply = true;
                NetworkDeviceTypesRow.DefaultCheckStandbyPowerSupply = true;
                NetworkDeviceTypesRow.SupportedRoutingMode =
                    FSupportedRoutingMode.Static_32 |
                    FSupportedRoutingMode.Dynamic_128 |
                    FSupportedRoutingMode.Static_128;
                // Obsolete is set only on this row; the other eight rows leave it at the new row's
                // starting value.
                NetworkDeviceTypesRow.Obsolete = true;
                NetworkDeviceTypesRow.SmallIconName = "SGWE16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGWE32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGWE16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGWE32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                // The router row reuses Type SGWE100_FF from the first expander row, and Category
                // Router and Name SGWR100 distinguish it.
                NetworkDeviceTypesRow = table.NewNetworkDeviceTypesRow();
                NetworkDeviceTypesRow.Type = ENetworkDeviceType.SGWE100_FF;
                NetworkDeviceTypesRow.Subtype = 0;
                NetworkDeviceTypesRow.Category = ENetworkDeviceCategory.Router;
                NetworkDeviceTypesRow.Name = "SGWR100";
                NetworkDeviceTypesRow.Description = "Sagittarius Router Module";
                NetworkDeviceTypesRow.InterfaceType = EInterfaceType.None;
                NetworkDeviceTypesRow.DefaultSupervisionPeriod = ESupervisionPeriod.Min_3;
                NetworkDeviceTypesRow.DefaultCheckupPeriod = ECheckupPeriod.Medium;
                NetworkDeviceTypesRow.DefaultCheckMainPowerSupply = true;
                NetworkDeviceTypesRow.DefaultCheckStandbyPowerSupply = true;
                // Unlike the expanders, the router supports only Dynamic_128.
                NetworkDeviceTypesRow.SupportedRoutingMode = FSupportedRoutingMode.Dynamic_128;
                NetworkDeviceTypesRow.SmallIconName = "SGWE16.png";
                NetworkDeviceTypesRow.LargeIconName = "SGWE32.png";
                NetworkDeviceTypesRow.SmallBWIconName = "SGWE16_bw.png";
                NetworkDeviceTypesRow.LargeBWIconName = "SGWE32_bw.png";

                table.AddNetworkDeviceTypesRow(NetworkDeviceTypesRow);

                // Ends load mode, which turns notifications, index upkeep and constraint checking
                // back on for the whole batch at once.
                table.EndLoadData();
                // Commits the nine rows so the catalogue carries no pending additions.
                table.AcceptChanges();
            }
        }
    }
}
