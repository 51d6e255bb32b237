// Stand-in for the platform (not in the repository): the base schema's standard commands of an object.
using PriteTra;
using PriteTra.Common;
using PriteTra.Processes;
using VCLib.Processes.UI;

namespace VCLib.Entities
{
    public partial class VCLibDataObject
    {
        /// <summary>
        /// Adds the standard commands of the object in the context: open its form (the default command), create a
        /// new object of its entity, delete it. Named OpenFormCommandName, NewObjectCommandName and
        /// DeleteObjectCommandName, so a module may remove any of them by name.
        /// </summary>
        public static void CreateStandardCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            if (collection == null || bo == null)
                return;
            collection.AddToAll(ProcessCommand.CreateForObjectDefault(OpenFormCommandName, OpenFormProcess.Create(bo, false, context)));
            collection.AddToAll(ProcessCommand.CreateForEntity(NewObjectCommandName,
                OpenFormProcess.Create(GetInstance(bo.Description.Name, true), true, context)));
            collection.AddToAll(ProcessCommand.CreateForObject(DeleteObjectCommandName, DeleteProcess.Create(bo)));
        }
    }
}
