using System;
using System.Collections.Generic;
using System.Linq;

namespace PelteFen.ObjectProperty
{
        /// <summary>
        /// An interface to allow get/set the parent instance id on
        /// a record implementing DependentRecord
        /// </summary>
        public interface DependentRecord {
                        System.Nullable<System.Guid> ParentInstanceId {get; set; }
                        string getParentType();
                }


        /// <summary>
        /// An interface to allow get/set the creating instance information on
        /// a record implementing CreatedRecord
        /// </summary>
        internal interface CreatedRecord {
                        string CreatingInstanceType { get; set; }
                        System.Nullable<System.Guid> CreatingInstanceId { get; set;} 
                }

        /// <summary>
        /// An interface to allow get/set the template id on a
        /// record implementing TemplatedRecord
        /// </summary>
        internal interface TemplatedRecord {
                        System.Nullable<System.Guid> TemplateId { get; set;}
                        string getTemplateType();
                }

        /// <summary>
        /// As name service is an optional service, this interface
        /// defines the mechanism for providing the service.
        /// </summary>
        public interface NameServiceProvider {
                        string GetUserNameForUserId(System.Guid userId);
                        string GetGroupNameForGroupId(System.Guid groupId);
                        System.Guid GetUserIdForUserName(string userName);
                        System.Guid GetGroupIdForGroupName(string groupName);               
                 }
    public interface INameServiceProvider {
                    /// <summary>
                    /// Used to resolve a guid to a friendly user name when connected to the backend, 
                    /// otherwise inserts the guid.
                    /// </summary>
                    string GetUserNameForUserId(System.Guid userId);
                    
                    /// <summary>
                    /// Used to resolve a guid to a friendly group name when connected to the backend, 
                    /// otherwise inserts the guid.
                    /// </summary>
                    string GetGroupNameForGroupId(System.Guid groupId);
                    
                    /// <summary>
                    /// Used to resolve a user name when connected to the backend, 
                    /// otherwise returns the user name.
                    /// </summary>
                    Guid GetUserIdForUserName(string userName);
                    
                    /// <summary>
                    /// Used to resolve a group name when connected to the backend, 
                    /// otherwise returns the group name.
                    /// </summary>
                    Guid GetGroupIdForGroupName(string groupName);
            
                    /// <summary>
                    /// Used to resolve a role Id to a role name when connected to the backend,
                    /// otherwise uses the role Id.
                    /// </summary>
                    string GetRoleNameForRoleId (Guid roleId);

                    /// <summary>
                    /// Used to resolve a role name to an instance Id when connected to the
                    /// backend, otherwise derives a UUID for the string.
                    /// </summary>
                    System.Guid? GetRoleIdForRoleName (string roleName);
            }

    /// <summary>
    /// Abstraction of the Generic (NoCode) Record type definition
    /// service from the UI to FBase/transport implementation.
    /// </summary>
    public interface GenericDefinitionResolver {
                        void SetRefreshHandler(RefreshHandler  handler);
                        System.Collections.Generic.Dictionary<string,lanravan.RecordMetadata>
                        GetGenericMap(System.Guid _firmId, System.Guid _projectId);
                }

    /// <summary>
    /// An interface to provide project id notifications when new/additional
    /// definitions might be available.
    /// </summary>
    public interface RefreshHandler {
                        void HandleRefresh(System.Guid projectId);
                }
}
