/*
 * Builds T objects, optionally from constructor values, for the type string it reports.
 */
using System;

namespace ZalmeDor.Factory
{
    public interface IBaseBuilder<T>
    {
        T Build();
        T Build(object[] constructorValues);
        string Type
        {
            get;
        }
    }
}
