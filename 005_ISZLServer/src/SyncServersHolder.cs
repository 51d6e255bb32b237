/*
 * Caches synchronization server records keyed by server name and answers three lookups: names by
 * server type, the server linked to an organization code, and the server with a given application
 * ID. After the base startup, OnStart walks each cached server's links, keeps only organization
 * links, and builds a second map from organization code to link. GetServerByLpu reads that second
 * map and GetServerByAppId scans the main map, both under the holder's reader lock.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Common.Holders;
using PriteTra.Expression;
using ISZL.Entities;
using VCLib.Common;

namespace ISZL.Server
{
    public class SyncServersHolder : BaseObjectHolder<string, SYNC_SERVERS>
    {
        public static readonly ComponentKey Key = new ComponentKey("ISZL", "SyncServersHolder");

        private Dictionary<string, SERVERS_LINK_LPU> serverLinks;

        public SyncServersHolder()
        {
            Description = "Холдер серверов синхронизации";
            this.storedEntity = SYNC_SERVERS.DataType.ToShortString();
            this.refreshMode = RefreshMode.FullReload;
            this.innerHashtable = new Dictionary<string, SYNC_SERVERS>();
        }

        protected override string GetHashKey(SYNC_SERVERS bo)
        {
            // Entries are keyed by server name, and GetServers returns these same names.
            return bo.ServerName.Value;
        }

        protected override PathsCollection GetRequiredAttributes()
        {
            var r = base.GetRequiredAttributes();
            r.Add(SYNC_SERVERS.siaServerName);
            r.Add(SYNC_SERVERS.sichServerType);
            r.Add(SYNC_SERVERS.sichType);
            r.Add(SYNC_SERVERS.siaAppID);
            // OnStart reads Organization.Code of each link as its map key, and this path requests
            // that code.
            r.Add(new Path(SYNC_SERVERS.sicServersLinks, new StepAs(SERVERS_LINK_LPU.DataType.ToShortString()),
                SERVERS_LINK_LPU.sipOrganization, ORGANIZATION.siaCode));
            r.Add(new Path(SYNC_SERVERS.sicServersLinks, new StepAs(SERVERS_LINK_LPU.DataType.ToShortString()),
                SERVERS_LINK_LPU.sipOrganization, ORGANIZATION.siaName));
            r.Add(new Path(SYNC_SERVERS.sicServersLinks, new StepAs(SERVERS_LINK_LPU.DataType.ToShortString()),
                SERVERS_LINK_LPU.sipOrganization, new StepAs(MO.DataType.ToShortString()), MO.sipF003Mo,
                F003_MO.siaMCOD));
            return r;
        }

        protected override void OnStart(Dictionary<string, object> data)
        {
            base.OnStart(data);
            var serverLinks = new Dictionary<string, SERVERS_LINK_LPU>();
            foreach (KeyValuePair<string, SYNC_SERVERS> item in this.innerHashtable)
            {
                foreach (BaseObject serversLinkBaseObject in item.Value.ServersLinks)
                {
                    // Every child of ServersLinks is cast to SERVERS_LINK, so a child of another
                    // type throws here; the as-cast that follows keeps only organization links.
                    SERVERS_LINK serversLink = (SERVERS_LINK)serversLinkBaseObject;
                    SERVERS_LINK_LPU serversLinkLpu = serversLink as SERVERS_LINK_LPU;
                    if (serversLinkLpu != null)
                    {
                        // When two links share an organization code, the one enumerated last
                        // overwrites the earlier one.
                        serverLinks[serversLinkLpu.Organization.Code.Value] = serversLinkLpu;
                    }
                }
            }

            // The map is filled in a local and assigned in one step, so GetServerByLpu sees either
            // the previous map or the finished one, never a partly filled one.
            this.serverLinks = serverLinks;
        }

        protected override void OnUnload()
        {
            base.OnUnload();
            this.innerHashtable = new Dictionary<string, SYNC_SERVERS>();
        }

        public List<string> GetServers(int serverType)
        {
            List<string> res = new List<string>();

            foreach (SYNC_SERVERS srv in this.GetValues())
            {
                if (srv.ServerType.Value == serverType)
                {
                    res.Add(srv.ServerName.Value);
                }
            }

            return res;
        }

        public SYNC_SERVERS GetServerByLpu(string lpuCode)
        {
            this.AcquireReaderLock();
            try
            {
                // A code with no link leaves serversLink null, so the method returns null rather
                // than throwing.
                this.serverLinks.TryGetValue(lpuCode, out var serversLink);
                return serversLink?.SyncServers;
            }
            finally
            {
                this.ReleaseReaderLock();
            }
        }

        public SYNC_SERVERS GetServerByAppId(string appId)
        {
            this.AcquireReaderLock();
            try
            {
                // This is a linear scan that returns the first server whose AppID equals appId, in
                // dictionary enumeration order, or null when none matches.
                foreach (var syncServers in this.innerHashtable.Values)
                {
                    if (syncServers.AppID.Value.Equals(appId))
                    {
                        return syncServers;
                    }
                }

                return null;
            }
            finally
            {
                this.ReleaseReaderLock();
            }
        }
    }
}
