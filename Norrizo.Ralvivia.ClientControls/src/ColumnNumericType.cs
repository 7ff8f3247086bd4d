/*
 * Lists the numeric kinds a column can take: None, Int, Decimal or Double.
 */
using System;

namespace Norrizo.Ralvivia.ClientControls {
    public enum ColumnNumericType {
        None,
        Int,
        Decimal,
        Double
    }
}
