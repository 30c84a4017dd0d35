/*
 * Generic factory that keeps builders keyed by each builder's Type string. It creates objects
 * through the builder registered for a given string, with or without constructor values, and can
 * list all builders and their type strings.
 */
using System;
using System.Collections.Generic;

namespace ZalmeDor.Factory
{
    /// <summary>
    /// Generic base factory interface
    /// </summary>
    /// <typeparam name="TObj">Object type</typeparam>
    /// <typeparam name="TBuilder">Builder type</typeparam>
    public interface IBaseFactory<TObj,TBuilder> where TBuilder : IBaseBuilder<TObj>
    {
        void AddBuilder(TBuilder builder);
        /// <summary>
        /// Overload with a flag that says whether a builder whose type string is already registered
        /// should replace the existing one.
        /// </summary>
        void AddBuilder(TBuilder builder, bool repalce);

        TBuilder GetBuilder(string type);

        TObj Create(string type);
        TObj Create(string type, object[] constructorValues);
        System.Collections.Generic.ICollection<TBuilder> GetAllBulders();
        System.Collections.Generic.ICollection<string> GetAllBulderTypes();

        KObj Create<KObj>() where KObj : TObj;
        KObj Create<KObj>(object[] constructorValues) where KObj : TObj;
    }
}
