using VCLib.Common;
using ISZL.Entities;

namespace ISZL.Processes
{
    public static partial class ImportDataProcess
    {
        /// <summary>
        /// Имя данных процесса с типом пакета загрузки
        /// </summary>
        public const string PackageTypeParameter = "PackageTypeParameter";

        /// <summary>
        /// Builds the process for a file of a known package type without running it: the file is
        /// marked with the package type's code, and the type itself goes in as data too.
        /// </summary>
        public static Process Create(PROCESS_IMPORT_OBJECT pio, INTEGRATION_FILE file, PACKAGE_TYPE packageType)
        {
            if (file != null && packageType != null)
                file.PackageType.Value = packageType.PackageType.Value;
            Process process = Create(pio, file);
            process.SetDataValue(PackageTypeParameter, packageType);
            return process;
        }
    }
}
