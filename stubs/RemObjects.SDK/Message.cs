// Stand-in for the RemObjects SDK: the message the proxies fill and read (BinMessage), the
// client channels that carry it (WinInetHttpClientChannel over HTTP) and the proxy base classes.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using RemObjects.SDK.Client;
using RemObjects.SDK.Exceptions;
using RemObjects.SDK.IO;
using RemObjects.SDK.Types;

namespace RemObjects.SDK
{
    public enum MessageKind : byte { Request, Response, Exception }

    /// <summary>One call or its answer: names of library, interface and method, then the values in order.</summary>
    public interface IMessage
    {
        string LibraryName { get; }
        string InterfaceName { get; }
        string MessageName { get; }
        MessageKind Kind { get; }

        void InitializeRequestMessage(IChannel channel, string libraryName, string interfaceName, string messageName);
        void InitializeResponseMessage(string libraryName, string interfaceName, string messageName);
        /// <summary>Makes this message the answer that reports <paramref name="error"/>.</summary>
        void InitializeExceptionMessage(IMessage request, Exception error);
        void FinalizeMessage();
        void Clear();
        /// <summary>A new empty message with the same settings.</summary>
        IMessage Clone();
        void WriteToStream(Stream stream);
        void ReadFromStream(Stream stream);
        /// <summary>The exception an exception message carries, or null for any other message.</summary>
        Exception ReadException();

        void WriteWideString(string name, string value);
        void WriteAnsiString(string name, string value);
        void WriteInt32(string name, int value);
        void WriteInt64(string name, long value);
        void WriteDouble(string name, double value);
        void WriteDecimal(string name, decimal value);
        void WriteBoolean(string name, bool value);
        void WriteDateTime(string name, DateTime value);
        void Write(string name, object value, Type type, StreamingFormat format);
        string ReadWideString(string name);
        string ReadAnsiString(string name);
        int ReadInt32(string name);
        long ReadInt64(string name);
        double ReadDouble(string name);
        decimal ReadDecimal(string name);
        bool ReadBoolean(string name);
        DateTime ReadDateTime(string name);
        object Read(string name, Type type, StreamingFormat format);
    }

    /// <summary>Binary message: a short header, then the values as BinSerializer writes them, deflated when UseCompression is set.</summary>
    public class BinMessage : IMessage
    {
        static readonly byte[] Magic = Encoding.ASCII.GetBytes("ROB1");
        MemoryStream body;
        Serializer serializer;

        public bool UseCompression { get; set; }
        public string LibraryName { get; private set; }
        public string InterfaceName { get; private set; }
        public string MessageName { get; private set; }
        public MessageKind Kind { get; private set; }

        void Start(MessageKind kind, string libraryName, string interfaceName, string messageName)
        {
            Kind = kind;
            LibraryName = libraryName;
            InterfaceName = interfaceName;
            MessageName = messageName;
            body = new MemoryStream();
            serializer = new BinSerializer(body, true);
        }

        public void InitializeRequestMessage(IChannel channel, string libraryName, string interfaceName, string messageName)
            => Start(MessageKind.Request, libraryName, interfaceName, messageName);

        public void InitializeResponseMessage(string libraryName, string interfaceName, string messageName)
            => Start(MessageKind.Response, libraryName, interfaceName, messageName);

        public void InitializeExceptionMessage(IMessage request, Exception error)
        {
            Start(MessageKind.Exception, request?.LibraryName, request?.InterfaceName, request?.MessageName);
            serializer.WriteWideString("Class", error.GetType().Name);
            serializer.WriteWideString("Message", error.Message);
            PropertyInfo[] extra = ExtraProperties(error.GetType());
            serializer.WriteInt32("Count", extra.Length);
            foreach (PropertyInfo p in extra)
            {
                serializer.WriteWideString("Name", p.Name);
                serializer.WriteWideString("Value", (string)p.GetValue(error, null));
            }
        }

        /// <summary>String properties a ServerException subclass adds (e.g. ErrorMessage).</summary>
        static PropertyInfo[] ExtraProperties(Type type)
        {
            if (!typeof(ServerException).IsAssignableFrom(type)) return new PropertyInfo[0];
            return Array.FindAll(type.GetProperties(BindingFlags.Public | BindingFlags.Instance),
                p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                     && typeof(ServerException).IsAssignableFrom(p.DeclaringType) && p.DeclaringType != typeof(ServerException));
        }

        public Exception ReadException()
        {
            if (Kind != MessageKind.Exception) return null;
            string className = serializer.ReadWideString("Class");
            string message = serializer.ReadWideString("Message");
            Exception result;
            Type type = TypeManager.FindType(className, typeof(ServerException));
            if (type != null)
            {
                ConstructorInfo ctor = type.GetConstructor(new[] { typeof(string), typeof(bool) });
                result = ctor != null ? (Exception)ctor.Invoke(new object[] { message, true })
                                      : (Exception)Activator.CreateInstance(type, message);
            }
            else if (className == nameof(InvalidStreamException)) result = new InvalidStreamException(message);
            else result = new ServerException(message, true);
            int count = serializer.ReadInt32("Count");
            for (int i = 0; i < count; i++)
            {
                string name = serializer.ReadWideString("Name");
                string value = serializer.ReadWideString("Value");
                PropertyInfo p = result.GetType().GetProperty(name, typeof(string));
                if (p != null && p.CanWrite) p.SetValue(result, value, null);
            }
            return result;
        }

        public void FinalizeMessage() { }

        public void Clear()
        {
            body = null;
            serializer = null;
            LibraryName = InterfaceName = MessageName = null;
        }

        public IMessage Clone() => new BinMessage { UseCompression = UseCompression };

        public void WriteToStream(Stream stream)
        {
            var w = new BinaryWriter(stream, Encoding.UTF8, true);
            w.Write(Magic);
            w.Write((byte)Kind);
            w.Write(UseCompression);
            w.Write(LibraryName ?? "");
            w.Write(InterfaceName ?? "");
            w.Write(MessageName ?? "");
            w.Flush();
            byte[] data = Body.ToArray();
            if (UseCompression)
                using (var z = new DeflateStream(stream, CompressionMode.Compress, true)) z.Write(data, 0, data.Length);
            else
                stream.Write(data, 0, data.Length);
        }

        public void ReadFromStream(Stream stream)
        {
            var r = new BinaryReader(stream, Encoding.UTF8, true);
            try
            {
                byte[] magic = r.ReadBytes(Magic.Length);
                if (magic.Length != Magic.Length || Encoding.ASCII.GetString(magic) != "ROB1")
                    throw new InvalidStreamException("Not a binary message.");
                Kind = (MessageKind)r.ReadByte();
                UseCompression = r.ReadBoolean();
                LibraryName = r.ReadString();
                InterfaceName = r.ReadString();
                MessageName = r.ReadString();
                body = new MemoryStream();
                (UseCompression ? new DeflateStream(stream, CompressionMode.Decompress, true) : stream).CopyTo(body);
            }
            catch (EndOfStreamException) { throw new InvalidStreamException("Message header is incomplete."); }
            catch (InvalidDataException e) { throw new InvalidStreamException(e.Message); }
            body.Position = 0;
            serializer = new BinSerializer(body, false);
        }

        MemoryStream Body => body ?? throw new InvalidOperationException("The message is not initialized.");
        Serializer S => serializer ?? throw new InvalidOperationException("The message is not initialized.");

        public void WriteWideString(string name, string value) => S.WriteWideString(name, value);
        public void WriteAnsiString(string name, string value) => S.WriteAnsiString(name, value);
        public void WriteInt32(string name, int value) => S.WriteInt32(name, value);
        public void WriteInt64(string name, long value) => S.WriteInt64(name, value);
        public void WriteDouble(string name, double value) => S.WriteDouble(name, value);
        public void WriteDecimal(string name, decimal value) => S.WriteDecimal(name, value);
        public void WriteBoolean(string name, bool value) => S.WriteBoolean(name, value);
        public void WriteDateTime(string name, DateTime value) => S.WriteDateTime(name, value);
        public void Write(string name, object value, Type type, StreamingFormat format) => S.Write(name, value, type, format);
        public string ReadWideString(string name) => S.ReadWideString(name);
        public string ReadAnsiString(string name) => S.ReadAnsiString(name);
        public int ReadInt32(string name) => S.ReadInt32(name);
        public long ReadInt64(string name) => S.ReadInt64(name);
        public double ReadDouble(string name) => S.ReadDouble(name);
        public decimal ReadDecimal(string name) => S.ReadDecimal(name);
        public bool ReadBoolean(string name) => S.ReadBoolean(name);
        public DateTime ReadDateTime(string name) => S.ReadDateTime(name);
        public object Read(string name, Type type, StreamingFormat format) => S.Read(name, type, format);
    }

    public interface IChannel { }

    public interface IClientAsyncResult : IAsyncResult
    {
        /// <summary>The answered message; waits for the answer and raises the call's error.</summary>
        IMessage Message { get; }
    }

    public interface IClientChannel : IChannel
    {
        /// <summary>Sends the request and fills the same message with the answer; a server error is raised here.</summary>
        void Dispatch(IMessage message);
        IClientAsyncResult AsyncDispatch(IMessage message, AsyncCallback callback, object state);
    }

    public abstract class ClientChannel : IClientChannel
    {
        /// <summary>Carries the request bytes to the server and returns its answer.</summary>
        protected abstract Stream IntDispatch(MemoryStream request);

        public void Dispatch(IMessage message)
        {
            var request = new MemoryStream();
            message.WriteToStream(request);
            request.Position = 0;
            using (Stream response = IntDispatch(request))
                message.ReadFromStream(response);
            Exception error = message.ReadException();
            if (error != null) throw error;
        }

        public IClientAsyncResult AsyncDispatch(IMessage message, AsyncCallback callback, object state)
            => new ClientAsyncResult(this, message, callback, state);
    }

    /// <summary>HTTP client channel: posts each message to TargetUrl.</summary>
    public class WinInetHttpClientChannel : ClientChannel
    {
        public string TargetUrl { get; set; }
        /// <summary>Milliseconds to wait for an answer.</summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// This stub sends the request with the framework's HttpWebRequest, whereas the RemObjects
        /// SDK's WinInetHttpClientChannel goes through the Windows WinInet API. Timeout is handed
        /// to HttpWebRequest.Timeout in milliseconds, and the whole answer is copied into a
        /// MemoryStream before it is returned.
        /// </summary>
        protected override Stream IntDispatch(MemoryStream request)
        {
            var http = (HttpWebRequest)WebRequest.Create(TargetUrl);
            http.Method = "POST";
            http.ContentType = "application/octet-stream";
            http.Timeout = Timeout;
            http.ContentLength = request.Length;
            using (Stream s = http.GetRequestStream()) request.CopyTo(s);
            var answer = new MemoryStream();
            using (var response = (HttpWebResponse)http.GetResponse())
            using (Stream s = response.GetResponseStream())
                s.CopyTo(answer);
            answer.Position = 0;
            return answer;
        }
    }

    public interface IROService { }
    public interface IROService_Async { }

    /// <summary>A message and channel pair that proxies can be built from.</summary>
    public interface IRemoteService
    {
        IMessage Message { get; }
        IClientChannel ClientChannel { get; }
    }

    /// <summary>Base of the generated client proxies.</summary>
    public abstract class Proxy
    {
        readonly IMessage message;
        readonly string overrideInterfaceName;

        protected Proxy(IMessage aMessage, IClientChannel aClientChannel) : this(aMessage, aClientChannel, null) { }

        protected Proxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName)
        {
            message = aMessage ?? throw new ArgumentNullException(nameof(aMessage));
            __ClientChannel = aClientChannel ?? throw new ArgumentNullException(nameof(aClientChannel));
            overrideInterfaceName = aOverrideInterfaceName;
        }

        protected Proxy(IRemoteService aRemoteService) : this(aRemoteService.Message, aRemoteService.ClientChannel, null) { }

        protected Proxy(IRemoteService aRemoteService, string aOverrideInterfaceName)
            : this(aRemoteService.Message, aRemoteService.ClientChannel, aOverrideInterfaceName) { }

        protected IClientChannel __ClientChannel { get; }

        /// <summary>A fresh message per call, so calls from several threads don't share one.</summary>
        protected IMessage __GetMessage() => message.Clone();

        protected abstract string __GetInterfaceName();

        protected string __GetActiveInterfaceName() => overrideInterfaceName ?? __GetInterfaceName();
    }

    /// <summary>Base of the generated Begin/End proxies.</summary>
    public abstract class AsyncProxy : Proxy
    {
        protected AsyncProxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel) { }
        protected AsyncProxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) { }
        protected AsyncProxy(IRemoteService aRemoteService) : base(aRemoteService) { }
        protected AsyncProxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) { }
    }
}

namespace RemObjects.SDK.Client
{
    /// <summary>A call dispatched on the thread pool.</summary>
    public class ClientAsyncResult : IClientAsyncResult
    {
        readonly ManualResetEvent done = new ManualResetEvent(false);
        readonly IMessage message;
        Exception error;

        public ClientAsyncResult(IClientChannel channel, IMessage message, AsyncCallback callback, object state)
        {
            this.message = message;
            AsyncState = state;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try { channel.Dispatch(message); }
                catch (Exception e) { error = e; }
                IsCompleted = true;
                done.Set();
                callback?.Invoke(this);
            });
        }

        public IMessage Message
        {
            get
            {
                done.WaitOne();
                if (error != null) throw error;
                return message;
            }
        }

        public object AsyncState { get; }
        public WaitHandle AsyncWaitHandle => done;
        public bool CompletedSynchronously => false;
        public bool IsCompleted { get; private set; }
    }
}

namespace RemObjects.SDK.Proxies
{
    /// <summary>Holds the message and channel that proxies built from it use.</summary>
    public class RemoteService : IRemoteService
    {
        public RemoteService(IMessage message, IClientChannel clientChannel)
        {
            Message = message;
            ClientChannel = clientChannel;
        }

        public IMessage Message { get; }
        public IClientChannel ClientChannel { get; }
    }
}
