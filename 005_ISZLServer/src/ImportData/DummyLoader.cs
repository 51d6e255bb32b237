/*
 * Stands in as a loader for a flat file that does no loading work of its own: each stage override
 * returns false and copying errors from jobs does nothing. FLK file creation is handed straight to
 * the base loader.
 */
using System.IO.Compression;
using System.Xml.Schema;
using ISZL.Entities;
using ISZL.Processes;
using ISZL.Server.ImportData.LoadSchemes;
using ISZL.Server.ImportData.ResultHandlers;
using ISZL.Server.ImportData.SaveFileJobs;
using PriteTra.Parsing;

namespace ISZL.Server.ImportData
{
    /// <summary>
    /// Обертка для плоского файла
    /// </summary>
    public class DummyLoader : Loader
    {
        public DummyLoader(LoadPackage loadPackage)
            :base(loadPackage)
        {

        }

        /// <summary>
        /// Chains to the package-only constructor, so the base loader is built from the package
        /// alone.
        /// </summary>
        public DummyLoader(LoadPackage loadPackage, LoadScheme loadScheme)
            : this(loadPackage)
        {

        }


        public override void AddFlkFiles()
        {
            base.AddFlkFiles();
        }

        public override bool PreLoad()
        {
            //Заглушка
            return false;
        }

        public override bool LoadToDb()
        {
            //Заглушка
            return false;
        }

        public override bool PreRead()
        {
            //Заглушка
            return false;
        }

        public override bool ValidateByXsd()
        {
            //Заглушка
            return false;
        }

        protected override void CopyErrorsFromJobToLoader(SaveFileJob saveFileJob)
        {
            //Заглушка
        }
    }
}
