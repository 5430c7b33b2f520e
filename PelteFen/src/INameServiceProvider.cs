using System;

namespace PelteFen
{
	/// <summary>
    /// A RALDEVAN Client uses an INameServiceProvider implementation to resolve
    /// user and group ids to display names.
    /// </summary>
    /// <remarks>
    /// <para>This interface facilitates storing an opaque user-id and
    /// resolving it to the appropriate UserName.  Exceptions must be caught
    /// in the implementation of this interface.</para>
    /// </remarks>
    public interface INameServiceProvider
    {
        /// <summary>
        /// Implementations must handle their own exceptions rather than let them reach the caller.
        /// </summary>
        string GetUserNameForUserId(Guid userId);
        string GetGroupNameForGroupId(Guid groupId);
    }
}
