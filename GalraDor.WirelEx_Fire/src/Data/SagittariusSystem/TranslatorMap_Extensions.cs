/*
 * Resets the translator map table to empty: under the table's row lock, it clears all rows inside
 * load mode and then accepts changes.
 */
using GalraDor.WirelEx_Fire.Utilities;

namespace GalraDor.WirelEx_Fire.Data.SagittariusSystem
{
    public static class TranslatorMap_Extensions
    {
        public static void Initialize(
            this System.SystemDataSet.TranslatorMapDataTable table,
            ENetworkDeviceType translatorType,
            ERoutingMode routingMode)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();
                // Rows.Clear removes every row outright, so after AcceptChanges the table is empty
                // with nothing pending.
                table.Rows.Clear();

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }
    }
}
