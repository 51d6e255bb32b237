/*
 * Caches PACKAGE_TYPE records keyed by their primary key string and hands them out only when the
 * current user holds one of the roles linked to the record. Lookups by key, the full listing and
 * the lookup by a business object's data index all apply that role test.
 */
using PriteTra.Common;
using PriteTra.Expression;
using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common.ObjectProcessing;
using VCLib.Entities;

namespace ISZL.Entities.Holders
{
    public partial class PackageTypeHolder : PriteTra.Common.Holders.BaseObjectHolder<string, PACKAGE_TYPE>
    {
        public static readonly VCLib.Common.ComponentKey Key = new VCLib.Common.ComponentKey("ISZL", "PackageTypeHolder");
        public PackageTypeHolder()
        {
            // Names the stored entity whose records this holder loads.
            this.storedEntity = "ISZL.PACKAGE_TYPE";
        }


        protected override string GetHashKey(PACKAGE_TYPE bo)
        {
            return bo.PrimaryKeyAsString;
        }

		protected override PathsCollection GetRequiredAttributes()
		{
			var requiredAttributes= new PathsCollection();
            requiredAttributes.Add(PACKAGE_TYPE.siaPackageType);
            requiredAttributes.Add(PACKAGE_TYPE.siaProcessName);
            requiredAttributes.Add(PACKAGE_TYPE.siaProcessDescription);
            requiredAttributes.Add(PACKAGE_TYPE.siaUIPath);
            // Also loads the linked entity's name and, through the package-type role links, each
            // role name that the role checks below read.
            requiredAttributes.Add(new Path(new ILexem[] { PACKAGE_TYPE.sipEntities, ENTITIES.siaEntName }));
            requiredAttributes.Add(new Path(new ILexem[] { PACKAGE_TYPE.sicPackageTypeRoless, PACKAGE_TYPE_ROLES.sipRoles, ROLES.siaRoleName }));

			return requiredAttributes;
		}

        public PACKAGE_TYPE GetPackageType(string packageType)
        {
            // The reader lock is released in finally even when the lookup throws; a missing key
            // and a user without a matching role both yield null.
            AcquireReaderLock();
            try
            {
                if (innerHashtable.TryGetValue(packageType, out PACKAGE_TYPE packType))
                {
                    if (isAccesToPackageType(packType))
                        return packType;

                }
            }
            finally
            {
                ReleaseReaderLock();
            }

            return null;
        }

        public IEnumerable<PACKAGE_TYPE> GetPackageTypes()
        {
            // Keeps the package types that have at least one linked role the current user is in.
            return GetValues()
                .OfType<PACKAGE_TYPE>()
                .Where(es => es.PackageTypeRoless
                                .OfType<PACKAGE_TYPE_ROLES>()
                                .Where(r => LocalConfiguration.CurrentUser.IsInRole(r.Roles.RoleName.Value))
                                .FirstOrDefault() != null);
        }

        public PACKAGE_TYPE GetPackageTypeByBaseObject(PriteTra.Common.BaseObject bo)
        {
            List<string> arrPackageType = GetValues()
                .OfType<PACKAGE_TYPE>()
                .Where(x => x.Entities.DataIndex == bo.DataIndex).Select(x => x.PrimaryKeyAsString).ToList();
            // More than one package type for the same data index is an error; the single match is
            // then looked up by key with the role check.
            if (arrPackageType.Count > 1)
            {
                throw new Exception("Найдено несколько пакетов загрузки для сущности " + bo.DataName);
            }
            return GetPackageType(arrPackageType.FirstOrDefault());
        }

        bool isAccesToPackageType(PACKAGE_TYPE packageType)
        {
            return packageType.PackageTypeRoless.OfType<PACKAGE_TYPE_ROLES>().Where(x => LocalConfiguration.CurrentUser.IsInRole(x.Roles.RoleName.Value)).Count() > 0;
        }

	}
}
