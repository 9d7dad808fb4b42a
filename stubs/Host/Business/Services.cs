// Stand-in for the host program's administration, software-licensing, purchasing and data-cache services, written from the add-in's calls.
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Cache
{
    public enum CachedEntityType
    {
        AssetTypeEntityType,
        AssetTypeInfoEntityType,
        AssetRootTypeEntityType,
        ProductTypeInfoEntityType
    }

    /// Base of the data cache of the administration add-in: entity kinds flagged here are read again on their next use.
    public class BOMEntityDataCache
    {
        private readonly HashSet<CachedEntityType> _refresh = new HashSet<CachedEntityType>();

        public void SetRefreshCacheFlag(CachedEntityType entityType)
        {
            lock (_refresh)
            {
                _refresh.Add(entityType);
            }
        }

        /// True (once) when the entity kind was flagged for refresh since the last call.
        protected bool TakeRefreshFlag(CachedEntityType entityType)
        {
            lock (_refresh)
            {
                return _refresh.Remove(entityType);
            }
        }
    }
}

namespace BrariVan.Business.Administration
{
    public static class AdministrationFactory
    {
        public static Administration GetInstance(object credentials)
        {
            return new Administration();
        }
    }

    /// The administration service's network calls (the base-data panel deletes networks through them).
    public class Administration : IDisposable
    {
        public Network GetNetwork(DBSession dbSession, int networkId)
        {
            return PersistentObject.Load<Network>(dbSession, networkId);
        }

        /// Assets on the network are left without one.
        public void DeleteNetwork(DBSession dbSession, Network network)
        {
            dbSession.Execute("UPDATE \"WORKSTAT\" SET \"NETWORK_ID\" = NULL WHERE \"NETWORK_ID\" = @p0", network.Id);
            network.Delete(dbSession);
        }

        public void Dispose()
        {
        }
    }
}

namespace BrariVan.Business.SoftwareLicensing
{
    public static class SoftwareLicensingFactory
    {
        public static SoftwareLicensing GetInstance(object credentials)
        {
            return new SoftwareLicensing();
        }
    }

    /// Software titles: the files and programs that make them up ("SoftwareTitleFile", "SoftwareTitleProgram") and the titles' locks.
    public class SoftwareLicensing : IDisposable
    {
        public void AddFilesToSoftwareTitle(DBSession dbSession, int titleId, IdCollection fileIds)
        {
            foreach (int fileId in fileIds)
            {
                dbSession.Execute("INSERT INTO \"SoftwareTitleFile\" (\"TitleID\", \"SoftwareId\") VALUES (@p0, @p1) ON CONFLICT DO NOTHING", titleId, fileId);
            }
        }

        public void AddProgramsToSoftwareTitle(DBSession dbSession, int titleId, IdCollection programIds)
        {
            foreach (int programId in programIds)
            {
                dbSession.Execute("INSERT INTO \"SoftwareTitleProgram\" (\"TitleID\", \"InstalledProgramId\") VALUES (@p0, @p1) ON CONFLICT DO NOTHING", titleId, programId);
            }
        }

        /// Loads the title; with lockTitle it takes the technician's lock (title.WasLocked tells whether it got it).
        public SoftwareTitle GetSoftwareTitle(DBSession dbSession, int titleId, bool lockTitle)
        {
            SoftwareTitle title = PersistentObject.Load<SoftwareTitle>(dbSession, titleId);
            if (title != null && lockTitle)
            {
                title.Lock(dbSession, BrariVan.Business.Inventory.Inventory.Technician(dbSession));
            }
            return title;
        }

        /// Releases the technician's own lock; false when another technician holds it.
        public bool UnlockSoftwareTitle(DBSession dbSession, SoftwareTitle title)
        {
            string holder = LockableLazyPersistentObject.GetLockHolder(dbSession, "SOFTWARETITLE", title.Id);
            if (holder != null && !string.Equals(holder, BrariVan.Business.Inventory.Inventory.Technician(dbSession), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            title.Unlock(dbSession);
            return true;
        }

        public void Dispose()
        {
        }
    }

    /// What the assign/revoke licence commands of the software-licensing add-in receive.
    public class AssignRevokeLicenseCommandArgs
    {
        public DBSession DbSession { get; set; }
        public SoftwareTitle Title { get; set; }
        public int[] AssetIds { get; set; }
    }
}

namespace BrariVan.Business.Purchasing
{
    public static class PurchasingFactory
    {
        public static BrariVan.Core.BOM.Purchasing.Purchasing GetInstance(object credentials)
        {
            return new BrariVan.Core.BOM.Purchasing.Purchasing();
        }
    }
}
