using System.Collections.Generic;

/// <summary>
/// The read-only view of a JKDataList.
/// </summary>
public interface JKDataEnumerable<T> : IEnumerable<T>
{
}
