/*
 * Keeps one builder per type name in a dictionary keyed by the builder's Type. AddBuilder
 * registers a builder, GetBuilder looks one up, and Create passes the call on to that builder's
 * Build. The generic Create overloads use KObj's simple class name as the key and cast the result,
 * so a builder must be registered under exactly that name.
 */
using System;
using System.Collections.Generic;

namespace ZalmeDor.Factory
{
    /// <summary>
    /// Builders kept by their Type; an object is created by the builder of its type name.
    /// </summary>
    public class CBaseFactory<TObj, TBuilder> : IBaseFactory<TObj, TBuilder> where TBuilder : IBaseBuilder<TObj>
    {
        protected Dictionary<string, TBuilder> m_Builders = new Dictionary<string, TBuilder>();

        public void AddBuilder(TBuilder builder)
        {
            AddBuilder(builder, false);
        }

        public void AddBuilder(TBuilder builder, bool repalce)
        {
            // A second builder under the same Type throws unless replace is true; with replace, it
            // overwrites the first.
            if (m_Builders.ContainsKey(builder.Type) && !repalce)
                throw new DuplicateBuilderException("Builder already exists: " + builder.Type);
            m_Builders[builder.Type] = builder;
        }

        public TBuilder GetBuilder(string type)
        {
            TBuilder builder;
            // An unknown type throws NoBuilderException instead of returning a default builder.
            if (!m_Builders.TryGetValue(type, out builder))
                throw new NoBuilderException("No builder for: " + type);
            return builder;
        }

        public TObj Create(string type)
        {
            return GetBuilder(type).Build();
        }

        public TObj Create(string type, object[] constructorValues)
        {
            return GetBuilder(type).Build(constructorValues);
        }

        public ICollection<TBuilder> GetAllBulders()
        {
            // These are live views of the dictionary, so they reflect builders added later.
            return m_Builders.Values;
        }

        public ICollection<string> GetAllBulderTypes()
        {
            return m_Builders.Keys;
        }

        public KObj Create<KObj>() where KObj : TObj
        {
            // Type.Name has no namespace, so for example a class Foo in any namespace is looked up
            // under the key "Foo".
            return (KObj)Create(typeof(KObj).Name);
        }

        public KObj Create<KObj>(object[] constructorValues) where KObj : TObj
        {
            return (KObj)Create(typeof(KObj).Name, constructorValues);
        }
    }
}
