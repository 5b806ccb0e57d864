namespace ObdeVik
{
    using System;
    using System.Reflection;

    public static class ExtObject
    {
        /// <summary>
        /// Reads a field or property by name, public or not, searching the base types too. For a
        /// TreeNode, "userData" is the field behind Tag on .NET. Returns null when no member has
        /// that name.
        /// </summary>
        public static object GetMemberValue(this object obj, string memberName)
        {
            if (obj == null || string.IsNullOrEmpty(memberName))
                return null;

            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(memberName, flags);
                if (field != null)
                    return field.GetValue(obj);

                PropertyInfo property = t.GetProperty(memberName, flags);
                if (property != null)
                    return property.GetValue(obj, null);
            }

            return null;
        }
    }
}
