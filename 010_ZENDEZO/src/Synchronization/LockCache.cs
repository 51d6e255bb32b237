namespace Synchronization;

using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Read/Write lock dictionary.
/// </summary>
public class LockCache<TKey> 
{

    /// <summary>
    /// Dictionary of locks to sync objects.
    /// </summary>
    private SortedList<TKey, ReaderWriterLockSlim> locks;
}
