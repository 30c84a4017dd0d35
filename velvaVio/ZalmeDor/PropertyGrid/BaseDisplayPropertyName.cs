/*
 * Subclasses turn a PropertyInfo into the name shown for that property.
 */
using System.Reflection;

namespace ZalmeDor.PropertyGrid
{
    public abstract class BaseDisplayPropertyName
    {
        public abstract string GetDisplayName(PropertyInfo pi);
    }
}
