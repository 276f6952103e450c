/*
 * Sets a named member on an ExpandoObject through its dictionary view, overwriting any existing
 * value under that name.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace Branerex.Extensions
{
    public static class ExpandoObjectExtensions
    {
        public static void AddProperty(this ExpandoObject expando, string propertyName, object propertyValue)
        {
            var expandoDict = expando as IDictionary<string, object>;
            if (expandoDict.ContainsKey(propertyName))
                expandoDict[propertyName] = propertyValue;
            else
                expandoDict.Add(propertyName, propertyValue);
        }
    }
}
