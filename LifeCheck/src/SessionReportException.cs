/*
 * Defines a serializable exception that carries a message and an optional inner exception, so it
 * can be rebuilt on the far side of a serialization boundary.
 */
using System;
using System.Runtime.Serialization;

/// <summary>
/// Client Wrapper for remaoting up the stack (Remoting/Serializable Extensions Pattern)
/// http://www.codeproject.com/KB/cs/SerializableExceptions.aspx
/// </summary>

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class SessionReportException : System.Exception
    {
        public SessionReportException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException.
        /// </summary>
        public SessionReportException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Used during deserialization to restore the state stored by the base exception.
        /// </summary>
        protected SessionReportException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
