/*
 * Serializes and applies the status change of an appeal to the processed state under a write lock
 * keyed by the appeal's primary key string. Prepare routes the process to ChangeAppealStatus and
 * then saves the appeal. ChangeAppealStatus re-reads the stored status and rejects the change
 * unless the status is 2, 3, 4 or 5. It then sets PROCESSED and makes the current user
 * responsible. WaitLocker keeps one ReaderWriterLockSlim per key. The lock covers only the re-read
 * and the field changes; the Save in Prepare runs after it is released.
 */
using PriteTra.Common;
using System.Collections.Generic;
using System;

using ZENDEZO.Entities;
using VCLib.Common;
using ZENDEZO.Processes;
using VCLib.Exceptions;
using VCLib.Entities;
using PriteTra.Common.UI;
using PriteTra.Expression;

namespace ZENDEZO.Server
{
    public class ChangeAppealStatusProcessHandler : BaseHandler
    {
        /// <summary>
        /// Shared by all calls on this handler instance, so two changes to the same appeal wait on
        /// the same lock.
        /// </summary>
        private WaitLocker<string> objIdLocker = new WaitLocker<string>();
        private TimeSpan timeSpan = TimeSpan.FromSeconds(10);
        public static readonly ComponentKey Key = new ComponentKey("ZENDEZO", "ChangeAppealStatusProcessHandler");
        /// <summary>
        /// Adding the process name here lets the framework send ChangeAppealStatusProcess to
        /// Prepare.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            var keys = base.GetProcessKeys();
            keys.Add(new ProcessKey(nameof(ChangeAppealStatusProcess)));
            return keys;
        }
        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            var appealToCallCenter = (APPEAL_TO_CALL_CENTER)process.Object;
            var currentUser = (BASE_USERS)process.GetParameterValue("UserParameter");
            // Any other process name falls through, and nothing is saved.
            switch (process.Name)
            {
                case nameof(ChangeAppealStatusProcess):
                    this.ChangeAppealStatus(appealToCallCenter, processOutput, process);
                    appealToCallCenter.Save();
                    break;
            }
        }

        #region Обработчики 

        protected void ChangeAppealStatus(APPEAL_TO_CALL_CENTER atcc, ProcessOutput po, Process p)
        {
            // Waits up to timeSpan (10 seconds) for the per-appeal lock; TryEnterWriteLock returns
            // false on timeout.
            if (!this.objIdLocker.EnterWriteLock(atcc.PrimaryKeyAsString, this.timeSpan))
                po[p] = false;
            try
            {
                // Only the status is re-read, so the check below sees the stored value before this
                // change.
                atcc.FetchAttributes = new PathsCollection(APPEAL_TO_CALL_CENTER.sichStatus);
                atcc.Fetch(false);
                // A stored status of 2, 3, 4 or 5 passes, while any other value, such as 1 or 6,
                // throws the "taken by another user" message to the client.
                if (!atcc.Status.Value.Equals(2) && !atcc.Status.Value.Equals(3)
&& !atcc.Status.Value.Equals(4) && !atcc.Status.Value.Equals(5))
                    throw new ClientInformationException("Обращение принято в работу другим пользователем", "Ошибка", MessageBoxIcon.Error);
                atcc.Status.Value = (int)ZENDEZO.Entities.Enums.APPEAL_STATUS.PROCESSED;
                atcc.ResponsibleUser = (BASE_USERS)LocalConfiguration.CurrentUser;
            }
            finally
            {
                // Runs even after the exception above.
                this.objIdLocker.ExitWriteLock(atcc.PrimaryKeyAsString);
            }
        }
        #endregion
    }

    /// <summary>
    /// Hands out one ReaderWriterLockSlim per key, created the first time that key is entered.
    /// </summary>
    public class WaitLocker<T>
    {
        public bool EnterWriteLock(T entityID, TimeSpan ts)
        {
            System.Threading.ReaderWriterLockSlim rwls;
            // The monitor guards only the list lookup and insert, and the wait at the return
            // happens outside it, so a slow key does not block lookups for other keys.
            lock (this.EntityLock)
            {
                if (!this.EntityLock.TryGetValue(entityID, out rwls))
                {
                    rwls = new System.Threading.ReaderWriterLockSlim();
                    this.EntityLock.Add(entityID, rwls);
                }
            }
            return rwls.TryEnterWriteLock(ts);
        }

        public void ExitWriteLock(T entityID)
        {
            System.Threading.ReaderWriterLockSlim rwls;
            lock (this.EntityLock)
                rwls = this.EntityLock[entityID];
            // ReaderWriterLockSlim is thread-affine, so this must run on the thread that entered
            // the write lock.
            rwls.ExitWriteLock();
        }

        /// <summary>
        /// SortedList orders keys with Comparer&lt;T&gt;.Default, so T needs a default comparer.
        /// </summary>
        private SortedList<T, System.Threading.ReaderWriterLockSlim> EntityLock = new SortedList<T, System.Threading.ReaderWriterLockSlim>();
    }
}
