using System.Collections.Generic;
using System.Linq;

using PriteTra.Common;

namespace ISZL.Server.Handlers.Web
{
    /// <summary>
    /// The upload initializer of one entity: a web create of its records that carries an uploaded file
    /// hands the file to the import (IntegrationFileInitializer), for that entity only, so that each upload
    /// is imported once.
    /// </summary>
    internal abstract class EntityUploadInitializer : IntegrationFileInitializer
    {
        /// <summary>The entity whose web create takes the upload.</summary>
        protected abstract string EntityName { get; }

        public override List<ProcessKey> GetNotifyKeys()
        {
            return base.GetNotifyKeys().Where(k => k.Entity == EntityName).ToList();
        }
    }

    /// <summary>Uploaded lists of disp directions (ISZL.DISP_DIRECT).</summary>
    internal class DispDirectListInitializer : EntityUploadInitializer
    {
        protected override string EntityName => "ISZL.DISP_DIRECT";
    }

    /// <summary>Uploaded lists of disp-direct facts (ISZL.DISP_DIRECT_FACT).</summary>
    internal class DispDirectFactListLoadInitializer : EntityUploadInitializer
    {
        protected override string EntityName => "ISZL.DISP_DIRECT_FACT";
    }

    /// <summary>Uploaded lists of disp-direct information (ISZL.DISP_DIRECT_INFO).</summary>
    internal class DispDirectInfoListLoadInitializer : EntityUploadInitializer
    {
        protected override string EntityName => "ISZL.DISP_DIRECT_INFO";
    }

    /// <summary>Uploaded lists of disp-direct interviews (ISZL.DISP_DIRECT_INTERVIEW).</summary>
    internal class DispDirectInterviewListLoadInitializer : EntityUploadInitializer
    {
        protected override string EntityName => "ISZL.DISP_DIRECT_INTERVIEW";
    }

    /// <summary>Uploaded dispensary-observation facts (ISZL.DN_FACT).</summary>
    internal class DnFactLoadInitializer : EntityUploadInitializer
    {
        protected override string EntityName => "ISZL.DN_FACT";
    }

    /// <summary>Uploaded dispensary-observation information (ISZL.DN_INFO).</summary>
    internal class DnInfoLoadInitializer : EntityUploadInitializer
    {
        protected override string EntityName => "ISZL.DN_INFO";
    }

    /// <summary>Uploaded dispensary-observation lists (ISZL.DN_ITEM).</summary>
    internal class DnListLoadInitializer : EntityUploadInitializer
    {
        protected override string EntityName => "ISZL.DN_ITEM";
    }
}
