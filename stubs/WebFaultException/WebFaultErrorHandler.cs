// Stand-in for the part of .NET's WebHttpBehavior that Mono lacks: a WebFaultException<T> thrown
// by an operation is answered with its status code and its detail as the JSON body, any other
// error with 400 (the request body can't be read) or 500 and its message, and the host goes on
// serving (Mono's own fault reply can't be written as JSON and ends the process). The services
// host adds it to each WebServiceHost.
using System.Collections.ObjectModel;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace System.ServiceModel.Web
{
    public class WebFaultErrorHandler : IErrorHandler, IServiceBehavior
    {
        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            Type type = error.GetType();
            bool web = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(WebFaultException<>);
            // Any other error: 400 when the request body can't be read, 500 otherwise, its message as the detail.
            Type detailType = web ? type.GetGenericArguments()[0] : typeof(string);
            fault = Message.CreateMessage(version, null, web ? type.GetProperty("Detail").GetValue(error, null) : error.Message, new DataContractJsonSerializer(detailType));
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            var response = new HttpResponseMessageProperty { StatusCode = web ? (HttpStatusCode)type.GetProperty("StatusCode").GetValue(error, null)
                : error is SerializationException ? HttpStatusCode.BadRequest : HttpStatusCode.InternalServerError };
            response.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
            fault.Properties.Add(HttpResponseMessageProperty.Name, response);
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
                dispatcher.ErrorHandlers.Add(this);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
