/*
 * Runs one SchetWatcher per integration queue and keeps them in the inherited map, keyed by the
 * queue's IntegrationQueueID. Prepare receives the three process names registered in
 * GetProcessKeys and turns them into start, stop and bad-file queries on that map. Changes to the
 * map happen under the holder's writer lock. OnStart and OnStop start and stop every registered
 * watcher. The constructor publishes the instance through CurrentHolder, and the watcher threads
 * read its state to decide whether to keep running.
 */
using ISZL.Entities;
using PriteTra.Common;
using System;
using System.Collections.Generic;

using VCLib.Common;

namespace ISZL.Server
{
  /// <summary>
  /// Холдер взаимодействия с интеграционной шиной ROBOT
  /// </summary>
  public sealed class RobotFolderHolder : CachedDataHolder<Guid, object>
  {
    public readonly static ComponentKey Key=
      new ComponentKey("ISZL", "RobotFolderHolder");

    #region Singleton реализация
    /// <summary>
    /// Each constructor call overwrites this, so the most recently built holder is the one whose
    /// CI.State every watcher thread polls.
    /// </summary>
    public static RobotFolderHolder CurrentHolder;
    #endregion

    #region Конструктор
    public RobotFolderHolder() : base()
    {
      Description = "Холдер взаимодействия с интеграционной шиной ROBOT";
      CurrentHolder = this;

      // Values are stored as object but are always SchetWatcher instances, which is why every
      // reader casts them back.
      innerHashtable = new Dictionary<Guid, object>();
    }
    #endregion



    /// <summary>
    /// A watcher already registered under the same queue ID is stopped and removed before the new
    /// one is built, so an ID never maps to two running watchers. Any failure, including one from
    /// the SchetWatcher constructor's folder creation, sets the queue's State to 0, saves it and is
    /// only traced, never rethrown.
    /// </summary>
    public void StartQueue(FOLDER_QUEUE folderQueue)
    {
      AcquireWriterLock();
      try
      {
        try
        {
          object toTake;
          if (innerHashtable.TryGetValue(folderQueue.IntegrationQueueID.Value, out toTake))
          {
            // The old watcher is stopped and then dropped from the map.
            ((SchetWatcher)toTake).Stop();
            innerHashtable.Remove(folderQueue.IntegrationQueueID.Value);
          }
            _AddQueue(folderQueue).Start();
        }
        catch (Exception ex)
        {
          folderQueue.State.Value = 0;
          folderQueue.Save();
          TraceWrapper.WriteLine(ex.ToString());
        }
      }
      finally
      {
        ReleaseWriterLock();
      }    
    }


    public void StopQueue(Guid key)
    {
      AcquireWriterLock();
      try
      {
        object toTake;
        if (innerHashtable.TryGetValue(key, out toTake))
        {
          ((SchetWatcher)toTake).Stop();
        }
      }
      finally
      {
        ReleaseWriterLock();
      }
   
    }
   
    /// <summary>
    /// Returns the watcher's own live dictionary rather than a snapshot, or null when no watcher
    /// exists for the key.
    /// </summary>
    public Dictionary<string, int> GetQueueBadFiles(Guid key)
    {
      object toTake;
      if (innerHashtable.TryGetValue(key, out toTake))
      {
        SchetWatcher watcher = (SchetWatcher)toTake;
        return watcher.BadFiles;
      }
      else return null;
    }

    #region ICachedDataHolder
    protected override void OnStart(Dictionary<string, object> data)
    {
      base.OnStart(data);

      foreach (var x in innerHashtable.Values)
      {
        ((SchetWatcher)x).Start();
      }
    }

    protected override void OnStop()
    {
      base.OnStop();

      foreach (var x in innerHashtable.Values)
      {
        ((SchetWatcher)x).Stop();
      }
    }


    /// <summary>
    /// Replaces the map with an empty one; watchers are not stopped here.
    /// </summary>
    protected override void OnUnload()
    {
      base.OnUnload();

      innerHashtable = new Dictionary<Guid, object>();
    }

    public override List<ProcessKey> GetProcessKeys()
    {
      List<ProcessKey> keys = base.GetProcessKeys();
      keys.Add(new ProcessKey("IQPFolderStart", "ISZL.INTEGRATION_QUEUE"));
      keys.Add(new ProcessKey("IQPFolderStop", "ISZL.INTEGRATION_QUEUE"));
      keys.Add(new ProcessKey("IQPFolderInfo", "ISZL.INTEGRATION_QUEUE"));
      return keys;
    }

    private SchetWatcher _AddQueue(FOLDER_QUEUE folderQueue)
    {
      var holderQueue = new SchetWatcher(folderQueue);
      innerHashtable.Add(folderQueue.IntegrationQueueID.Value, holderQueue);
      return holderQueue;
    }

    #endregion

    /// <summary>
    /// Any process name not matched below still reaches the success flag. Only exceptions that
    /// escape the called methods set the flag to false and store their message under "error".
    /// </summary>
    public override void Prepare(Process process, ProcessOutput processOutput)
    {
      try
      {
        switch (process.Name)
        {
          case "IQPFolderStart":
            StartQueue((FOLDER_QUEUE)process.Object);
            break;
          case "IQPFolderStop":
            StopQueue(((INTEGRATION_QUEUE)process.Object).IntegrationQueueID.Value);
            break;
          case "IQPFolderInfo":
            processOutput["BadFiles"] = GetQueueBadFiles(((INTEGRATION_QUEUE)process.Object).IntegrationQueueID.Value);
            break;
        }
        processOutput[process] = true;
      }
      catch (Exception ex)
      {
        processOutput[process] = false;
        processOutput["error"] = ex.Message;
      }
    }
  }
}
