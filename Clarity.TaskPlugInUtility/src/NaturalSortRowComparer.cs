/*
 * Orders DataRows by a list of columns in turn: double and int columns compare numerically, and
 * any other column uses Windows natural ordering. The first column that differs decides the
 * result.
 */
using System.Collections.Generic;
using System.Data;

namespace Clarity.TaskPlugInUtility
{
    /// Modification of https://stackoverflow.com/a/26292269
    public class NaturalSortRowComparer : IComparer<DataRow>
    {
        private IList<string> _sortColumns;
        private WindowsNaturalSortComparer _natural = new WindowsNaturalSortComparer();

        public NaturalSortRowComparer(IList<string> colNames) 
        {
            _sortColumns = colNames;
        }

        public int Compare(DataRow x, DataRow y)
        {
            foreach (var colName in this._sortColumns)
            {
                // Column types are read from x's table, so both rows are expected to share the
                // same schema.
                if (x.Table.Columns[colName].DataType == typeof(double))
                {
                    var lhs = (double)x[colName];
                    var rhs = (double)y[colName];
                    // Returns only -1, 0 or 1 for doubles; equal values fall through to the next
                    // column.
                    if (lhs - rhs < 0) return -1;
                    if (lhs - rhs > 0) return 1;
                    continue;
                }

                if (x.Table.Columns[colName].DataType == typeof(int))
                {
                    var lhs = (int)x[colName];
                    var rhs = (int)y[colName];
                    // For ints the raw difference is returned, so the sign gives the order; for
                    // example 3 vs 7 returns -4.
                    var compInt = lhs - rhs;
                    if (compInt == 0) continue;
                    else return compInt;
                }

                // Values of other types, such as strings, are compared by their ToString text.
                // Example: "Sheet 2" sorts before "Sheet 10".
                var result = _natural.Compare(x[colName], y[colName]);
                if (result != 0) return result;
             }
            return 0;
        }
    }
}
