/*
 * Registers a client-side AddStatus process for DISP_DIRECT objects and handles it in Prepare. The
 * handler adds a status child, stamps it with the current time, opens it in a form under the
 * "prof" context, and saves it only if the form returns it. InitializeModule sets the static
 * CanAddDispDirect flag from the features table, but only for users whose organization is an MO.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using ISZL.Entities;

namespace ISZL.Client
{
  class DispDoctorClientModule: ClientModuleBase
  {
    #region Fields
    public const string Context = "prof";
    public static ComponentKey Key = new ComponentKey("ISZL", nameof(DispDoctorClientModule));
    #endregion

    #region Properties
    /// <summary>
    /// Static, so it is shared without an instance. It becomes true only when the features table
    /// holds a non-null CanAddDispDirect entry for an MO user.
    /// </summary>
    public static bool CanAddDispDirect;
    #endregion

    #region Methods
    public override void InitializeModule(CommandCollection commands, Hashtable features)
    {
      // For any other organization the flag is not touched, so it keeps its default false unless
      // it was set earlier.
      if (LocalConfiguration.CurrentUser.Organization is MO)
        CanAddDispDirect = features["CanAddDispDirect"] != null;
    }

    public static bool IsLoaded()
    {
      return PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(Key);
    }

    #region Обработка процессов

    public override List<ProcessKey> GetProcessKeys()
    {
      // Starting from the base list keeps the base process keys registered; both added keys are
      // bound to the DISP_DIRECT entity name.
      List<ProcessKey> _result = base.GetProcessKeys();
      _result.Add(new ProcessKey("SendToSecondStage", DISP_DIRECT.EntityFullNameStatic));
      _result.Add(new ProcessKey("AddStatus", DISP_DIRECT.EntityFullNameStatic));
      return _result;
    }

    public override void Prepare(Process process, ProcessOutput processOutput)
    {
      base.Prepare(process, processOutput);
      // Direct cast, so a process object that is not a BaseObject throws here before any case is
      // checked.
      var _bo = (BaseObject) process.Object;
      switch (process.Name)
      {
        case "AddStatus":
          if (_bo is DISP_DIRECT)
          {
            process.SendOnServer = false;
            // AddNewChild creates the status inside the direction's DispDirectStatus collection,
            // and the cast expects that collection to yield a DISP_DIRECT_STATUS.
            var _status = (DISP_DIRECT_STATUS) ((DISP_DIRECT) _bo).DispDirectStatus.AddNewChild();
            _status.Date.Value = System.DateTime.Now;
            // The as-cast gives null when the form returns nothing or another type, and that skips
            // the save.
            _status = OpenFormProcess.Run(_status, true, Context, this, null) as DISP_DIRECT_STATUS;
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
      

    }

    #endregion
    #endregion

  }
}
