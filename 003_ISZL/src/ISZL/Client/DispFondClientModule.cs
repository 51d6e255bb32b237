/*
 * Adds a list command for the V016_DISPT classifier to the reference-book commands. When the
 * DispDirectFactCloseFeature feature is present, it also adds an admin menu command that starts
 * DispFactLink. Prepare handles each of its three process keys by running a matching named inner
 * process with a progress indicator and showing the count string that process returns. The two
 * list processes ask for Yes/No confirmation first. DefineCommands gives DISP_DIRECT objects a
 * delete command unless a ProcessCommand with the delete name is already in the collection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Processes.UI;
using ISZL.Entities;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons; // not the platform's PriteTra.Common.UI ones

namespace ISZL.Client
{
  class DispFondClientModule: ClientModuleBase, ICommandsProvider
  {
    #region Fields
    public const string Context = "prof";
    public static ComponentKey Key = new ComponentKey("ISZL", nameof(DispFondClientModule));
    #endregion

    #region Properties
    /// <summary>
    /// Set to true in InitializeModule when the feature entry is non-null; nothing here sets it
    /// back to false.
    /// </summary>
    public static bool dispDirectFactCloseFeature = false;
    #endregion

    #region Methods
    public override void InitializeModule(CommandCollection commands, Hashtable features)
    {
      if (features["DispDirectFactCloseFeature"] != null)
      {
        dispDirectFactCloseFeature = true;
      }

      var _commands = commands.GetCollection("Справочники");

      var _parameters = new StandardListFormParameters();
      _parameters.Caption = "Классификатор типов ПМ";
      _parameters.Entity = "ISZL.V016_DISPT";
      _parameters.Context = Context;

      // The open-list command is wrapped as a root command so the classifier list can be launched
      // from this collection.
      _commands.Add(RootCommand.CreateForAction(ProcessCommand.CreateOpenListCommand(_parameters)));

      var _adminCommands = commands.GetCollectionForMenu("Модуль Администратора/Сервис/Профмероприятие");

      // Reads the flag set at the top of this method, so the admin entry appears only once the
      // feature has been seen.
      if (dispDirectFactCloseFeature)
      {
        _adminCommands.AddToMenu(new ProcessCommand("Закрыть случаи ПМ", "DispFactLink"));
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
      _result.Add(new ProcessKey("DispListCreate"));
      _result.Add(new ProcessKey("DispListUpdate"));
      _result.Add(new ProcessKey("DispFactLink"));
      return _result;
    }

    public override void Prepare(Process process, ProcessOutput processOutput)
    {
      base.Prepare(process, processOutput);
      switch (process.Name)
      {
        case "DispListCreate":
          // If the user declines, the inner process is skipped, but SendOnServer is still cleared
          // below, in either branch.
          if (System.Windows.Forms.MessageBox.Show("Вы уверены, что хотите сформировать списки ПМ? Все существующие записи за ТЕКУЩИЙ год будут удалены и сфорированы заново", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
          {
            var _processInner = new Process("DispListCreateProcess");
            _processInner.SetIndicationMode(true, true, true, 1000, "Формирование списков ПМ...");
            // The Run result is indexed by the inner process itself and cast to string, so a
            // non-string result throws here. A null or empty count shows no message.
            var _cntStr = (string) _processInner.Run()[_processInner];
            if (!string.IsNullOrEmpty(_cntStr))
              System.Windows.Forms.MessageBox.Show($"Готово. Добавлено {_cntStr} записей");
          }
          process.SendOnServer = false;
          break;

        // Same flow as DispListCreate, with its own prompt and inner process name; the completion
        // message also reports added records.
        case "DispListUpdate":
          if (System.Windows.Forms.MessageBox.Show("Вы уверены, что хотите обновить списки ПМ?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
          {
            var _processInner = new Process("DispListUpdateProcess");
            _processInner.SetIndicationMode(true, true, true, 1000, "Формирование списков ПМ...");
            var _cntStr = (string)_processInner.Run()[_processInner];
            if (!string.IsNullOrEmpty(_cntStr))
              System.Windows.Forms.MessageBox.Show($"Готово. Добавлено {_cntStr} записей");
          }
          process.SendOnServer = false;
          break;

        // Unlike the two list cases, this runs with no confirmation prompt and reports the number
        // of closed cases.
        case "DispFactLink":
          var _processv = new Process("DispFactLinkProcess");
          _processv.SetIndicationMode(true, true, true, 1000, "Закрытие случаев ПМ...");
          var _cntStr1 = (string)_processv.Run()[_processv];
          if (!string.IsNullOrEmpty(_cntStr1))
            System.Windows.Forms.MessageBox.Show($"Готово. Закрыто {_cntStr1} случаев");
          process.SendOnServer = false;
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
      // Only DISP_DIRECT objects get a command; for anything else the collection is left
      // unchanged.
      DISP_DIRECT _do = bo as DISP_DIRECT;
      if (_do == null)
        return;
      // The is-test fails both when no command has that name and when one exists but is not a
      // ProcessCommand. In both cases the delete command is added, and a second ProcessCommand
      // under the same name is never added.
      if (!(collection.FindByName(BaseObject.DeleteObjectCommandName) is ProcessCommand))
      {
        collection.AddToAll(ProcessCommand.CreateForObject(BaseObject.DeleteObjectCommandName, "COMMAND_DELETE", ProcessCommandPurpose.Operation), "VCLib.Client", "VCLib.Client.DbControls.Icons.Remove.ico");
      }
    }

    #endregion
    #endregion

  }
}
