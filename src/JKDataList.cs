/*
 * A List that also serves as its own read-only JKDataEnumerable view.
 */
using System.Collections.Generic;

public class JKDataList<T> : List<T>, JKDataEnumerable<T>
{
}
