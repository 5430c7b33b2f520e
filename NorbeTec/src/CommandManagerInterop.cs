/*
 * Wraps a native command manager from Backplane_Interop.dll behind ICommandManagerInterop, bound
 * to a persistence manager's raw pointer and its user's ids. Managed messages are turned into
 * bytes with ToByteArray before each native call. Results come back in two steps: a build call
 * reports a size, then a get call fills a buffer of that size, which is parsed with ParseFrom.
 * When the persistence manager's pointer changes, the native command manager is deleted and made
 * again for the new pointer. Dispose unsubscribes from that event and frees the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using NorbeTec.Interfaces;
using log4net;

namespace NorbeTec
{
	public class CommandManagerInterop : IDisposable, ICommandManagerInterop
	{
		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


		private const string BackplaneDll = "Backplane_Interop.dll";

		#region Member Variables
		/// <summary>
		/// Handle to the native command manager. It is IntPtr.Zero only after Dispose, and it is
		/// replaced whenever the persistence manager pointer changes.
		/// </summary>
		private IntPtr cmPtr;
		private IPersistenceManager_Interop_HQ pmInterop;
		#endregion


		#region OS Dependent calls into the C++ on the other side of the Backplane_Interop.dll
		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr createCommandManager(IntPtr pmPtr, Guid userId, Guid firmId);

		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		private static extern void deleteCommandManager(IntPtr cmPtr);

		/// <summary>
		/// Returns false when no link set was built. On true, linksetSize is the byte count of the
		/// buffer that getStagingSGLinkSet must then be given.
		/// </summary>
		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool buildStagingSGLinkSet(IntPtr cmPtr, 
			byte[] projectBytes, int projectSize, out int linksetSize);
		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		private static extern void getStagingSGLinkSet(IntPtr cmPtr, byte[] linksetBytes);

		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool buildSGLinkSetDiffList(IntPtr cmPtr, 
			byte[] linksetBeforeBytes, int linksetBeforeSize, 
			byte[] linksetAfterBytes, int linksetAfterSize,
			out int projectDiffListSize);
		/// <summary>
		/// Takes no command manager handle: it copies out the diff list from the latest
		/// buildSGLinkSetDiffList call, so the two calls must run back to back.
		/// </summary>
		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		private static extern void getLastBuiltSGLinkSetDiffList(byte[] projectDiffListBytes);

		/// <summary>
		/// errorMsg receives an ANSI message of at most errorMsgCapacity characters when the call
		/// returns false.
		/// </summary>
		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool ApplyPersistedRecordTableProjectDiffs(IntPtr cmPtr, byte[] projectBytes, int projectBytes_size, Guid lastBakedRevision, Guid firmId, [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorMsg, int errorMsgCapacity);

		[DllImport(BackplaneDll, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool ApplyPendingRecordTableProjectDiffs(IntPtr cmPtr, byte[] projectDiffListBytes, int projectDiffListBytes_size, bool undo, Guid firmId,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorMsg, int errorMsgCapacity);
		#endregion


		public CommandManagerInterop(IPersistenceManager_Interop_HQ pmInterop)
		{
			this.pmInterop = pmInterop;
			pmInterop.PersistenceManagerPointerChanged += PmInterop_PersistenceManagerPointerChanged;
			// The native object is created against the persistence manager's current raw pointer
			// with its user's UserId and FirmId.
			cmPtr = createCommandManager(pmInterop.RawPtr, pmInterop.User.UserId, pmInterop.User.FirmId);
		}

		private void PmInterop_PersistenceManagerPointerChanged(object sender, IntPtr e)
		{
			IPersistenceManager_Interop_HQ pm = (IPersistenceManager_Interop_HQ)sender;

			// The old command manager belongs to the previous persistence manager pointer, so it
			// is freed before a new one is made for pm.RawPtr.
			deleteCommandManager(cmPtr);

			// With no user on the persistence manager, a default User supplies the ids for the new
			// command manager.
			PelteFen.User user = pm.User ?? new PelteFen.User();
			cmPtr = createCommandManager(pm.RawPtr, user.UserId, user.FirmId);
		}


		public void Dispose()
		{
			if (pmInterop != null)
			{
				pmInterop.PersistenceManagerPointerChanged -= PmInterop_PersistenceManagerPointerChanged;
				pmInterop = null;
			}
			// Zeroing the handle after deleting it makes a second Dispose call skip the native
			// delete.
			if (cmPtr != IntPtr.Zero)
			{
				deleteCommandManager(cmPtr);
				cmPtr = IntPtr.Zero;
			}
		}


        #region ICommandManagerInterop Members
		public lanravan.ProjectSGLinkSet GetProjectSGLinkSet(byte [] project_bytes, int project_size)
		{
			int linkset_size = 0;

			// For example, if the build reports 120 bytes, a 120-byte array is allocated, filled
			// by getStagingSGLinkSet and parsed as the link set.
			if (buildStagingSGLinkSet(cmPtr, project_bytes, project_size, out linkset_size))
			{
				byte[] linkset_bytes = new byte[linkset_size];
				getStagingSGLinkSet(cmPtr, linkset_bytes);

				lanravan.ProjectSGLinkSet linkset = lanravan.ProjectSGLinkSet.ParseFrom(linkset_bytes);

				return linkset;
			}
			else
			{
				// A failed native build gives null, so callers must check before using the link
				// set.
				return null;
			}
		}
		public lanravan.ProjectDiffList GetSGLinkSetDiffList(lanravan.ProjectSGLinkSet linksetBefore, lanravan.ProjectSGLinkSet linksetAfter)
		{
			byte[] linkset_before_bytes = linksetBefore.ToByteArray();
			byte[] linkset_after_bytes = linksetAfter.ToByteArray();
			int project_diff_list_size = 0;

			// Both link sets travel as serialized bytes with their lengths; the diff list size
			// comes back through project_diff_list_size.
			if (buildSGLinkSetDiffList(cmPtr, linkset_before_bytes, linkset_before_bytes.Length, linkset_after_bytes, linkset_after_bytes.Length, out project_diff_list_size))
			{
				byte[] project_diff_list_bytes = new byte[project_diff_list_size];
				getLastBuiltSGLinkSetDiffList(project_diff_list_bytes);

				lanravan.ProjectDiffList linkset = lanravan.ProjectDiffList.ParseFrom(project_diff_list_bytes);

				return linkset;
			}
			else
			{
				return null;
			}
		}

        public bool ApplyPersistedRecordTableProjectDiffs(lanravan.Project project, Guid lastBakedRevision, Guid firmId)
        {
            byte[] project_bytes = project.ToByteArray();
            // The native side may write up to 255 characters of error text here; it is only logged
            // when the call fails.
            StringBuilder errmsg = new StringBuilder(255);
            bool ok = ApplyPersistedRecordTableProjectDiffs(cmPtr, project_bytes, project_bytes.Length, lastBakedRevision, firmId, errmsg, errmsg.Capacity);
            if (!ok) logger.Error(errmsg);
            return ok;
        }

        public bool ApplyPendingRecordTableProjectDiffs(Guid projectId, List<lanravan.ProjectDiff> pendingProjectDiffList, Guid firmId)
        {
			return applyOrUnapplyPendingRecordTableProjectDiffs(projectId, pendingProjectDiffList, false, firmId);
        }

        public bool UnapplyPendingRecordTableProjectDiffs(Guid projectId, List<lanravan.ProjectDiff> pendingProjectDiffList, Guid firmId)
        {
            return applyOrUnapplyPendingRecordTableProjectDiffs(projectId, pendingProjectDiffList, true, firmId);
        }

        private bool applyOrUnapplyPendingRecordTableProjectDiffs(Guid projectId, List<lanravan.ProjectDiff> pendingProjectDiffList, bool undo, Guid firmId)
		{
            string str = "Applying";
            if (undo) str = "Unapplying";

            // Build a ProjectDiffList from the the list of provisional ProjectDiffs
            lanravan.ProjectDiffList.Builder diffListBuilder = lanravan.ProjectDiffList.CreateBuilder();
            // The wrapper list carries sequence 0 and an empty project version; only ProjectId and
            // the added diffs tell the native side what to apply.
            diffListBuilder.SequenceNum = 0;
            diffListBuilder.ProjectId = lanravan.Guid.Convert(projectId);
            diffListBuilder.ProjectVersion = lanravan.Guid.Convert(Guid.Empty);

			foreach (lanravan.ProjectDiff pendingDiff in pendingProjectDiffList)
			{
				diffListBuilder.AddDiff(pendingDiff);
                logger.InfoFormat("   {0} ProjectDiff:  {1}", str, pendingDiff.SummaryText);
			}
			byte[] project_diff_list_bytes = diffListBuilder.Build().ToByteArray();
            StringBuilder errmsg = new StringBuilder(255);
            // The same diff list is applied when undo is false and reverted when it is true, which
            // is how the apply and unapply methods share this path.
            bool ok = ApplyPendingRecordTableProjectDiffs(cmPtr, project_diff_list_bytes, project_diff_list_bytes.Length, undo, firmId, errmsg, errmsg.Capacity);
            if (!ok) logger.Error(errmsg);
            return ok;
        }
        #endregion
    }
}
