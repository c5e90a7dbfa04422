// Stand-in for the host's Ocean API (Slb.Ocean.Core): only the members FaultPlus calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Slb.Ocean.Core
{
    public abstract class Plugin
    {
        public abstract IEnumerable<ModuleReference> Modules { get; }
        public abstract string AppVersion { get; }
        public abstract string Author { get; }
        public abstract string Contact { get; }
        public abstract IEnumerable<PluginIdentifier> Dependencies { get; }
        public abstract string Description { get; }
        public abstract string ImageResourceName { get; }
        public abstract string Name { get; }
        public abstract Uri PluginUri { get; }
        public abstract PluginIdentifier PluginId { get; }
        public abstract ModuleTrust Trust { get; }
    }

    public class ModuleReference
    {
        public ModuleReference(Type moduleType) { ModuleType = moduleType; }
        public Type ModuleType { get; private set; }
    }

    public class PluginIdentifier
    {
        readonly string typeName;
        readonly Version version;
        public PluginIdentifier(string typeName, Version version) { this.typeName = typeName; this.version = version; }
        public override string ToString() { return typeName + " " + version; }
    }

    public class ModuleTrust
    {
        public ModuleTrust(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public interface IModule : IDisposable
    {
        void Initialize();
        void Integrate();
        void IntegratePresentation();
        void Disintegrate();
    }

    public interface IDataSourceManager { }

    public interface ITransaction : IDisposable
    {
        void Lock(object domainObject);
        void Commit();
    }

    public static class DataManager
    {
        class SourceManager : IDataSourceManager { }
        /// <summary>
        /// Lock and Commit do nothing in this stub; in Ocean, Lock takes a domain object for
        /// writing within the transaction, and Commit applies the transaction's changes.
        /// </summary>
        class Transaction : ITransaction
        {
            public void Lock(object domainObject) { }
            public void Commit() { }
            public void Dispose() { }
        }

        public static readonly IDataSourceManager DataSourceManager = new SourceManager();
        public static ITransaction NewTransaction() { return new Transaction(); }
    }

    public abstract class DescribedArgumentsByReflection { }

    [AttributeUsage(AttributeTargets.Property)]
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string name, string description) { Name = name; Description = description; }
        public string Name { get; private set; }
        public string Description { get; private set; }
    }

    public static class DescribedArgumentsHelper
    {
        /// <summary>Copies every property marked [Description], whatever its getter's access.</summary>
        public static void Copy(object from, object to)
        {
            foreach (PropertyInfo p in from.GetType().GetProperties())
                if (p.IsDefined(typeof(DescriptionAttribute), true))
                    p.SetValue(to, p.GetGetMethod(true).Invoke(from, null), null);
        }
    }

    public interface IDescription
    {
        string Name { get; }
        string ShortDescription { get; }
        string Description { get; }
    }

    public interface IDescriptionSource
    {
        IDescription Description { get; }
    }

    public static class CoreSystem
    {
        /// <summary>The stand-in host offers no services: callers take their fall-back.</summary>
        public static T GetService<T>(object domainObject) where T : class { return null; }
    }
}
