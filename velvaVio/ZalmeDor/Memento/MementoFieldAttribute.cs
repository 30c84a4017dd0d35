/*
 * Marker attribute, usable only on fields, carrying no data.
 */
using System;

namespace ZalmeDor.Memento
{
    [AttributeUsage(AttributeTargets.Field)]
    public class MementoFieldAttribute : System.Attribute
    {
        public MementoFieldAttribute()
        {
        }

    }
}
