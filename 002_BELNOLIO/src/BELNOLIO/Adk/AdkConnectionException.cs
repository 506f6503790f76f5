/*
 * An exception that carries two extra strings, Company and CommonFiles, which the public
 * constructors leave null until set through their properties; the serialization constructor and
 * GetObjectData read and write them under matching keys so they survive serialization.
 */
using System;
using System.Runtime.Serialization;

namespace BELNOLIO.Adk
{
    [Serializable()]
    public class AdkConnectionException : Exception
    {
        public AdkConnectionException() : base()
        {

        }
        public AdkConnectionException(string message) : base(message)
        {

        }
        public AdkConnectionException(string message, Exception innerException) : base(message, innerException)
        {

        }
        protected AdkConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Company = info.GetString("Company");
            CommonFiles = info.GetString("CommonFiles");
        }

        public string Company { get; set; }
        public string CommonFiles { get; set; }

        /// <summary>
        /// The keys written here must match those read in the protected constructor, or the value
        /// is lost when the exception is deserialized.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Company", Company);
            info.AddValue("CommonFiles", CommonFiles);
        }

    }
}
