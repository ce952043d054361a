/*
 * Client proxy for a SOAP admin service. Each public method packs its arguments into an object
 * array in the order of its signature and passes that array, with its own name as a string, to the
 * base class's Invoke. Methods with a result cast the first entry of the returned array to their
 * return type, and void methods discard that array. Every operation is marked with the
 * SecurityHeaderValue SOAP header, so whatever value that inherited member holds when a method
 * runs is sent with the request. The class keeps no state of its own, so only that header and the
 * Timeout property exposed through IWebServiceInternal affect every call.
 */
namespace Autodesk.Connectivity.WebServices.WSE
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("WebServiceProxyUpdater", "1.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.Web.Services.WebServiceBindingAttribute(Name="AdminServiceSoap", Namespace="http://AutodeskDM/Services/Admin/2/3/2016/")]
        #pragma warning disable 1591
        internal sealed class _AdminService : WebServiceWithSecurityHeader, IAdminService, IAdminServiceWebServiceInternal {
            
            /// <summary>
            /// Nothing is configured here, so the endpoint, the timeout and the security header
            /// hold whatever the base class or the caller sets. Like the class, the constructor is
            /// hidden from the editor.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.ComponentModel.BrowsableAttribute(false)]
            public _AdminService() {
            }
            
            /// <summary>
            /// These two attributes follow the same pattern on every method. SoapHeader names the
            /// member whose value travels as a SOAP header. SoapDocumentMethod gives the SOAPAction
            /// URI and the namespace of the wrapper elements. With Wrapped parameter style and
            /// Literal use, the request body is one AddGroup element with a child element per
            /// parameter, named after the C# parameter.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Group AddGroup(string groupName, AuthTyp atype, bool isActive, string emailDL, long[] roleIdArray, long[] vaultIdArray) {
                // The first argument must equal the C# method name, because Invoke uses it to find
                // this method's attributes and parameter metadata. The array must list values in
                // signature order, here six entries from groupName to vaultIdArray. Because the
                // array is typed object, a swap would still compile.
                object[] results = base.Invoke("AddGroup", new object[] {
                            groupName,
                            atype,
                            isActive,
                            emailDL,
                            roleIdArray,
                            vaultIdArray});
                // Invoke returns one slot for the return value, followed by any out parameters.
                // There are none here, so index 0 holds the deserialized result element, which is
                // cast back to Group.
                return ((Group)(results[0]));
            }
            
            /// <summary>
            /// AddGroupRole and the other void operations send the same header under the same
            /// binding. Their reply has no result to read, so returning without an exception is the
            /// only sign the call completed.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddGroupRole", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void AddGroupRole(long groupId, long roleId) {
                // The returned array is not kept. Both IDs are boxed into the parameter array,
                // group first and role second.
                base.Invoke("AddGroupRole", new object[] {
                            groupId,
                            roleId});
            }
            
            /// <summary>
            /// AddGroupsToGroup is the batch form of AddGroupToGroup below: one request carries a
            /// whole array of child IDs for a single parent.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddGroupsToGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void AddGroupsToGroup(long[] groupIdArray, long parentGroupId) {
                // groupIdArray stays a single entry of the object array rather than being spread
                // out. With IDs {4, 7} and parent 2, the array has two entries: the long[] {4, 7}
                // and 2. The serializer writes the IDs as a list inside one element.
                base.Invoke("AddGroupsToGroup", new object[] {
                            groupIdArray,
                            parentGroupId});
            }
            
            /// <summary>
            /// Single-ID variant of AddGroupsToGroup. Calling it in a loop costs one round trip per
            /// child group instead of one for all of them.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddGroupToGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void AddGroupToGroup(long groupId, long parentGroupId) {
                // The child groupId comes before parentGroupId, the same order as the batch form,
                // so the two calls differ only in the type of the first entry.
                base.Invoke("AddGroupToGroup", new object[] {
                            groupId,
                            parentGroupId});
            }
            
            /// <summary>
            /// AddGroupToVault sends a group ID and a vault ID. DeleteGroupFromVault further down
            /// takes the same two IDs in the same order.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddGroupToVault", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void AddGroupToVault(long groupId, long vaultId) {
                // Nothing here checks the IDs, so any rejection reaches the caller as an exception
                // from Invoke rather than as a return value.
                base.Invoke("AddGroupToVault", new object[] {
                            groupId,
                            vaultId});
            }
            
            /// <summary>
            /// AddUser sends nine values, including the password as an ordinary string element of
            /// the request body, and returns a User.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddUser", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public User AddUser(string userName, string password, AuthTyp atype, string firstName, string lastName, string email, bool isActive, long[] roleIdArray, long[] vaultIdArray) {
                // The order is userName, password, atype, firstName, lastName, email, isActive,
                // then the role and vault ID arrays. From atype onward, each value sits at the
                // same index as in UpdateUserInfo.
                object[] results = base.Invoke("AddUser", new object[] {
                            userName,
                            password,
                            atype,
                            firstName,
                            lastName,
                            email,
                            isActive,
                            roleIdArray,
                            vaultIdArray});
                return ((User)(results[0]));
            }
            
            /// <summary>
            /// AddUserRole has the shape of AddGroupRole with a user ID in the first slot.
            /// DeleteUserRole takes the same pair in the same order.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddUserRole", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void AddUserRole(long userId, long roleId) {
                base.Invoke("AddUserRole", new object[] {
                            userId,
                            roleId});
            }
            
            /// <summary>
            /// Batch counterpart of AddUserToGroup: all IDs in userIdArray go to one parent group
            /// in a single request.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddUsersToGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void AddUsersToGroup(long[] userIdArray, long parentGroupId) {
                // Neither a null nor an empty array is checked here. Either one is handed to the
                // serializer and the request is still sent.
                base.Invoke("AddUsersToGroup", new object[] {
                            userIdArray,
                            parentGroupId});
            }
            
            /// <summary>
            /// Single-user form. For several users, AddUsersToGroup needs one round trip instead of
            /// one per user.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/AddUserToGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void AddUserToGroup(long userId, long parentGroupId) {
                base.Invoke("AddUserToGroup", new object[] {
                            userId,
                            parentGroupId});
            }
            
            /// <summary>
            /// CheckRolePermissions sends an array of strings and gets back a bool array. The proxy
            /// does no pairing or length check between the two.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/CheckRolePermissions", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public bool[] CheckRolePermissions(string[] svcMethods) {
                // The whole string[] becomes the only entry of the parameter array and is
                // serialized inside a CheckRolePermissions wrapper element.
                object[] results = base.Invoke("CheckRolePermissions", new object[] {
                            svcMethods});
                // The cast accepts a bool[] or null; a null result passes through to the caller
                // unchanged.
                return ((bool[])(results[0]));
            }
            
            /// <summary>
            /// ClearCaches takes and returns nothing, so the request consists of the SOAPAction,
            /// the header and an empty wrapper element.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/ClearCaches", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void ClearCaches() {
                // An empty array is passed because the operation declares zero parameters, and the
                // array length must match that count.
                base.Invoke("ClearCaches", new object[0]);
            }
            
            /// <summary>
            /// DeleteGroupFromGroup takes the same child-then-parent pair of IDs as
            /// AddGroupToGroup.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/DeleteGroupFromGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void DeleteGroupFromGroup(long groupId, long parentGroupId) {
                base.Invoke("DeleteGroupFromGroup", new object[] {
                            groupId,
                            parentGroupId});
            }
            
            /// <summary>
            /// Same argument shape as AddGroupToVault: group ID first, vault ID second.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/DeleteGroupFromVault", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void DeleteGroupFromVault(long groupId, long vaultId) {
                base.Invoke("DeleteGroupFromVault", new object[] {
                            groupId,
                            vaultId});
            }
            
            /// <summary>
            /// DeleteGroupRole takes the group and role IDs in the order AddGroupRole sends them.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/DeleteGroupRole", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void DeleteGroupRole(long groupId, long roleId) {
                base.Invoke("DeleteGroupRole", new object[] {
                            groupId,
                            roleId});
            }
            
            /// <summary>
            /// Batch form of DeleteGroupFromGroup, with the same array-then-parent layout as
            /// AddGroupsToGroup.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/DeleteGroupsFromGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void DeleteGroupsFromGroup(long[] groupIdArray, long parentGroupId) {
                // The long[] is one entry of the parameter array, so a call with three IDs still
                // builds a two-entry array.
                base.Invoke("DeleteGroupsFromGroup", new object[] {
                            groupIdArray,
                            parentGroupId});
            }
            
            /// <summary>
            /// DeleteUserFromGroup pairs one user ID with a parent group ID, the shape
            /// AddUserToGroup uses.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/DeleteUserFromGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void DeleteUserFromGroup(long userId, long parentGroupId) {
                base.Invoke("DeleteUserFromGroup", new object[] {
                            userId,
                            parentGroupId});
            }
            
            /// <summary>
            /// DeleteUserRole sends the user ID and then the role ID, matching AddUserRole.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/DeleteUserRole", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void DeleteUserRole(long userId, long roleId) {
                base.Invoke("DeleteUserRole", new object[] {
                            userId,
                            roleId});
            }
            
            /// <summary>
            /// Batch form of DeleteUserFromGroup.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/DeleteUsersFromGroup", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void DeleteUsersFromGroup(long[] userIdArray, long parentGroupId) {
                // userIdArray travels as a single entry holding the whole long[], as in
                // AddUsersToGroup.
                base.Invoke("DeleteUsersFromGroup", new object[] {
                            userIdArray,
                            parentGroupId});
            }
            
            /// <summary>
            /// GetAllGroups and the two GetAll methods after it take no arguments and return an
            /// array cast from results[0].
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetAllGroups", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Group[] GetAllGroups() {
                // Each call fetches the list anew. The proxy keeps no copy, so repeated calls
                // repeat the round trip.
                object[] results = base.Invoke("GetAllGroups", new object[0]);
                // The cast passes a null result through as a null Group[], so a caller can receive
                // either null or an empty array.
                return ((Group[])(results[0]));
            }
            
            /// <summary>
            /// Returns Role[]. GetRolesByUserId further down returns the same element type for one
            /// user ID.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetAllRoles", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Role[] GetAllRoles() {
                object[] results = base.Invoke("GetAllRoles", new object[0]);
                return ((Role[])(results[0]));
            }
            
            /// <summary>
            /// Returns User[]. GetMemberUsersByGroupId returns the same element type for one group
            /// ID.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetAllUsers", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public User[] GetAllUsers() {
                object[] results = base.Invoke("GetAllUsers", new object[0]);
                return ((User[])(results[0]));
            }
            
            /// <summary>
            /// Returns only IDs, as long[]. GetGroupsByIds and GetGroupInfosByGroupIds take such an
            /// array to fetch full objects.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetChildGroupIdsByGroupId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public long[] GetChildGroupIdsByGroupId(long groupId) {
                object[] results = base.Invoke("GetChildGroupIdsByGroupId", new object[] {
                            groupId});
                // The cast is to a reference type, so a missing array yields null here instead of
                // an exception.
                return ((long[])(results[0]));
            }
            
            /// <summary>
            /// Parameterless getter for a single bool. SetCreateDomainUserOnLogin below sends one
            /// bool under the same binding.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetCreateDomainUserOnLogin", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public bool GetCreateDomainUserOnLogin() {
                object[] results = base.Invoke("GetCreateDomainUserOnLogin", new object[0]);
                // Unboxing to bool needs results[0] to be a boxed bool; a null there would throw
                // NullReferenceException rather than give false.
                return ((bool)(results[0]));
            }
            
            /// <summary>
            /// Looks up a group by numeric ID. GetGroupByName is the string-keyed form with the
            /// same Group return type.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetGroupById", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Group GetGroupById(long groupId) {
                object[] results = base.Invoke("GetGroupById", new object[] {
                            groupId});
                return ((Group)(results[0]));
            }
            
            /// <summary>
            /// The name is sent exactly as given, with no trimming or case change on the client.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetGroupByName", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Group GetGroupByName(string groupName) {
                object[] results = base.Invoke("GetGroupByName", new object[] {
                            groupName});
                return ((Group)(results[0]));
            }
            
            /// <summary>
            /// GetGroupInfoByGroupId returns GroupInfo, a different type from Group.
            /// UpdateGroupInfo returns that same type.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetGroupInfoByGroupId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public GroupInfo GetGroupInfoByGroupId(long groupId) {
                object[] results = base.Invoke("GetGroupInfoByGroupId", new object[] {
                            groupId});
                return ((GroupInfo)(results[0]));
            }
            
            /// <summary>
            /// Batch form of GetGroupInfoByGroupId: one request with an ID array and one
            /// GroupInfo[] back.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetGroupInfosByGroupIds", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public GroupInfo[] GetGroupInfosByGroupIds(long[] groupIdArray) {
                object[] results = base.Invoke("GetGroupInfosByGroupIds", new object[] {
                            groupIdArray});
                return ((GroupInfo[])(results[0]));
            }
            
            /// <summary>
            /// Takes an ID array, such as the one GetChildGroupIdsByGroupId or
            /// GetParentGroupIdsByGroupId returns, and yields Group objects.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetGroupsByIds", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Group[] GetGroupsByIds(long[] groupIdArray) {
                object[] results = base.Invoke("GetGroupsByIds", new object[] {
                            groupIdArray});
                return ((Group[])(results[0]));
            }
            
            /// <summary>
            /// Batch lookup by name. groupNameArray is sent as one list of strings.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetGroupsByNames", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Group[] GetGroupsByNames(string[] groupNameArray) {
                object[] results = base.Invoke("GetGroupsByNames", new object[] {
                            groupNameArray});
                return ((Group[])(results[0]));
            }
            
            /// <summary>
            /// Returns Group objects directly, whereas GetChildGroupIdsByGroupId returns only long
            /// IDs for a group.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetMemberGroupsByGroupId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Group[] GetMemberGroupsByGroupId(long groupId) {
                object[] results = base.Invoke("GetMemberGroupsByGroupId", new object[] {
                            groupId});
                return ((Group[])(results[0]));
            }
            
            /// <summary>
            /// Lookup from a group ID to a User[].
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetMemberUsersByGroupId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public User[] GetMemberUsersByGroupId(long groupId) {
                object[] results = base.Invoke("GetMemberUsersByGroupId", new object[] {
                            groupId});
                return ((User[])(results[0]));
            }
            
            /// <summary>
            /// ID-only lookup like GetChildGroupIdsByGroupId. Pass its long[] to GetGroupsByIds to
            /// get Group objects.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetParentGroupIdsByGroupId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public long[] GetParentGroupIdsByGroupId(long groupId) {
                object[] results = base.Invoke("GetParentGroupIdsByGroupId", new object[] {
                            groupId});
                return ((long[])(results[0]));
            }
            
            /// <summary>
            /// GetPermissionsByRoleId and GetPermissionsByUserId share the Permis[] return type and
            /// differ only in which kind of ID is sent.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetPermissionsByRoleId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Permis[] GetPermissionsByRoleId(long roleId) {
                object[] results = base.Invoke("GetPermissionsByRoleId", new object[] {
                            roleId});
                return ((Permis[])(results[0]));
            }
            
            /// <summary>
            /// Same shape as the role-keyed call above, with a user ID as the only argument.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetPermissionsByUserId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Permis[] GetPermissionsByUserId(long userId) {
                object[] results = base.Invoke("GetPermissionsByUserId", new object[] {
                            userId});
                return ((Permis[])(results[0]));
            }
            
            /// <summary>
            /// Returns Role[] for a user ID, the same element type as GetAllRoles.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetRolesByUserId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public Role[] GetRolesByUserId(long userId) {
                object[] results = base.Invoke("GetRolesByUserId", new object[] {
                            userId});
                return ((Role[])(results[0]));
            }
            
            /// <summary>
            /// Parameterless call returning a single ServerCfg object cast from results[0].
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetServerConfiguration", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public ServerCfg GetServerConfiguration() {
                object[] results = base.Invoke("GetServerConfiguration", new object[0]);
                return ((ServerCfg)(results[0]));
            }
            
            /// <summary>
            /// GetUserByUserId returns User, while GetUserInfoByUserId below returns UserInfo for
            /// the same kind of ID.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetUserByUserId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public User GetUserByUserId(long userId) {
                object[] results = base.Invoke("GetUserByUserId", new object[] {
                            userId});
                return ((User)(results[0]));
            }
            
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetUserInfoByUserId", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public UserInfo GetUserInfoByUserId(long userId) {
                object[] results = base.Invoke("GetUserInfoByUserId", new object[] {
                            userId});
                return ((UserInfo)(results[0]));
            }
            
            /// <summary>
            /// Batch form of GetUserInfoByUserId: an ID array in, a UserInfo[] out.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/GetUserInfosByUserIds", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public UserInfo[] GetUserInfosByUserIds(long[] userIdArray) {
                object[] results = base.Invoke("GetUserInfosByUserIds", new object[] {
                            userIdArray});
                return ((UserInfo[])(results[0]));
            }
            
            /// <summary>
            /// Sends one bool, and the reply carries nothing to read.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/SetCreateDomainUserOnLogin", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void SetCreateDomainUserOnLogin(bool flag) {
                base.Invoke("SetCreateDomainUserOnLogin", new object[] {
                            flag});
            }
            
            /// <summary>
            /// UpdateGroupInfo sends nine values describing a group and returns the GroupInfo from
            /// the response.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/UpdateGroupInfo", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public GroupInfo UpdateGroupInfo(long groupId, string groupName, AuthTyp atype, string emailDL, bool isActive, long[] roleIdArray, long[] vaultIdArray, long[] userIdArray, long[] groupIdArray) {
                // The order is groupId, groupName, atype, emailDL, isActive, then the role, vault,
                // user and group ID arrays. Here emailDL comes before isActive, while AddGroup
                // sends isActive first. A swap in this object array would still compile.
                object[] results = base.Invoke("UpdateGroupInfo", new object[] {
                            groupId,
                            groupName,
                            atype,
                            emailDL,
                            isActive,
                            roleIdArray,
                            vaultIdArray,
                            userIdArray,
                            groupIdArray});
                // Unlike UpdateUserInfo, which is void, this method returns results[0] cast to
                // GroupInfo.
                return ((GroupInfo)(results[0]));
            }
            
            /// <summary>
            /// UpdatePassword is the only method here that sends a password for an existing user
            /// ID; UpdateUserInfo takes none.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/UpdatePassword", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void UpdatePassword(long userId, string password) {
                // The password is sent as an ordinary string entry, after the user ID.
                base.Invoke("UpdatePassword", new object[] {
                            userId,
                            password});
            }
            
            /// <summary>
            /// UpdateUser sends four values, a subset of what UpdateUserInfo sends, and returns
            /// nothing.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/UpdateUser", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void UpdateUser(long userId, string firstName, string lastName, string email) {
                base.Invoke("UpdateUser", new object[] {
                            userId,
                            firstName,
                            lastName,
                            email});
            }
            
            /// <summary>
            /// UpdateUserInfo sends userName, atype, first and last name, email, the active flag
            /// and the role and vault ID arrays for one user ID in a single void call.
            /// </summary>
            [global::System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue")]
            [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://AutodeskDM/Services/Admin/2/3/2016/AdminService/UpdateUserInfo", RequestNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", ResponseNamespace="http://AutodeskDM/Services/Admin/2/3/2016/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public void UpdateUserInfo(long userId, string userName, AuthTyp atype, string firstName, string lastName, string email, bool isActive, long[] roleIdArray, long[] vaultIdArray) {
                // Compared with AddUser, userId takes the first slot and password is absent. From
                // atype onward each value keeps its AddUser index; for example, email is at index
                // 5 in both.
                base.Invoke("UpdateUserInfo", new object[] {
                            userId,
                            userName,
                            atype,
                            firstName,
                            lastName,
                            email,
                            isActive,
                            roleIdArray,
                            vaultIdArray});
            }

            /// <summary>
            /// The explicit implementation keeps Timeout off the class's public members, so only an
            /// IWebServiceInternal reference reaches it. It reads and writes the base class's
            /// Timeout, which applies to every later Invoke from this instance.
            /// </summary>
            int IWebServiceInternal.Timeout
            {
              get { return base.Timeout; }
              // The value is passed straight to the base property with no check here, so the base
              // decides how zero or negative values are handled.
              set { base.Timeout = value; }
            }
        }
        #pragma warning restore 1591
    }
