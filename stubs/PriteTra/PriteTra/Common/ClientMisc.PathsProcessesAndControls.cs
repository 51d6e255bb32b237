// Stand-in for the platform (not in the repository): small members of the client platform that the ISZL
// client calls: sorting lists and query results by lexems, cacheable queries, the standard commands of an
// object, the objects of a process group, checked commands, date box input formats, a list's context, the
// common process parameter keys, process results, opening a file on the client, the control properties a form
// locks, closing a form by a process, the server's version and lexem copies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Expression;
using VCLib.Common;

namespace PriteTra.Common.Collections
{
    public partial class ChildList
    {

        /// <summary>Orders the children by the lexems' values, ascending.</summary>
        public void Sort(LexemList lexems) => Sort(new PathsList(lexems.Select(Path.From).ToArray()), null);
    }
}

namespace PriteTra.Common
{
    public partial class Query
    {
        /// <summary>A query whose entity and condition are set afterwards.</summary>
        public Query() : this((string)null)
        {
        }

    }

    public partial class ProcessCommand
    {
        /// <summary>The command is shown checked.</summary>
        public bool IsChecked { get; set; }
    }

    public partial class CommandCollection
    {
    }

    public abstract partial class BaseObject
    {
        /// <summary>Marks the object as new (it is inserted when saved).</summary>
        public void SetIsNewFlag()
        {
            IsNew = true;
        }
    }
}

namespace PriteTra.Processes
{
    public partial class GroupProcess
    {
        /// <summary>The objects of the type the process (or the processes of a group) carries.</summary>
        public static List<T> ExtractProcessObjects<T>(Process process) => process.ExtractProcessObjects<T>();
    }
}

namespace VCLib.Entities
{
    public partial class VCLibDataObject
    {
    }
}

namespace PriteTra.UI
{
    public partial class VCLibDateBox
    {
        /// <summary>What a typed value is read as.</summary>
        public enum InputFormat { Date, DateTime, Time }

        public InputFormat InputDateFormat { get; set; }
    }

    public partial class DbcListView
    {
        /// <summary>The context the list's objects are opened (and their commands asked) in.</summary>
        public string ListContext { get; set; }
    }

    public partial class DbcTextBox : PriteTra.UI.Common.IDataControlProperties { }
    public partial class DbcDateBox2 : PriteTra.UI.Common.IDataControlProperties { }
    public partial class DbcComboBoxTbl : PriteTra.UI.Common.IDataControlProperties { }
    public partial class DbcListView : PriteTra.UI.Common.IDataControlProperties { }
}

namespace VCLib.Common
{
    /// <summary>The names of the common process parameters.</summary>
    public static class CommonProcessParameterKey
    {
        /// <summary>The form opens as a dialog.</summary>
        public const string ForceModal = "ForceModal";
        public const string Context = "Context";
    }

    /// <summary>What the handlers of a process produced (a ProcessOutput, by process).</summary>
    public class ProcessResults
    {
        private readonly ProcessOutput output;

        public ProcessResults(ProcessOutput output)
        {
            this.output = output ?? new ProcessOutput();
        }

        public object this[object key] => output[key];

        public static implicit operator ProcessResults(ProcessOutput output) => new ProcessResults(output);
    }
}

namespace PriteTra.Client
{
    /// <summary>Opens a file on the client: it is written to the user's temporary folder and opened (or printed); where
    /// no program opens it, the user is told its path.</summary>
    public static class ClientFile
    {
        public static void OpenFileSimple(string fileName, byte[] content, object fileId, bool readOnly)
            => OpenFileSimple(fileName, content, fileId, readOnly, false, null);

        public static void OpenFileSimple(string fileName, byte[] content, object fileId, bool readOnly, bool print, string printerName)
        {
            var path = System.IO.Path.Combine(VCLib.Client.Utils.UserTempDirectory, System.IO.Path.GetFileName(fileName ?? "file"));
            System.IO.File.WriteAllBytes(path, content ?? new byte[0]);
            if (readOnly)
                System.IO.File.SetAttributes(path, System.IO.FileAttributes.ReadOnly);
            var start = new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true };
            if (print)
                start.Verb = "print";
            try
            {
                System.Diagnostics.Process.Start(start);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No program opens the file here (Mono opens no documents): the user is told where it is.
                System.Windows.Forms.MessageBox.Show(path, "Документ сохранён");
            }
        }
    }
}

namespace PriteTra.Processes.UI
{
    /// <summary>Closes a form (the window of a user form control).</summary>
    public static class CloseFormProcess
    {
        public static void Run(Control form)
        {
            var window = form as Form ?? form?.FindForm();
            window?.Close();
        }
    }
}

namespace VCLib.Processes
{
    /// <summary>The application server's version (the server runs in the client's process here: the entry program's version).</summary>
    public static class GetServerVersionProcess
    {
        public static string Run()
        {
            var assembly = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(GetServerVersionProcess).Assembly;
            return assembly.GetName().Version.ToString();
        }
    }
}

namespace PriteTra.Expression
{
    public static class LexemCopyExtensions
    {
        /// <summary>A copy of the lexem (lexems are not changed once built: the same lexem).</summary>
        public static ILexem Clone(this ILexem lexem) => lexem;
    }
}

namespace PriteTra.Expression
{
    public partial class PathsCollection
    {
        /// <summary>Adds the path through the steps.</summary>
        public void Add(ILexem first, ILexem second, params ILexem[] more) => Add(new Path(new[] { first, second }.Concat(more).ToArray()));
    }
}

namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {
        /// <summary>The value at the path through the steps.</summary>
        public object GetAttribute(ILexem first, ILexem second, params ILexem[] more) => GetAttribute(new Path(new[] { first, second }.Concat(more).ToArray()));

        /// <summary>Another instance of the same stored object with the paths fetched (in the apartment given; the stand-in has one store).</summary>
        public BaseObject GetTheSameObject(PriteTra.Expression.PathsCollection paths, object apartment) => GetTheSameObject(paths);
    }
}

namespace VCLib.Entities
{
    /// <summary>
    /// Who answers an appeal (APPEAL_TO_CALL_CENTER.Otv_t): the numbers are ZENDEZO's AnswerTypes, which the
    /// server sets on the same field (FOMS 1, SMO 2).
    /// </summary>
    public enum CallCenterExecutorTypeEnum
    {
        FundAgent = 1,
        SMOAgent = 2,
    }
}

namespace PriteTra.UI
{
    public partial class DbcListView
    {
        /// <summary>A new object is added through its form opened as a dialog.</summary>
        public bool AddByModalForm { get; set; } = true;

        /// <summary>The context the list's objects' forms are opened in.</summary>
        public string FormContext { get; set; }
    }
}

namespace PriteTra.Client
{
    /// <summary>A form a client module set for a process (its schema, name and type), by which the form is found.</summary>
    public class ModuleForm
    {
        public ModuleForm(string schema, string name, System.Type formType)
        {
            Schema = schema;
            Name = name;
            FormType = formType;
        }

        public string Schema { get; }
        public string Name { get; }
        public System.Type FormType { get; }
    }
}

namespace PriteTra.Processes.UI
{

    public static partial class ListCreateProcess
    {
    }
}

namespace PriteTra.Expression
{
    public partial class Path
    {
        /// <summary>Drops the step at the index.</summary>
        public void RemoveAt(int index) => steps.RemoveAt(index);
    }

    public partial class PathsCollection
    {
        /// <summary>The paths of the entity the collection asks for (the stand-in's paths need no expanding: a copy).</summary>
        public static PathsCollection Expand(PriteTra.Description.IObjectDescription description, PathsCollection paths)
        {
            var result = new PathsCollection();
            if (paths != null)
                result.Add(paths);
            return result;
        }

        public PathsList ToPathsList() => new PathsList(this.ToArray());
    }
}

namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {
        /// <summary>The attribute the path ends at from the entity; null (or, when asked, an exception) when there is none.</summary>
        public static PriteTra.Description.IAttributeDescription GetAttributeDescription(PriteTra.Description.IObjectDescription description, Path path, bool throwWhenMissing)
        {
            try
            {
                return GetAttributeDescription(description.Index, path);
            }
            catch (ArgumentException) when (!throwWhenMissing)
            {
                return null;
            }
        }
    }
}

namespace PriteTra.Expression
{
    public partial class ParamHolderParam
    {
        /// <summary>The parameter named by the lexem (a step).</summary>
        public ParamHolderParam(ILexem step) : this(step as StepString ?? new StepString(step.ToString()))
        {
        }
    }

    public partial class PathsList
    {
        /// <summary>The paths of each step.</summary>
        public PathsList(System.Collections.Generic.IEnumerable<ILexem> steps) : base(steps.Select(Path.From))
        {
        }
    }

    public partial class PathsCollection
    {
    }
}

namespace PriteTra.UI
{
    public static class DataControlStepsExtensions
    {
        /// <summary>Binds the control to the path through the steps.</summary>
        public static void SetDataPath(this IDataControl control, System.Collections.Generic.IEnumerable<ILexem> steps)
            => control.SetDataPath(new Path(steps.ToArray()));
    }
}

namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {
        /// <summary>The attribute the path ends at from the entity.</summary>
        public static PriteTra.Description.IAttributeDescription GetAttributeDescription(string entity, Path path)
            => GetAttributeDescription(GetObjectDescription(entity).Index, path);
    }

    public partial class ProcessCommand
    {
    }
}
