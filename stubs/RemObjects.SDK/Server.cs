// Stand-in for the RemObjects SDK server side: decodes a call by interface and method name,
// invokes the registered service object by reflection and answers with the result, the
// out-parameters or the exception; HttpServer carries this over HTTP (HttpListener).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;

namespace RemObjects.SDK.Server
{
    public class Invoker
    {
        readonly Dictionary<string, object> services = new Dictionary<string, object>();
        readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>When set, requests for another library are refused.</summary>
        public string LibraryName { get; set; }

        /// <summary>The message type answers are written in.</summary>
        public IMessage MessageTemplate { get; set; } = new BinMessage();

        /// <summary>
        /// Serves <paramref name="implementation"/> under <paramref name="interfaceName"/> (e.g. "Logistik_SPCS_Server").
        /// Its public methods (and those of the interfaces it implements) are callable by name.
        /// </summary>
        public void RegisterService(string interfaceName, object implementation)
        {
            lock (services) services[interfaceName] = implementation;
        }

        MethodInfo FindMethod(object service, string interfaceName, string methodName)
        {
            string key = interfaceName + "." + methodName;
            lock (methods)
            {
                if (methods.TryGetValue(key, out MethodInfo found)) return found;
                Type type = service.GetType();
                var candidates = new[] { type }.Concat(type.GetInterfaces())
                    .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Instance)).ToList();
                found = candidates.FirstOrDefault(m => m.Name == methodName)
                     ?? candidates.FirstOrDefault(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase));
                if (found != null) methods[key] = found;
                return found;
            }
        }

        static StreamingFormat FormatOf(ICustomAttributeProvider p)
        {
            var a = (StreamAsAttribute)p.GetCustomAttributes(typeof(StreamAsAttribute), false).FirstOrDefault();
            return a?.Format ?? StreamingFormat.Default;
        }

        /// <summary>Answers one request message read from <paramref name="request"/>, writing the answer to <paramref name="response"/>.</summary>
        public void Process(Stream request, Stream response)
        {
            IMessage message = MessageTemplate.Clone();
            IMessage answer = MessageTemplate.Clone();
            try
            {
                message.ReadFromStream(request);
                if (answer is BinMessage a && message is BinMessage m) a.UseCompression = m.UseCompression;
                Invoke(message, answer);
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                answer.InitializeExceptionMessage(message, e);
            }
            answer.FinalizeMessage();
            answer.WriteToStream(response);
        }

        void Invoke(IMessage request, IMessage answer)
        {
            if (request.Kind != MessageKind.Request) throw new Exceptions.InvalidStreamException("Not a request message.");
            if (LibraryName != null && request.LibraryName != LibraryName)
                throw new Types.ServerException("Unknown library " + request.LibraryName + ".");
            object service;
            lock (services) services.TryGetValue(request.InterfaceName, out service);
            if (service == null) throw new Types.ServerException("Unknown service " + request.InterfaceName + ".");
            MethodInfo method = FindMethod(service, request.InterfaceName, request.MessageName)
                ?? throw new Types.ServerException("Unknown method " + request.InterfaceName + "." + request.MessageName + ".");

            ParameterInfo[] parameters = method.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo p = parameters[i];
                Type type = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (p.IsOut && !p.IsIn) { args[i] = type.IsValueType ? Activator.CreateInstance(type) : null; continue; }
                args[i] = request.Read(p.Name, type, FormatOf(p));
            }
            object result = method.Invoke(service, args);

            answer.InitializeResponseMessage(request.LibraryName, request.InterfaceName, request.MessageName);
            if (method.ReturnType != typeof(void))
                answer.Write("Result", result, method.ReturnType, FormatOf(method.ReturnParameter));
            for (int i = 0; i < parameters.Length; i++)
                if (parameters[i].ParameterType.IsByRef)
                    answer.Write(parameters[i].Name, args[i], parameters[i].ParameterType.GetElementType(), FormatOf(parameters[i]));
        }
    }

    /// <summary>Serves an Invoker over HTTP: each POST body is one request message.</summary>
    public class HttpServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        Thread loop;

        /// <param name="prefix">HttpListener prefix, e.g. "http://127.0.0.1:9201/".</param>
        public HttpServer(Invoker invoker, string prefix)
        {
            Invoker = invoker;
            listener.Prefixes.Add(prefix);
        }

        public Invoker Invoker { get; }

        public void Start()
        {
            listener.Start();
            loop = new Thread(Listen) { IsBackground = true, Name = "RemObjects HttpServer" };
            loop.Start();
        }

        void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { if (listener.IsListening) continue; return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            try
            {
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                body.Position = 0;
                var answer = new MemoryStream();
                Invoker.Process(body, answer);
                context.Response.ContentType = "application/octet-stream";
                context.Response.ContentLength64 = answer.Length;
                answer.Position = 0;
                answer.CopyTo(context.Response.OutputStream);
            }
            catch (Exception)
            {
                // The client may have gone (response disposed) or the answer be half sent.
                try { context.Response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { context.Response.Close(); } catch (Exception) { }
            }
        }

        public void Stop()
        {
            if (listener.IsListening) listener.Stop();
        }

        public void Dispose()
        {
            Stop();
            listener.Close();
        }
    }
}
