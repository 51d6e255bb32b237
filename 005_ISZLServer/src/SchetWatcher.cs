/*
 * Watches one queue's input folder with a fixed number of worker threads. Each thread repeatedly
 * claims the next file, runs it through ImportDataProcess, writes results and originals to the
 * output, FLK, fail or custom folders, and then deletes the source. Files are taken in the order
 * chosen by the queue's OrderingType. A shared lock covers the directory scan and the in-work
 * list, so two threads never claim the same name. Files that cannot be read are parked in BadFiles
 * with a countdown and skipped until it runs out. Workers loop only while the holder's state is
 * Work.
 */
using PriteTra.Common;
using VCLib.Common;
using ISZL.Entities;
using ISZL.Processes;
using ISZL.Server.ImportData.SaveFileJobs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace ISZL.Server
{
  internal class SchetWatcher
  {
    #region Поля
    private readonly FOLDER_QUEUE FolderQueue;

    /// <summary>
    /// Taken from the queue's integer setting: 0 to 5 map, in declaration order, to LastWriteAsc
    /// through NameDesc.
    /// </summary>
    private readonly FilesComparer.CompareType OrderingType;

    private Thread[] threads;

    private readonly string FailPath;

    /// <summary>
    /// Maps a file name to its remaining skip countdown. The holder reads it through
    /// GetQueueBadFiles.
    /// </summary>
    public Dictionary<string, int> BadFiles = new Dictionary<string, int>();

    #endregion

    private readonly object lock_obj = new object();

    /// <summary>
    /// Files claimed by some thread and not yet released; names in it are skipped by other threads'
    /// scans.
    /// </summary>
    private readonly List<LoadFile> filesInWork = new List<LoadFile>();


    /// <summary>
    /// Creates the input folder, the fail folder and, if one is configured, the output folder. The
    /// fail folder defaults to a "Fail" subfolder of the input. The threads are created here but
    /// not started.
    /// </summary>
    public SchetWatcher(FOLDER_QUEUE fq)
    {
      FolderQueue = fq;
      if (!Directory.Exists(fq.Input.Value))
      {
        Directory.CreateDirectory(fq.Input.Value);
      }

      if (fq.FailPath.IsNull)
      {
        FailPath = Path.Combine(fq.Input.Value, "Fail");
      }
      else
      {
        FailPath = fq.FailPath.Value;
      }

      if (!Directory.Exists(FailPath))
      {
        Directory.CreateDirectory(FailPath);
      }

      if (!string.IsNullOrEmpty(fq.Output.Value) && !Directory.Exists(fq.Output.Value))
      {
        Directory.CreateDirectory(fq.Output.Value);
      }

      OrderingType = (FilesComparer.CompareType)fq.OrderingType.Value;

      threads = new Thread[fq.ThreadCount.Value];
      for (int i = 0; i < fq.ThreadCount.Value; i++)
      {
        threads[i] = new Thread(ThreadMethod);
      }
    }


    /// <summary>
    /// The array is rebuilt if ThreadCount changed since construction. Any thread that already ran
    /// is replaced, because a Thread object can be started only once.
    /// </summary>
    public void Start()
    {
      if (threads.Length != FolderQueue.ThreadCount.Value)
      {
        threads = new Thread[FolderQueue.ThreadCount.Value];
        for (int i = 0; i < FolderQueue.ThreadCount.Value; i++)
        {
          threads[i] = new Thread(ThreadMethod);
        }
      }
      for (int i = 0; i < FolderQueue.ThreadCount.Value; i++)
      {
        if (threads[i].ThreadState != ThreadState.Unstarted)
        {
          threads[i] = new Thread(ThreadMethod);
        }
        threads[i].Start();
      }
    }


    public void Stop()
    {
      for (int i = 0; i < FolderQueue.ThreadCount.Value; i++)
      {
        threads[i].Abort();
      }
    }


    /// <summary>
    /// Under the lock, lists the top level of the input folder (so the Fail subfolder is not
    /// scanned), sorts it and claims the first eligible file. If nothing qualifies, it returns a
    /// LoadFile with null Content. If an exception escapes, it returns null and marks the file
    /// being examined as bad.
    /// </summary>
    private LoadFile GetNexFile()
    {
      string filename = string.Empty;
      try
      {
        var res = new LoadFile();

        lock (lock_obj)
        {
          System.IO.DirectoryInfo dirT = new System.IO.DirectoryInfo(FolderQueue.Input.Value);
          System.IO.FileInfo[] dirTemp = null;

          if (!string.IsNullOrEmpty(FolderQueue.FileFilter.Value))
          {
            dirTemp = dirT.GetFiles(FolderQueue.FileFilter.Value);
          }
          else
          {
            dirTemp = dirT.GetFiles();
          }

          Array.Sort(dirTemp, new FilesComparer(OrderingType));

          foreach (FileInfo tempF in dirTemp)
          {
            filename = tempF.Name;
            // Case-insensitive, so "A.xml" and "a.xml" count as the same claimed file.
            if (filesInWork.Any(x => string.Compare(x.Name, filename, true) == 0))
            {
              continue;
            }

            // Each scan that passes a bad file lowers its countdown by TimeOut, or by 1 when
            // TimeOut is null. With TimeOut 5, a new entry of 15 goes 10, 5, 0 over three scans
            // and is read on the fourth. Files after the one claimed are not decremented in that
            // scan.
            if (BadFiles.ContainsKey(filename) && BadFiles[filename] > 0)
            {
              BadFiles[filename] -= FolderQueue.TimeOut.IsNull ? 1 : FolderQueue.TimeOut.Value;
            }
            else
            {
              var content = GetFileContent(tempF);
              // GetFileContent has already put this file on the bad list, so the scan moves on to
              // the next one.
              if (content == null) continue;

              res.Name = filename;
              res.Content = content;
              res.FileInfo = tempF;
              filesInWork.Add(res);
              break;
            }
          }
        }
        return res;
      }
      catch (Exception e)
      {
        if (!string.IsNullOrEmpty(filename))
        {
          AddFileToBadList(filename, e.ToString());
        }
        else
        {
          TraceWrapper.WriteLine(e.ToString(), "ОШИБКА ЗАГРУЗКИ ЧЕРЕЗ ДИРЕКТОРИЮ", VCLib.Common.Logging.LogLevel.Error);
        }
        return null;
      }
    }

    /// <summary>
    /// Removes by reference. A null or already released file leaves the list unchanged.
    /// </summary>
    private void ReliseFile(LoadFile f)
    {
      lock (lock_obj)
      {
        if (filesInWork.Contains(f))
        {
          filesInWork.Remove(f);
        }
      }
    }

    /// <summary>
    /// Метод, который отправляет файлы из папки
    /// </summary>
    private void ThreadMethod()
    {
      // Each pass claims a file and processes it if it has content. On both the success and error
      // paths, the file's bad entry is then cleared and the source is deleted. The thread sleeps
      // TimeOut seconds (1 if null), then releases the claim in finally.
      SecurityManager.BypassSecurity = true;
      while (RobotFolderHolder.CurrentHolder.CI.State == PriteTra.ExecutionState.Work)
      {
        LoadFile lf = GetNexFile();
        try
        {
          if (lf?.Content != null)
          {
            string filename = lf.Name;
            byte[] content = lf.Content;

            SecurityManager.BypassSecurity = true;

            PROCESS_IMPORT_OBJECT processIO = (PROCESS_IMPORT_OBJECT)BaseObject.GetInstance("ISZL.PROCESS_IMPORT_OBJECT");
            try
            {

              processIO.LoadFrom.Value = (int)LoadFrom.Directory;


              processIO.LoadMode.Value = FolderQueue.ProcessNameCode.Value;
              processIO.Content.Value = content;
              processIO.Filename.Value = filename;
              processIO.IntegrationQueueKey.Value = FolderQueue.IntegrationQueueID.Value;

              QueueResult processResult = ImportDataProcess.Run(processIO);
              var saveJobs = (processResult as ImportData.QueueResult)?.SaveFileJobs;
              // When the import returns save jobs, each job's bytes go to the folder chosen by its
              // TargetDirectory. The original is then also written to Output on success, or to
              // FlkPath on failure.
              if (saveJobs != null && saveJobs.Count > 0)
              {
                foreach (SaveFileJob job in saveJobs)
                {
                  var uploadDir = "";

                  switch (job.TargetDirectory)
                  {
                    case TargetDirectory.FLK:
                      uploadDir = FolderQueue.FlkPath.Value;
                      break;
                    case TargetDirectory.LOG:
                      // LOG jobs go to the fail folder worked out in the constructor (the "Fail"
                      // subfolder when the queue has no FailPath).
                      uploadDir = FailPath;
                      break;
                    case TargetDirectory.OUT:
                      uploadDir = FolderQueue.Output.Value;
                      break;
                    case TargetDirectory.Custom:
                      uploadDir = job.CustomPath;
                      break;
                  }

                  File.WriteAllBytes(Path.Combine(uploadDir, job.Filename), job.GetContent());

                  if (processResult.Success)
                  {
                    // The result's own flag wins when it is true; otherwise the queue's
                    // IsUnloadOriginal decides, with null counting as false.
                    bool isNeedToUnload = processResult.IsUnloadOriginal == true ? true : ((!FolderQueue.IsUnloadOriginal.IsNull) && FolderQueue.IsUnloadOriginal.Value);
                    if (isNeedToUnload == true)
                    {
                      File.WriteAllBytes(Path.Combine(FolderQueue.Output.Value, filename), content);
                    }
                  }
                  else // Результат не успешный, гружу в FLK  
                  {
                    File.WriteAllBytes(Path.Combine(FolderQueue.FlkPath.Value, filename), content);

                  }
                }
              }
              else
              {
                // Without save jobs, each result file goes to FlkPath if it is an FLK file and to
                // Output otherwise. It lands in a PartOfPath subfolder only when CreateSubfolders
                // is set.
                string upload = FolderQueue.Output.Value;

                if (processResult != null)
                {
                  bool isNeedToUnload = processResult.IsUnloadOriginal == true ? true : (
                    (!FolderQueue.IsUnloadOriginal.IsNull) && FolderQueue.IsUnloadOriginal.Value);

                  if (processResult.Files.Count > 0)
                  {
                    foreach (var file in processResult.Files)
                    {
                      // An FLK file forces the original to be written as well, even when neither
                      // flag asked for it.
                      if (file.Value.IsFlk == true)
                      {
                        if (!string.IsNullOrEmpty(FolderQueue.FlkPath.Value))
                        {
                          upload = FolderQueue.FlkPath.Value;

                          if (!string.IsNullOrEmpty(processResult.PartOfPath))
                          {
                            if (!FolderQueue.CreateSubfolders.IsNull && FolderQueue.CreateSubfolders.Value)
                            {
                              upload = Path.Combine(FolderQueue.FlkPath.Value, processResult.PartOfPath);
                            }
                          }

                          if (!Directory.Exists(upload))
                          {
                            Directory.CreateDirectory(upload);
                          }

                          File.WriteAllBytes(Path.Combine(upload, file.Key), file.Value.File);
                        }
                        else
                        {
                          //record trace
                          TraceWrapper.WriteLine("Не указан путь для выгрузки ФЛК в очереди" + FolderQueue.Input.Value);
                          // Aborts every worker of this queue, the calling thread included.
                          Stop();
                        }

                        // при получении flk выгружам original.
                        isNeedToUnload = true;
                      }
                      else
                      {
                        upload = FolderQueue.Output.Value;

                        if (!FolderQueue.CreateSubfolders.IsNull && FolderQueue.CreateSubfolders.Value)
                        {
                          if (!string.IsNullOrEmpty(processResult.PartOfPath))
                          {
                            upload = Path.Combine(FolderQueue.Output.Value, processResult.PartOfPath);
                            if (!Directory.Exists(upload))
                            {
                              Directory.CreateDirectory(upload);
                            }
                          }
                        }

                        File.WriteAllBytes(Path.Combine(upload, file.Key), file.Value.File);
                      }
                    }
                  }

                  // The original lands in the folder used for the last result file, or in Output
                  // when there were none.
                  if (isNeedToUnload == true)
                  {
                    File.WriteAllBytes(Path.Combine(upload, filename), content);
                  }
                }
              }

            }
            catch (Exception e)
            {
              // The exception text goes to "<name>.log" and the original bytes to the fail folder.
              // If either write fails, both errors are only traced.
              try
              {
                File.WriteAllText(Path.Combine(FailPath, lf.Name + ".log"), e.ToString());
                File.WriteAllBytes(Path.Combine(FailPath, lf.Name), lf.Content);
              }
              catch (Exception ex)
              {
                TraceWrapper.WriteLine($"Ошибка обработки сообщения: {e}", "RobotFolderHolder");
                TraceWrapper.WriteLine($"Не удалось записать файл с ошибкой обработки: {ex}", "RobotFolderHolder");
              }
            }
            finally
            {
              SecurityManager.BypassSecurity = false;
            }
            lock (lock_obj)
            {
              BadFiles.Remove(lf.Name);
            }

            // Runs after either branch above, so the source is deleted once processing has been
            // attempted.
            lf.FileInfo.Delete();
          }
          Thread.Sleep(TimeSpan.FromSeconds(FolderQueue.TimeOut.IsNull ? 1 : FolderQueue.TimeOut.Value));
        }
        catch (Exception e)
        {
          TraceWrapper.WriteLine($"ЗАГРУЗКА ИЗ ПАПКИ, ПРОИЗОШЛА ОШИБКА!!! {e.ToString()}");
        }
        finally
        {
          // Runs even when the pass threw, so a failed file does not stay claimed and can be
          // picked up again by a later scan.
          ReliseFile(lf);
        }
      }
    }

    /// <summary>
    /// Opening the file for writing fails while another process holds it, and an empty file throws
    /// on purpose. Either case puts the name on the bad list and returns null instead of content.
    /// </summary>
    private byte[] GetFileContent(FileInfo fi)
    {
      byte[] content = null;
      try
      {
        using (FileStream inputStrem = fi.OpenWrite())
        {
          if (inputStrem.Length == 0)
          {
            throw new Exception("Файл 0 байт");
          }
        }

        content = File.ReadAllBytes(fi.FullName);
      }
      catch (Exception e)
      {
        string ff = Path.GetFileName(fi.FullName);
        AddFileToBadList(ff, e.ToString());
      }
      return content;
    }

    /// <summary>
    /// A first failure gives a countdown of 15 and is traced. A repeated failure resets the
    /// countdown to 30 without tracing again.
    /// </summary>
    private void AddFileToBadList(string name, string reason)
    {
      if (BadFiles.ContainsKey(name))
        BadFiles[name] = 30;
      else
      {
        BadFiles.Add(name, 15);
        TraceWrapper.WriteLine($"Список плохих файлов пополнился {name}, причина {reason}");
      }
    }

    private class FilesComparer : Comparer<FileInfo>
    {
      public enum CompareType
      {
        LastWriteAsc,
        LastWriteDesc,
        CreationDateAsc,
        CreationDateDesc,
        NameAsc,
        NameDesc
      }

      private readonly CompareType currentType;

      public FilesComparer(CompareType type)
      {
        currentType = type;
      }

      public override int Compare(FileInfo x, FileInfo y)
      {
        switch (currentType)
        {
          case CompareType.LastWriteAsc:
            return LastWriteMethod(x, y, false);
          case CompareType.LastWriteDesc:
            return LastWriteMethod(x, y, true);
          case CompareType.CreationDateAsc:
            return CreationTimeMethod(x, y, false);
          case CompareType.CreationDateDesc:
            return CreationTimeMethod(x, y, true);
          case CompareType.NameAsc:
            return FilenameMethod(x, y, false);
          case CompareType.NameDesc:
            return FilenameMethod(x, y, true);
          // An unknown type makes every pair compare equal, leaving the order to Array.Sort.
          default:
            return 0;
        }
      }

      private static int LastWriteMethod(FileInfo x, FileInfo y, bool isDesc)
      {
        if (x.LastWriteTime > y.LastWriteTime)
        {
          return isDesc ? -1 : 1;
        }
        if (x.LastWriteTime < y.LastWriteTime)
        {
          return isDesc ? 1 : -1;
        }

        return 0;
      }

      private static int CreationTimeMethod(FileInfo x, FileInfo y, bool isDesc)
      {
        if (x.CreationTime > y.CreationTime)
        {
          return isDesc ? -1 : 1;
        }
        if (x.CreationTime < y.CreationTime)
        {
          return isDesc ? 1 : -1;
        }

        return 0;
      }

      /// <summary>
      /// Uses string.CompareTo, which is culture-sensitive and negated for descending order.
      /// </summary>
      private static int FilenameMethod(FileInfo x, FileInfo y, bool isDesc)
      {
        if (isDesc)
          return -x.Name.CompareTo(y.Name);

        return x.Name.CompareTo(y.Name);
      }
    }
  }


  /// <summary>
  /// Carries a claimed file between GetNexFile, ThreadMethod and ReliseFile. The FileInfo is kept
  /// so the source can be deleted after processing.
  /// </summary>
  public class LoadFile
  {
    public string Name { get; set; }
    public byte[] Content { get; set; }
    public FileInfo FileInfo { get; set; }
  }


}
