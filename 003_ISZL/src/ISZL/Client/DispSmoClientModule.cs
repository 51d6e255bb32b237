/*
 * Registers two DISP_DIRECT processes, AddInfo and AddInterview, and offers them as menu commands
 * on DISP_DIRECT objects. Prepare handles both the same way: it adds a child record to the
 * matching collection and stamps the current time. It attaches the SMO when the local organization
 * is one, opens the record in a form under the prof_smo context, and saves it only when the form
 * returns it. The command names in DefineCommands match the process keys, which links a menu click
 * to its Prepare case.
 */
using System.Collections;
using System.Collections.Generic;
using VCLib.Client;
using VCLib.Common;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using ISZL.Entities;

namespace ISZL.Client
{
  class DispSmoClientModule: ClientModuleBase, ICommandsProvider
  {
    #region Fields
    public const string Context = "prof_smo";
    public static ComponentKey Key = new ComponentKey("ISZL", nameof(DispSmoClientModule));
    #endregion

    #region Methods
    public override void InitializeModule(CommandCollection commands, Hashtable features)
    {
      if (LocalConfiguration.Organization is SMO)
      {
      }
    }

    public static bool IsLoaded()
    {
      return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(Key);
    }

    #region Обработка процессов

    public override List<ProcessKey> GetProcessKeys()
    {
      List<ProcessKey> _result = base.GetProcessKeys();
      _result.Add(new ProcessKey("AddInfo", DISP_DIRECT.EntityFullNameStatic));
      _result.Add(new ProcessKey("AddInterview", DISP_DIRECT.EntityFullNameStatic));
      return _result;
    }

    public override void Prepare(Process process, ProcessOutput processOutput)
    {
      base.Prepare(process, processOutput);
      // Direct cast, so a process object that is not a BaseObject throws before any case is
      // reached.
      var _bo = (BaseObject) process.Object;
      switch (process.Name)
      {
        case "AddInfo":
          if (_bo is DISP_DIRECT)
          {
            process.SendOnServer = false;
            // The cast expects DispDirectInfos to yield DISP_DIRECT_INFO, and any other type
            // throws here.
            var _status = (DISP_DIRECT_INFO) ((DISP_DIRECT) _bo).DispDirectInfos.AddNewChild();
            _status.Date.Value = System.DateTime.Now;
            // For a non-SMO organization, Smo stays unset on the new record.
            if (LocalConfiguration.Organization is SMO)
              _status.Smo = (SMO) LocalConfiguration.Organization;
            // A null or other-typed form result skips the save, leaving the child created by
            // AddNewChild unsaved.
            _status = OpenFormProcess.Run(_status, true, Context, this, null) as DISP_DIRECT_INFO;
            if (_status != null)
              SaveProcess.Run(_status);
          }

          break;

        case "AddInterview":
          if (_bo is DISP_DIRECT)
          {
            process.SendOnServer = false;
            // Same steps as AddInfo, but the new record goes into DispDirectInterviews and is cast
            // to DISP_DIRECT_INTERVIEW.
            var _status = (DISP_DIRECT_INTERVIEW)((DISP_DIRECT)_bo).DispDirectInterviews.AddNewChild();
            _status.Date.Value = System.DateTime.Now;
            if (LocalConfiguration.Organization is SMO)
              _status.Smo = (SMO)LocalConfiguration.Organization;
            _status = OpenFormProcess.Run(_status, true, Context, this, null) as DISP_DIRECT_INTERVIEW;
            if (_status != null)
              SaveProcess.Run(_status);
          }
          break;
      }
    }

    #endregion

    #region Методы команд

    /// <summary>
    /// Добавление команд в коллекцию
    /// </summary>
    /// <param name="collection">Коллекция команд</param>
    /// <param name="bo">Объект, для которого вызывается контекстное меню</param>
    /// <param name="context">Контекст</param>
    public void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
    {
      // Objects of other types get no commands from this provider.
      if (bo is DISP_DIRECT)
      {
        // The second argument matches the AddInfo process key registered above, so choosing this
        // item leads to the AddInfo case in Prepare.
        collection.AddToMenu(ProcessCommand.CreateForObject("Добавить информирование", "AddInfo"));
        collection.AddToMenu(ProcessCommand.CreateForObject("Добавить опрос", "AddInterview"));
      }

    }

    #endregion
    #endregion

  }
}
