// Stand-in for the RemObjects SDK: the serializer that the generated ReadComplex/WriteComplex
// methods and the proxies call. Values go in order; names are only for the reader of the code.
using System;
using System.IO;
using System.Text;
using RemObjects.SDK.Exceptions;
using RemObjects.SDK.Types;

namespace RemObjects.SDK
{
    public abstract class Serializer
    {
        /// <summary>Complex types stream their fields in declaration order.</summary>
        public virtual bool RecordStrictOrder => true;

        public abstract void WriteWideString(string name, string value);
        public abstract void WriteAnsiString(string name, string value);
        public abstract void WriteInt32(string name, int value);
        public abstract void WriteInt64(string name, long value);
        public abstract void WriteDouble(string name, double value);
        public abstract void WriteDecimal(string name, decimal value);
        public abstract void WriteBoolean(string name, bool value);
        public abstract void WriteDateTime(string name, DateTime value);
        public abstract string ReadWideString(string name);
        public abstract string ReadAnsiString(string name);
        public abstract int ReadInt32(string name);
        public abstract long ReadInt64(string name);
        public abstract double ReadDouble(string name);
        public abstract decimal ReadDecimal(string name);
        public abstract bool ReadBoolean(string name);
        public abstract DateTime ReadDateTime(string name);

        protected abstract void WriteEnum(string name, int value);
        protected abstract int ReadEnum(string name);
        protected abstract void WriteBinary(string name, Binary value);
        protected abstract Binary ReadBinary(string name);
        /// <summary>Writes the start of an array (count), or a null; false for null.</summary>
        protected abstract bool BeginWriteArray(string name, Array value);
        /// <summary>The element count, or -1 for null.</summary>
        protected abstract int BeginReadArray(string name);
        /// <summary>Writes the start of a complex value (its type name), or a null; false for null.</summary>
        protected abstract bool BeginWriteComplex(string name, ComplexType value);
        /// <summary>The type name of the complex value, or null for null.</summary>
        protected abstract string BeginReadComplex(string name);

        /// <summary>Writes any value of a declared type: scalars, enums, Binary, arrays and complex types.</summary>
        public virtual void Write(string name, object value, Type type, StreamingFormat format)
        {
            if (type == typeof(string))
            {
                if (format == StreamingFormat.AnsiString) WriteAnsiString(name, (string)value);
                else WriteWideString(name, (string)value);
            }
            else if (type == typeof(int)) WriteInt32(name, (int)value);
            else if (type == typeof(long)) WriteInt64(name, (long)value);
            else if (type == typeof(double)) WriteDouble(name, (double)value);
            else if (type == typeof(decimal)) WriteDecimal(name, (decimal)value);
            else if (type == typeof(bool)) WriteBoolean(name, (bool)value);
            else if (type == typeof(DateTime)) WriteDateTime(name, (DateTime)value);
            else if (type.IsEnum) WriteEnum(name, Convert.ToInt32(value));
            else if (typeof(Binary).IsAssignableFrom(type)) WriteBinary(name, (Binary)value);
            else if (type.IsArray)
            {
                var array = (Array)value;
                if (BeginWriteArray(name, array))
                    foreach (object item in array) Write(null, item, type.GetElementType(), format);
            }
            else if (typeof(ComplexType).IsAssignableFrom(type))
            {
                var complex = (ComplexType)value;
                if (BeginWriteComplex(name, complex)) complex.WriteComplex(this);
            }
            else throw new NotSupportedException("Type " + type + " cannot be streamed.");
        }

        /// <summary>Reads a value written by Write with the same declared type.</summary>
        public virtual object Read(string name, Type type, StreamingFormat format)
        {
            if (type == typeof(string))
                return format == StreamingFormat.AnsiString ? ReadAnsiString(name) : ReadWideString(name);
            if (type == typeof(int)) return ReadInt32(name);
            if (type == typeof(long)) return ReadInt64(name);
            if (type == typeof(double)) return ReadDouble(name);
            if (type == typeof(decimal)) return ReadDecimal(name);
            if (type == typeof(bool)) return ReadBoolean(name);
            if (type == typeof(DateTime)) return ReadDateTime(name);
            if (type.IsEnum) return Enum.ToObject(type, ReadEnum(name));
            if (typeof(Binary).IsAssignableFrom(type)) return ReadBinary(name);
            if (type.IsArray)
            {
                int count = BeginReadArray(name);
                if (count < 0) return null;
                Type elementType = type.GetElementType();
                Array array = Array.CreateInstance(elementType, count);
                for (int i = 0; i < count; i++) array.SetValue(Read(null, elementType, format), i);
                return array;
            }
            if (typeof(ComplexType).IsAssignableFrom(type))
            {
                string typeName = BeginReadComplex(name);
                if (typeName == null) return null;
                Type actual = TypeManager.FindType(typeName, type)
                    ?? throw new InvalidStreamException("Unknown type " + typeName + " where " + type.Name + " was expected.");
                var complex = (ComplexType)TypeManager.CreateInstance(actual);
                complex.ReadComplex(this);
                return complex;
            }
            throw new NotSupportedException("Type " + type + " cannot be streamed.");
        }
    }
}

namespace RemObjects.SDK.IO
{
    /// <summary>
    /// The binary stream format of BinMessage: each value is a one-byte tag and its data, so a
    /// reader that expects another kind of value fails with InvalidStreamException.
    /// </summary>
    public class BinSerializer : Serializer
    {
        enum Tag : byte { Null, Int32, Int64, Double, Decimal, Boolean, DateTime, String, Enum, Binary, Array, Complex }

        readonly BinaryWriter writer;
        readonly BinaryReader reader;

        public BinSerializer(Stream stream, bool forWriting)
        {
            if (forWriting) writer = new BinaryWriter(stream, Encoding.UTF8, true);
            else reader = new BinaryReader(stream, Encoding.UTF8, true);
        }

        void Put(Tag tag) => writer.Write((byte)tag);

        /// <summary>Reads the next tag; true when it is <paramref name="expected"/>, false for Null where allowed.</summary>
        bool Take(Tag expected, string name, bool nullable = false)
        {
            int b;
            try { b = reader.ReadByte(); }
            catch (EndOfStreamException) { throw new InvalidStreamException("Message ends before " + (name ?? expected.ToString()) + "."); }
            var tag = (Tag)b;
            if (tag == expected) return true;
            if (nullable && tag == Tag.Null) return false;
            throw new InvalidStreamException("Expected " + expected + " for " + (name ?? "item") + ", found " + tag + ".");
        }

        T Get<T>(Func<T> read)
        {
            try { return read(); }
            catch (EndOfStreamException) { throw new InvalidStreamException("Message ends inside a value."); }
        }

        void PutString(string value)
        {
            if (value == null) { Put(Tag.Null); return; }
            Put(Tag.String);
            writer.Write(value);
        }

        string GetString(string name) => Take(Tag.String, name, true) ? Get(reader.ReadString) : null;

        public override void WriteWideString(string name, string value) => PutString(value);
        /// <summary>
        /// Ansi strings are written exactly like wide strings here, with the same String tag and
        /// UTF-8 text, so the format choice changes nothing on the wire; the RemObjects SDK binary
        /// format streams AnsiString and WideString in different encodings.
        /// </summary>
        public override void WriteAnsiString(string name, string value) => PutString(value);
        public override void WriteInt32(string name, int value) { Put(Tag.Int32); writer.Write(value); }
        public override void WriteInt64(string name, long value) { Put(Tag.Int64); writer.Write(value); }
        public override void WriteDouble(string name, double value) { Put(Tag.Double); writer.Write(value); }
        public override void WriteDecimal(string name, decimal value) { Put(Tag.Decimal); writer.Write(value); }
        public override void WriteBoolean(string name, bool value) { Put(Tag.Boolean); writer.Write(value); }
        public override void WriteDateTime(string name, DateTime value) { Put(Tag.DateTime); writer.Write(value.ToBinary()); }
        public override string ReadWideString(string name) => GetString(name);
        public override string ReadAnsiString(string name) => GetString(name);
        public override int ReadInt32(string name) { Take(Tag.Int32, name); return Get(reader.ReadInt32); }
        public override long ReadInt64(string name) { Take(Tag.Int64, name); return Get(reader.ReadInt64); }
        public override double ReadDouble(string name) { Take(Tag.Double, name); return Get(reader.ReadDouble); }
        public override decimal ReadDecimal(string name) { Take(Tag.Decimal, name); return Get(reader.ReadDecimal); }
        public override bool ReadBoolean(string name) { Take(Tag.Boolean, name); return Get(reader.ReadBoolean); }
        public override DateTime ReadDateTime(string name) { Take(Tag.DateTime, name); return DateTime.FromBinary(Get(reader.ReadInt64)); }

        protected override void WriteEnum(string name, int value) { Put(Tag.Enum); writer.Write(value); }
        protected override int ReadEnum(string name) { Take(Tag.Enum, name); return Get(reader.ReadInt32); }

        protected override void WriteBinary(string name, Binary value)
        {
            if (value == null) { Put(Tag.Null); return; }
            Put(Tag.Binary);
            byte[] data = value.ToArray();
            writer.Write(data.Length);
            writer.Write(data);
        }

        protected override Binary ReadBinary(string name)
        {
            if (!Take(Tag.Binary, name, true)) return null;
            int length = Get(reader.ReadInt32);
            byte[] data = Get(() => reader.ReadBytes(length));
            if (data.Length != length) throw new InvalidStreamException("Message ends inside " + name + ".");
            return new Binary(data);
        }

        protected override bool BeginWriteArray(string name, Array value)
        {
            if (value == null) { Put(Tag.Null); return false; }
            Put(Tag.Array);
            writer.Write(value.Length);
            return true;
        }

        protected override int BeginReadArray(string name) => Take(Tag.Array, name, true) ? Get(reader.ReadInt32) : -1;

        protected override bool BeginWriteComplex(string name, ComplexType value)
        {
            if (value == null) { Put(Tag.Null); return false; }
            Put(Tag.Complex);
            writer.Write(value.GetType().Name);
            return true;
        }

        protected override string BeginReadComplex(string name) => Take(Tag.Complex, name, true) ? Get(reader.ReadString) : null;
    }
}
