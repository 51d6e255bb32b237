/*
 * Supplies administrative client behaviour. It claims open-form requests for users and workers and
 * shows them in dedicated forms with the ForceModal flag. It also offers an "Экспорт" menu command
 * on MKB named ranges, whose process gathers the selected ranges and writes their names and bounds
 * to an XML file the user chooses. DefineCommands adds the menu entry, GetProcessKeys binds its
 * process name to the entity, and Prepare carries out the export on the client.
 */
using PriteTra;
using PriteTra.Client;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Expression;
using PriteTra.Processes;
using PriteTra.Processes.UI;
using PriteTra.UI;
using PriteTra.UI.Common;
using ISZL.Client.Forms;
using ISZL.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using VCLib.Client;
using VCLib.Common;
using VCLib.Exceptions;
using VCLib.Extensions.BaseObject;
using Path = PriteTra.Expression.Path;

namespace ISZL.Client;

internal class SupervisorClientModule : ClientModuleBase,  ICommandsProvider
{

    #region Свойства

    public static ComponentKey Key = new ComponentKey( "ISZL",  "SupervisorClientModule" );

    public const string UniteObjectsProcessName = "UniteObjectsProcess";

    public const string UniteObjectsCtx = "UniteObjects";

    /// <summary>
    /// Links the menu command created in DefineCommands to the export branch of Prepare; both
    /// places must use this same string.
    /// </summary>
    public const string MKB_NAMED_RANGE_EXPORT = "MKB_NAMED_RANGE_EXPORT";

    internal static bool IsLoaded => ClientModulesProcessor.IsModuleLoaded( Key );
    
    #endregion

    #region Методы

    /// <inheritdoc />
    public override void InitializeModule( CommandCollection commands,  Hashtable features )
    {
    }

    /// <inheritdoc />
    public override List<ProcessKey> GetProcessKeys()
    {
        List<ProcessKey> result = base.GetProcessKeys();

        result.Add( new ProcessKey( Process.COMMAND_OPEN_FORM,  USERS.EntityName ) );
        result.Add( new ProcessKey( Process.COMMAND_OPEN_FORM,  WORKER.EntityName ) );
        result.Add( new ProcessKey( MKB_NAMED_RANGE_EXPORT,  MKB_NAMED_RANGE.EntityName ) );
        result.Add( new ProcessKey( UniteObjectsProcessName, (string) null ) );

        return result;
    }

    /// <inheritdoc />
    public override void Prepare( Process process,  ProcessOutput processOutput )
    {
        base.Prepare( process,  processOutput );

        switch ( process.Name )
        {
            case Process.COMMAND_OPEN_FORM:
            {
                string context = process.GetParameter( FormParameters.CONTEXT ) as string;
                // The direct cast needs the process object to be a BaseObject, and Description is
                // read without a null check, so an object must be present.
                BaseObject bo = (BaseObject) process.Object;

                IForm formToOpen = null;

                switch ( bo.Description.Name )
                {
                    case USERS.EntityName:
                        formToOpen = new UserForm();
                        break;

                    case WORKER.EntityName:
                        formToOpen = new WorkerForm();
                        break;
                }

                if ( formToOpen != null )
                {
                    formToOpen.Data = bo;
                    formToOpen.SchemaComponent = this;

                    process.Add( new Process( Process.COMMAND_OPEN_FORM,  formToOpen ) );
                }

                process.SendOnServer = false;

                // Set for every open-form request handled here, even when the entity matched
                // neither case.
                process.SetParameterValue( "ForceModal",  true );

                break;
            }

            case MKB_NAMED_RANGE_EXPORT:
            {
                process.SendOnServer = false;

                // The flag stored on the head process under this process name lets only the first
                // call within that head process run the export; any later call with the same head
                // returns immediately.
                Process headProcess = process.GetHeadProcess();

                if ( headProcess.GetDataValue( process.Name ) != null )
                    return;

                headProcess.SetDataValue( process.Name,  true );

                List<Guid> ids = new List<Guid>();

                // Collects the objects of the whole group from this process, so one run covers
                // every selected range; each primary key must be a Guid or the cast throws.
                foreach ( BaseObject bo in GroupProcess.ExtractProcessObjects<BaseObject>( process ) )
                {
                    ids.Add( (Guid) bo.PrimaryKey );
                }

                if ( ids.Count == 0 )
                    return;

                string filename;

                {
                    using ( SaveFileDialog dlg = new SaveFileDialog() )
                    {
                        dlg.Title = "Выберите путь для сохранения";
                        dlg.FileName = "MkbNamedRange.xml";
                        dlg.ValidateNames = false;
                        dlg.DefaultExt = ".xml";
                        dlg.Filter = $"{dlg.DefaultExt} файл (*.{dlg.DefaultExt})|*.{dlg.DefaultExt}|Все файлы (*.*)|*.*";

                        // Cancelling the dialog ends the export with no file written and no
                        // message.
                        if ( dlg.ShowDialog() != DialogResult.OK )
                            return;

                        filename = dlg.FileName;
                    }
                }

                LexemList queryIds = new LexemList();

                foreach ( Guid id in ids )
                {
                    queryIds.Add( new ConstOperand( id ) );
                }

                // One In criterion over all collected IDs reads back only the name and the MKB
                // bounds of each range.
                Query query = new Query { EntityName = MKB_NAMED_RANGE.EntityName,  ReturnAttributes = { MKB_NAMED_RANGE.siaName,  MKB_NAMED_RANGE.siaMkbFrom,  MKB_NAMED_RANGE.siaMkbTo },  Condition = new Criteria { new Criterion( new Path( MKB_NAMED_RANGE.siaMkbNamedRangeID ),  queryIds,  CriterionOperator.In ) } };

                QueryResult ns = query.Run();

                if ( ns.Count == 0 )
                    throw new ClientInformationException( "Не найдены записи для выгрузки",  "Выгрузка настроек диапазонов МКБ" );

                // The XML is built in memory and written to the file only after the writer is
                // disposed, so an exception while writing leaves no file behind.
                using ( MemoryStream eachMs = new MemoryStream() )
                {
                    XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();

                    xsn.Add( "",  "" );

                    using ( XmlWriter writer = XmlWriter.Create( eachMs,  new XmlWriterSettings { Encoding = System.Text.Encoding.UTF8,  Indent = true } ) )
                    {
                        // The output is UTF-8 and indented: root, then MkbNamedRanges, then one
                        // MkbNamedRange per row holding Name, MkbFrom and MkbTo elements.
                        writer.WriteStartElement( "root" );

                        writer.WriteStartElement( "MkbNamedRanges" );

                        foreach ( BaseObject n in ns )
                        {
                            writer.WriteStartElement( "MkbNamedRange" );

                            {
                                MKB_NAMED_RANGE mkbNamedRange = (MKB_NAMED_RANGE) n;

                                writer.WriteElementString( "Name",  mkbNamedRange.Name.Value );

                                writer.WriteElementString( "MkbFrom",  mkbNamedRange.MkbFrom.Value );

                                writer.WriteElementString( "MkbTo",  mkbNamedRange.MkbTo.Value );
                            }

                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();

                        writer.WriteEndElement();
                    }

                    File.WriteAllBytes( filename,  eachMs.ToArray() );
                }

                break;
            }
        }
    }
    
    #region Второй метод

    public void DefineCommands(PriteTra.Common.CommandCollection collection, PriteTra.Common.BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
    {
        // Only MKB_NAMED_RANGE objects get the export command; its process name matches the key
        // registered in GetProcessKeys, so Prepare handles it.
        if ( bo.Description.Name == MKB_NAMED_RANGE.EntityName )
        {
            collection.AddToMenu( ProcessCommand.CreateForObject( "Экспорт",  MKB_NAMED_RANGE_EXPORT ) );
        }
    }

    #endregion

    #endregion

}
