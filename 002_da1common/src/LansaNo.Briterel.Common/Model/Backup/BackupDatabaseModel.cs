/*
 * Defines what every opened backup database exposes: device kind, backup type, date, byte size and
 * root path, plus a password check and Auth to verify a password. Dispose does nothing here, so
 * subclasses override it to release their own resources.
 */
using System;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Dao.Catseye3;
using LansaNo.Briterel.Common.Entity.Catseye3;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model.Backup {
    public abstract class BackupDatabaseModel : IDisposable {

        public abstract DeviceIds DeviceId {
            get;
        }

        public abstract bool PasswordCheck {
            get;
        }

        public abstract bool Auth(string password);

        public abstract int BackupType {
            get;
        }

        public abstract string BackupDate {
            get;
        }

        public abstract long ByteSize {
            get;
        }
        public abstract string RootPath {
            get;
        }

        public virtual void Dispose() {
        }
    }
}
