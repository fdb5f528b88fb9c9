// Stand-in, compiled into 004 off Windows only: Mono's System.Data.DataSetExtensions throws
// PlatformNotSupportedException from AsDataView(). Declared in the namespace of 004's data layer,
// these overloads are found before System.Data's. The view of a query is a view of a copy of the
// selected rows (the callers copy it with ToTable() in any case).
using System.Data;
using System.Linq;
using System.Reflection;

namespace GalraDor.WirelEx_Fire.Data
{
    public static class LinqDataViewExtensions
    {
        public static DataView AsDataView(this DataTable table)
        {
            return new DataView(table);
        }

        public static DataView AsDataView<T>(this EnumerableRowCollection<T> source) where T : DataRow
        {
            FieldInfo tableField = null;
            for (global::System.Type type = source.GetType(); type != null && tableField == null; type = type.BaseType)
            {
                tableField = type.GetField("_table", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            T[] rows = source.ToArray();
            DataTable table = tableField != null ? (DataTable)tableField.GetValue(source) : rows.Length > 0 ? rows[0].Table : new DataTable();
            DataTable copy = table.Clone();
            foreach (T row in rows)
            {
                copy.ImportRow(row);
            }
            return new DataView(copy);
        }
    }
}
