/*
 * Base for framework exceptions: the message constructors run string.Format over args and set
 * HResult to the framework base code.
 */
namespace NORLETEC.Framework {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Serves as the top level class that all framework exceptions should inherit from.
    /// </summary>
    [Serializable]
    public abstract class NORLETECFrameworkException : ApplicationException {

        public NORLETECFrameworkException() {
            this.HResult = (int)HResults.E_BaseNORLETECFramework;
        }

        /// <summary>
        /// HResult is not set here; it comes back from the serialized data.
        /// </summary>
        public NORLETECFrameworkException(SerializationInfo info, StreamingContext context) : base(info, context) {}

        /// <summary>
        /// string.Format throws if the message refers to an argument that was not passed, for
        /// example "{1}" with one arg.
        /// </summary>
        public NORLETECFrameworkException(string message, params object[] args) : base(string.Format(message, args)) {
            this.HResult = (int)HResults.E_BaseNORLETECFramework;
        }

        public NORLETECFrameworkException(Exception inner, string message, params object[] args) : base(string.Format(message, args), inner) {
            this.HResult = (int)HResults.E_BaseNORLETECFramework;
        }
    }
}
