using System;
using System.Reflection;

namespace TalvaTro.Attributes
{
    /// <summary>
    /// Attribute lookup by the attribute class's short name, with no namespace, e.g.
    /// "BrowsableAttribute".
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// HasAttribute
        /// </summary>
        /// <param name="propertyInfo">PropertyInfo</param>
        /// <param name="attributeName">string attribute name</param>
        /// <returns>bool</returns>
        public static bool HasAttribute(PropertyInfo propertyInfo, string attributeName)
        {
            return GetAttribute(propertyInfo, attributeName) != null;
        }

        /// <summary>
        /// HasAttribute
        /// </summary>
        /// <param name="memberInfo">MemberInfo</param>
        /// <param name="attributeName">string attribute name</param>
        /// <returns>bool</returns>
        public static bool HasAttribute(MemberInfo memberInfo, string attributeName)
        {
            return GetAttribute(memberInfo, attributeName) != null;
        }

        /// <summary>
        /// HasAttribute
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="attributeName">string attribute name</param>
        /// <param name="inherit">inherit</param>
        /// <returns>bool</returns>
        public static bool HasAttribute(Type type, string attributeName, bool inherit)
        {
            object attribute = GetAttribute<Type>(type, attributeName, inherit);
            return attribute != null;
        }

        /// <summary>
        /// GetAttribute
        /// </summary>
        /// <param name="propertyInfo">PropertyInfo</param>
        /// <param name="attributeName">string attribute name</param>
        /// <returns>Attribute</returns>
        public static object GetAttribute(PropertyInfo propertyInfo, string attributeName)
        {
            return GetAttribute<PropertyInfo>(propertyInfo, attributeName);
        }

        /// <summary>
        /// Bug - doesn't search in interfaces
        /// GetAttribute
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="attributeName">string attribute name</param>
        /// <returns>Object attribute</returns>
        public static object GetAttribute(MemberInfo type, string attributeName)
        {
            return GetAttribute<MemberInfo>(type, attributeName);
        }

        /// <summary>
        /// Bug - doesn't search in interfaces
        /// GetAttribute
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="attributeName">string attribute name</param>
        /// <returns>object</returns>
        public static object GetAttribute(Type type, string attributeName)
        {
            return GetAttribute<Type>(type, attributeName);
        }

        /// <summary>
        /// Bug - doesn't search in interfaces
        /// GetAttribute
        /// </summary>
        /// <typeparam name="T">Type of element</typeparam>
        /// <param name="type">type</param>
        /// <param name="attributeName">string attribute name</param>
        /// <param name="inherit">inherit</param>
        /// <returns>object</returns>
        static object GetAttribute<T>(T type, string attributeName, bool inherit)
        {
            // The cast throws InvalidCastException if T is not an ICustomAttributeProvider;
            // PropertyInfo, MemberInfo and Type all are.
            ICustomAttributeProvider customAttributeProvider = (ICustomAttributeProvider)type;
            object[] attributes = customAttributeProvider.GetCustomAttributes(inherit);

            foreach (object attribute in attributes)
            {
                Type attType = attribute.GetType();
                // Only the exact Name is compared, so "Browsable" does not match
                // "BrowsableAttribute", and the first of several same-named attributes is
                // returned.
                if (attType.Name == attributeName)
                {
                    return attribute;
                }
            }
            return null;
        }

        /// <summary>
        /// Bug - doesn't search in interfaces
        /// GetAttribute
        /// </summary>
        /// <typeparam name="T">Type of element</typeparam>
        /// <param name="type">type</param>
        /// <param name="attributeName">string attribute name</param>
        /// <returns>object</returns>
        static object GetAttribute<T>(T type, string attributeName)
        {
            // The overloads without the flag always include inherited attributes.
            return GetAttribute<T>(type, attributeName, true);
        }

    }
}
