/*
 * Exception type that Serializer throws when a code has a bad prefix, cannot be uncompressed or
 * cannot be deserialized. It wraps the underlying error when there is one.
 */
namespace Ch.Dradeto.ChMed16A.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    [Serializable]
    public sealed class ChMed16AException : Exception
    {
        /// <summary>
        /// The constructors are internal, so only this assembly can create the exception; outside
        /// code can only catch it.
        /// </summary>
        internal ChMed16AException() { }
        internal ChMed16AException(string message) : base(message) { }
        internal ChMed16AException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Used by binary serialization to rebuild the exception; GetObjectData adds no fields of
        /// its own.
        /// </summary>
        internal ChMed16AException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
