namespace ExportUI.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using lanravan;
    using NorbeTec;
    using Google.ProtocolBuffers;
    using Guid = System.Guid;

    /// <summary>
    /// This class is a managed wrapper for the C++ CommandManager class
    /// </summary>
    public class CommandManagerInterop : IDisposable
    {
        /// <summary>
        /// C++ library that contains the command manager methods that we need to wrap
        /// </summary>
        private const string ScaffoldCppDLL = "Scaffold_cpp_Interop.dll";

        /// <summary>
        /// The pointer to the CommandManager class
        /// </summary>
        private IntPtr cmPtr;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pmInterop">Persistence Manager Inter-op wrapper</param>
        public CommandManagerInterop(PersistenceManagerInterop pmInterop)
        {
            // Create a CommandManager class
            this.cmPtr = createCommandManager(pmInterop.RawPtr, pmInterop.User.UserId, pmInterop.User.FirmId);
        }

        #region IDisposable Members

        /// <summary>
        /// Cleans up unmanaged memory
        /// </summary>
        public void Dispose()
        {
            // remove the comamnd manager
            if (this.cmPtr == IntPtr.Zero)
                return;
            deleteCommandManager(this.cmPtr);
            this.cmPtr = IntPtr.Zero;
        }
        #endregion

        /// <summary>
        /// Creates a project link source set from a project
        /// </summary>
        /// <param name="project_bytes">
        /// Data for a project (2.0 or later)
        /// </param>
        /// <param name="project_size">
        /// Size (in bytes) of the project data
        /// </param>
        /// <returns>Returns the project link set, or null on failure</returns>
        public ProjectSGLinkSet GetProjectSGLinkSet(byte[] project_bytes, int project_size)
        {
            int linksetSize;
            if (CommandManagerInterop.buildStagingSGLinkSet(this.cmPtr, project_bytes, project_size, out linksetSize))
            {
                // Get the results
                byte[] data = new byte[linksetSize];
                CommandManagerInterop.getStagingSGLinkSet(this.cmPtr, data);

                return ProjectSGLinkSet.ParseFrom(data);
            }

            return null;
        }

        /// <summary>
        /// Calculate a history list of project modifications between two project linksets
        /// </summary>
        /// <param name="linksetBefore">The link set prior to the changes</param>
        /// <param name="linksetAfter">The link set after the changes</param>
        /// <returns>Returns a protobuf of the changes to a project linkset</returns>
        public ProjectDiffList GetSGLinkSetDiffList(ProjectSGLinkSet linksetBefore, ProjectSGLinkSet linksetAfter)
        {
            byte[] linkset_before_bytes = linksetBefore.ToByteArray();
            byte[] linkset_after_bytes  = linksetAfter.ToByteArray();

            int projectDiffListSize;
            if (CommandManagerInterop.buildSGLinkSetDiffList(this.cmPtr, linkset_before_bytes, linkset_before_bytes.Length, 
                                                                            linkset_after_bytes, linkset_after_bytes.Length, 
                                                                            out projectDiffListSize))
            {
                // Get the results
                byte[] data = new byte[projectDiffListSize];
                CommandManagerInterop.getLastBuiltSGLinkSetDiffList(data);

                return ProjectDiffList.ParseFrom(data);
            }

            return null;
        }

        #region DLL Methods
        /// <summary>
        /// Creates a command manager. 
        /// </summary>
        /// <param name="pmPtr">The Persistence Manager pointer (required to initialise a command manager)</param>
        /// <param name="userId">Current User ID</param>
        /// <param name="firmId">Guid used to distinguish between firms</param>
        /// <returns>This will return the command manager pointer</returns>
        [DllImport(ScaffoldCppDLL)]
        private static extern IntPtr createCommandManager(IntPtr pmPtr, Guid userId, Guid firmId);

        /// <summary>
        /// Removes the supplied command manager
        /// </summary>
        /// <param name="cmPtr">The command manager pointer</param>
        [DllImport(ScaffoldCppDLL)]
        private static extern void deleteCommandManager(IntPtr cmPtr);

        /// <summary>
        /// Builds a project link set from a project
        /// </summary>
        /// <param name="cmPtr">The command manager pointer</param>
        /// <param name="projectBytes">
        /// Data for a project (2.0 or later)
        /// </param>
        /// <param name="projectSize">The size (in bytes) of the projectBytes array</param>
        /// <param name="linksetSize">Size (in bytes) of the buffer required for the project link source set</param>
        /// <returns>True, if success </returns>
        [DllImport(ScaffoldCppDLL)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool buildStagingSGLinkSet(IntPtr cmPtr, byte[] projectBytes, int projectSize, out int linksetSize);
        
        /// <summary>
        /// Retrieves the link set from the last call to buildStagingSGLinkSet in a serialised form
        /// </summary>
        /// <param name="cmPtr">The command manager pointer</param>
        /// <param name="linksetBytes">The link set streamed to a byte array</param>
        [DllImport(ScaffoldCppDLL)]
        private static extern void getStagingSGLinkSet(IntPtr cmPtr, byte[] linksetBytes);


        /// <summary>
        /// Calculate a history list of project modifications between two project linksets
        /// </summary>
        /// <param name="cmPtr">The command manager pointer</param>
        /// <param name="linksetBeforeBytes">The project link set before changes were made</param>
        /// <param name="linksetBeforeSize">The size of the packed linkset before changes were made</param>
        /// <param name="linksetAfterBytes">The project link set after changes were made</param>
        /// <param name="linksetAfterSize">The size of the packed linkset after changes were made</param>
        /// <param name="projectDiffListSize">The size in bytes of the required history list array</param>
        /// <returns>True if successful</returns>
        [DllImport(ScaffoldCppDLL)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool buildSGLinkSetDiffList(
            IntPtr cmPtr,
            byte[] linksetBeforeBytes,
            int linksetBeforeSize,
            byte[] linksetAfterBytes,
            int linksetAfterSize,
            out int projectDiffListSize);

        /// <summary>
        /// Retrieves a history list of project modifications between two project linksets
        /// </summary>
        /// <param name="projectDiffListBytes">The protobuf version of the project modification list</param>
        [DllImport(ScaffoldCppDLL)]
        private static extern void getLastBuiltSGLinkSetDiffList(byte[] projectDiffListBytes);
        #endregion
    }
}
