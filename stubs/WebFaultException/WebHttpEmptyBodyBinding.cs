// Stand-in for how .NET's HTTP transport reads a request without a body: as an empty message, which
// the operation's formatter then can't read (answered by WebFaultErrorHandler). Mono's
// WebMessageEncoder throws on an empty JSON body while the request is still being received, where
// no error handler is asked, and that ends the process. A WebHttpBinding with its encoder wrapped;
// the services host serves on it.
using System.IO;
using System.ServiceModel.Channels;

namespace System.ServiceModel.Web
{
    public class WebHttpEmptyBodyBinding : CustomBinding
    {
        public WebHttpEmptyBodyBinding()
            : base(new WebHttpBinding())
        {
            var web = Elements.Find<MessageEncodingBindingElement>();
            Elements[Elements.IndexOf(web)] = new EncodingElement(web);
        }

        class EncodingElement : MessageEncodingBindingElement
        {
            readonly MessageEncodingBindingElement inner;

            public EncodingElement(MessageEncodingBindingElement inner)
            {
                this.inner = inner;
            }

            public override MessageVersion MessageVersion { get { return inner.MessageVersion; } set { inner.MessageVersion = value; } }

            public override BindingElement Clone()
            {
                return new EncodingElement((MessageEncodingBindingElement)inner.Clone());
            }

            public override MessageEncoderFactory CreateMessageEncoderFactory()
            {
                return new EncoderFactory(new Encoder(inner.CreateMessageEncoderFactory().Encoder));
            }

            public override T GetProperty<T>(BindingContext context)
            {
                return inner.GetProperty<T>(context);
            }
        }

        class EncoderFactory : MessageEncoderFactory
        {
            readonly MessageEncoder encoder;

            public EncoderFactory(MessageEncoder encoder)
            {
                this.encoder = encoder;
            }

            public override MessageEncoder Encoder { get { return encoder; } }
            public override MessageVersion MessageVersion { get { return encoder.MessageVersion; } }
        }

        class Encoder : MessageEncoder
        {
            readonly MessageEncoder inner;

            public Encoder(MessageEncoder inner)
            {
                this.inner = inner;
            }

            public override string ContentType { get { return inner.ContentType; } }
            public override string MediaType { get { return inner.MediaType; } }
            public override MessageVersion MessageVersion { get { return inner.MessageVersion; } }

            public override bool IsContentTypeSupported(string contentType)
            {
                return inner.IsContentTypeSupported(contentType);
            }

            public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
            {
                var body = new MemoryStream();
                stream.CopyTo(body);
                body.Position = 0;
                // Unlike the wrapped encoder, which is handed the request stream, this copies the
                // whole body into memory first. An empty body becomes a message with no action and
                // no body instead of reaching the wrapped encoder.
                return body.Length == 0 ? Message.CreateMessage(MessageVersion, (string)null) : inner.ReadMessage(body, maxSizeOfHeaders, contentType);
            }

            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
            {
                return buffer.Count == 0 ? Message.CreateMessage(MessageVersion, (string)null) : inner.ReadMessage(buffer, bufferManager, contentType);
            }

            public override void WriteMessage(Message message, Stream stream)
            {
                inner.WriteMessage(message, stream);
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                return inner.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
            }
        }
    }
}
