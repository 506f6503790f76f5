// Stand-in for the RemObjects SDK: streaming attributes, type lookup, complex types, Binary and
// the exceptions the generated interface files of 008/012 use. Written from those callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RemObjects.SDK
{
    public enum StreamingFormat { Default, WideString, AnsiString, Binary, Decimal, Currency, Native, Double }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Interface)]
    public class RemotableAttribute : Attribute
    {
        public Type ActivatorClass { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field)]
    public class StreamAsAttribute : Attribute
    {
        public StreamAsAttribute(StreamingFormat format) { Format = format; }
        public StreamingFormat Format { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivatorAttribute : Attribute { }

    /// <summary>Creates instances of one remotable type when a message is read.</summary>
    public abstract class TypeActivator
    {
        public abstract object CreateInstance();
    }

    /// <summary>Assemblies searched for complex types and exceptions named on the wire.</summary>
    public static class TypeManager
    {
        public static readonly List<Assembly> TypeAssemblies = new List<Assembly>();
        static readonly Dictionary<string, Type> cache = new Dictionary<string, Type>();

        /// <summary>The type called <paramref name="name"/> (without namespace) that is a <paramref name="baseType"/>, or null.</summary>
        public static Type FindType(string name, Type baseType)
        {
            if (baseType.Name == name) return baseType;
            string key = baseType.FullName + "|" + name;
            lock (cache)
            {
                if (cache.TryGetValue(key, out Type t)) return t;
                var places = new List<Assembly>(TypeAssemblies) { baseType.Assembly, typeof(TypeManager).Assembly };
                t = places.Distinct().SelectMany(SafeTypes)
                    .FirstOrDefault(x => x.Name == name && baseType.IsAssignableFrom(x) && !x.IsAbstract);
                if (t != null) cache[key] = t;
                return t;
            }
        }

        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); }
        }

        /// <summary>A new instance through the type's activator class when it names one.</summary>
        public static object CreateInstance(Type type)
        {
            var remotable = (RemotableAttribute)Attribute.GetCustomAttribute(type, typeof(RemotableAttribute), false);
            if (remotable != null && remotable.ActivatorClass != null)
                return ((TypeActivator)Activator.CreateInstance(remotable.ActivatorClass)).CreateInstance();
            return Activator.CreateInstance(type, true);
        }
    }
}

namespace RemObjects.SDK.Types
{
    /// <summary>Base of every structure sent in a message; it streams itself through a Serializer.</summary>
    public abstract class ComplexType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void TriggerPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void ReadComplex(Serializer aSerializer) { }
        public virtual void WriteComplex(Serializer aSerializer) { }
    }

    /// <summary>A block of bytes sent as one value.</summary>
    public class Binary : MemoryStream
    {
        public Binary() { }
        public Binary(byte[] data) { Write(data, 0, data.Length); Position = 0; }

        /// <summary>Replaces the content with the rest of <paramref name="source"/>, from its current position.</summary>
        public void LoadFromStream(Stream source)
        {
            SetLength(0);
            source.CopyTo(this);
            Position = 0;
        }
    }

    /// <summary>An error raised by the server and raised again on the client.</summary>
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
        public ServerException(string message, bool fromServer) : base(message) { FromServer = fromServer; }
        public bool FromServer { get; }
    }
}

namespace RemObjects.SDK.Exceptions
{
    /// <summary>A message that does not hold what the reader expects (other version or damaged).</summary>
    public class InvalidStreamException : Exception
    {
        public InvalidStreamException(string message) : base(message) { }
    }
}
