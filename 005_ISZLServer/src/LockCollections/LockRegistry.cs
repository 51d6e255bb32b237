/*
 * Keeps one ReaderWriterLockSlim per key in a private SortedList ordered by key.
 */
using System.Collections.Generic;
using System.Threading;

namespace LockCollections
{
    public class LockRegistry<TKey>
    {
        private SortedList<TKey, ReaderWriterLockSlim> locks;
    }
}
