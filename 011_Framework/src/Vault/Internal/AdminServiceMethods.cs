/*
 * Wraps the session's user and permission lookups in the web-service types. GetUserByUserId copies
 * Id and Name into a new User, or returns null when the session returns none.
 * GetPermissionsByUserId wraps each returned permission id in a Permis and keeps their order.
 */
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.DataManagement.Client.Framework.Vault.Internal.ConnectionServiceMethods
{
    /// <summary>
    /// The server's administration service: users and their permissions.
    /// </summary>
    public static class AdminServiceMethods
    {
        public static User GetUserByUserId(Connection connection, long userId)
        {
            var user = connection.Session.GetUser(userId);
            return user == null ? null : new User { Id = user.Id, Name = user.Name };
        }

        public static Permis[] GetPermissionsByUserId(Connection connection, long userId)
        {
            return connection.Session.GetPermissions(userId).Select(id => new Permis { Id = id }).ToArray();
        }
    }
}
