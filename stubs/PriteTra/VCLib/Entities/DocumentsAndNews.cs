// Stand-in for the platform (not in the repository): the base schema's attached documents (a file shown to
// some roles) and news (a message for some modules and users, with documents).
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace VCLib.Entities
{
    /// <summary>An attached document: its file (owned) and the roles it is shown to.</summary>
    [Serializable]
    public class ADDING_DOCUMENT : VCLibDataObject
    {
        public const string aAddingDocumentID = "AddingDocumentID";
        public const string pAddingDocumentFile = "AddingDocumentFile";
        public const string cAddDocumentLinkRoless = "AddDocumentLinkRoless";
        public static readonly StepString siaAddingDocumentID = new StepString(aAddingDocumentID);
        public static readonly StepString silAddingDocumentFile = new StepString(pAddingDocumentFile);
        public static readonly StepString sicAddDocumentLinkRoless = new StepString(cAddDocumentLinkRoless);

        public GuidField AddingDocumentID { get { return (GuidField)Fields[aAddingDocumentID]; } }
        public FILE AddingDocumentFile { get { return (FILE)Fields[pAddingDocumentFile].Value; } set { Fields[pAddingDocumentFile].Value = value; } }
        public ChildList AddDocumentLinkRoless { get { return (ChildList)Fields[cAddDocumentLinkRoless]; } }

        protected ADDING_DOCUMENT(string DataName) : base(DataName) { }
        protected ADDING_DOCUMENT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ADDING_DOCUMENT(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A news message: the modules and users it is for, and its documents.</summary>
    [Serializable]
    public class NEWS_BOX : VCLibDataObject
    {
        public const string aNewsBoxID = "NewsBoxID";
        public const string cNewsBoxLinkModules = "NewsBoxLinkModules";
        public const string cNewsBoxLinkUserss = "NewsBoxLinkUserss";
        public const string cNewsBoxLinkAddDocuments = "NewsBoxLinkAddDocuments";
        public static readonly StepString siaNewsBoxID = new StepString(aNewsBoxID);
        public static readonly StepString sicNewsBoxLinkModules = new StepString(cNewsBoxLinkModules);
        public static readonly StepString sicNewsBoxLinkUserss = new StepString(cNewsBoxLinkUserss);
        public static readonly StepString sicNewsBoxLinkAddDocuments = new StepString(cNewsBoxLinkAddDocuments);

        public GuidField NewsBoxID { get { return (GuidField)Fields[aNewsBoxID]; } }
        public ChildList NewsBoxLinkModules { get { return (ChildList)Fields[cNewsBoxLinkModules]; } }
        public ChildList NewsBoxLinkUserss { get { return (ChildList)Fields[cNewsBoxLinkUserss]; } }
        public ChildList NewsBoxLinkAddDocuments { get { return (ChildList)Fields[cNewsBoxLinkAddDocuments]; } }

        protected NEWS_BOX(string DataName) : base(DataName) { }
        protected NEWS_BOX(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected NEWS_BOX(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
