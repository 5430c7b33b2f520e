using System;

namespace PelteFen.Permissions
{
    /// <summary>
    /// Defines minimal, common interface for permissions context used throughout the viewer.
    /// Provides the ability to check for write or read permissions on an instance or
    /// type.  If a version is given (i.e., it is not a null guid), the
    /// calculation is based on the state of the object at the given version.
    /// If the version is null/empty, then the permissions calculation is done
    /// based on the latest state of the object.
    /// </summary>
    public interface PermissionsContext {
 
        /// <summary>
        /// Indicates whether or not the specified object, uniquely identified
        /// by the combination of the provided Id and version, has read
        /// permission. 
        /// </summary>
        bool HasReadPermission(Guid id, Guid version);
        
        bool HasReadPermission(Guid id);
        
        bool HasWritePermission(Guid id, Guid version);
        bool HasWritePermission(Guid id);
        bool HasSyncPermission(Guid id, Guid version);
        bool HasSyncPermission(Guid id);
        
        /// <summary>
        /// Enables or disables firm administrator permission overrides.
        /// </summary>
        void SetFirmAdminOverride(bool enabled);
    }
}
