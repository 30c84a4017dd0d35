/*
 * Value kinds that IConfigObject.Type can declare for a configuration entry.
 */
using System;
using System.Data.SqlClient;

namespace velvaVio.Data
{
    public enum ConfigObjectEnumeration
    {
        String,
        Int,
        Float,
        Double 
    }
}
