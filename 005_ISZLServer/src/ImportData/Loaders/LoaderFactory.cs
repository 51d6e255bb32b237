/*
 * Picks and builds the loader for an incoming load package. It reads load schemes from the XML
 * settings file and takes the first scheme whose CanLoad accepts the package. It creates the
 * loader type registered under that scheme's Loader name, or ISZLLoader when none is registered.
 * Every failure path returns a DummyLoader carrying one error message, so callers always get a
 * loader.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PriteTra.Common;
using VCLib.Common;
using VCLib.Common.Logging;
using ISZL.Entities;
using ISZL.ImportData.SaveFileJobs;
using ISZL.Server.ImportData.LoadSchemes;

namespace ISZL.Server.ImportData.Loaders
{
    public static class LoaderFactory
    {
        public static Loader CreateLoader(LoadPackage lp, Process process)
        {
            Loader loader = null;
            Type loaderType = null;
            LoadScheme loadScheme = null;
            foreach (LoadScheme ls in GetLoadSchemes())
            {
                // Schemes come lazily from GetLoadSchemes, so breaking on the first match means
                // later settings elements are never turned into schemes.
                if (ls.CanLoad(lp))
                {
                    if (!String.IsNullOrEmpty(ls.Loader))
                    {
                        // An unknown or empty Loader name leaves loaderType null, which falls
                        // through to the ISZLLoader default below.
                        ImportDataProcessHandler.Loaders.TryGetValue(ls.Loader, out loaderType);
                    }
                    if (loaderType != null)
                    {
                        loadScheme = ls;
                        break;
                    }
                    loaderType = typeof(ISZLLoader);
                    loadScheme = ls;
                    break;
                }
            }
            // loaderType can stay null here only when no scheme accepted the package.
            if (loaderType == null)
            {
                TraceWrapper.WriteLine($"Не удалось найти схему загрузки для файла {lp.Name}", "LoaderFactory", LogLevel.Error);
                loader = new DummyLoader(lp);
                loader.LoaderErrors.Add(new StringLoaderError($"Не удалось найти схему загрузки для файла {lp.Name}", null));
            }
            else
            {
                try
                {
                    // The chosen type must have a constructor taking a LoadPackage and a
                    // LoadScheme, as SchetLoader does.
                    loader = (Loader)Activator.CreateInstance(loaderType, lp, loadScheme);
                }
                catch (Exception e)
                {
                    TraceWrapper.WriteLine($"Исключение при вызове конструктора для {loaderType}\r\n{e}", "LoaderFactory", LogLevel.Error);
                    loader = new DummyLoader(lp);
                    loader.LoaderErrors.Add(new StringLoaderError($"Исключение при вызове конструктора для {loaderType}", null));
                }
            }
            return loader;
        }

        private static IEnumerable<LoadScheme> GetLoadSchemes()
        {
            string cfgXmlPath = ISZL.Processes.ImportDataProcess.FilenameSettingsPath;
            // The settings file is read again on every CreateLoader call, so changes to it apply
            // to the next package.
            XDocument filenameSettingsXml = XDocument.Load(cfgXmlPath);
            foreach (XElement verificationPattern in filenameSettingsXml.Element("settings").Element("verificationFolderPatterns").Elements())
            {
                string loadSchemeType = verificationPattern.Attribute("PackageType")?.Value.ToUpper().Trim();
                // With only a default branch, every pattern element becomes a ZipLoadScheme
                // whatever its PackageType says.
                switch (loadSchemeType)
                {
                    default:
                        yield return new ZipLoadScheme(verificationPattern);
                        break;
                }
            }
        }
    }
}
