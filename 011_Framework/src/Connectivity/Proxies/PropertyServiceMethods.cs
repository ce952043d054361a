/*
 * Static wrappers that turn the connection session's property calls into the web service's PropDef
 * and PropInst shapes. GetProperties reads each entity's full value map once and keeps only the
 * requested definitions. SetProperties sends values as invariant-culture strings.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Connectivity.Request.Foundation.Proxies
{
    /// <summary>
    /// The server's property service: property definitions and the values of entities' properties.
    /// </summary>
    public static class PropertyServiceMethods
    {
        public static PropDef[] GetPropertyDefinitionsByEntityClassId(Connection connection, string entityClassId)
        {
            // Each definition's Name becomes DispName and its DataType becomes Typ.
            return connection.Session.GetPropertyDefinitions(entityClassId)
                   .Select(d => new PropDef { Id = d.Id, DispName = d.Name, Typ = d.DataType }).ToArray();
        }

        /// <summary>
        /// The values that the entities have of the properties, one PropInst each.
        /// </summary>
        public static PropInst[] GetProperties(Connection connection, string entityClassId, long[] entityIds, long[] propertyDefinitionIds)
        {
            // Results come entity by entity, in the requested definition order. A definition an
            // entity has no value for is skipped. For example, 2 entities by 3 definitions with
            // one value missing gives 5 results.
            var result = new List<PropInst>();
            foreach (long entityId in entityIds)
            {
                // One session call per entity.
                var values = connection.Session.GetProperties(entityId);
                foreach (long definition in propertyDefinitionIds)
                {
                    string value;
                    if (values.TryGetValue(definition, out value))
                    {
                        result.Add(new PropInst { EntityId = entityId, PropDefId = definition, Val = value });
                    }
                }
            }
            return result.ToArray();
        }

        public static void SetProperties(Connection connection, string entityClassId, long entityId, PropInst[] values)
        {
            // ToDictionary throws ArgumentException on a duplicate PropDefId. A null Val is sent
            // as an empty string, and 1.5 is sent as "1.5".
            connection.Session.SetProperties(entityId, values.ToDictionary(v => v.PropDefId, v => v.Val == null ? string.Empty : System.Convert.ToString(v.Val, System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
