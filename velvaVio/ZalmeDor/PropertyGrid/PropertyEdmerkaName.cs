/*
 * Subclasses return the Edmerka string for a given PropertyInfo.
 */
using System.Reflection;

namespace ZalmeDor.PropertyGrid
{
    public abstract class PropertyEdmerkaName
    {
        public abstract string GetEdmerka(PropertyInfo pi);
    }
}
