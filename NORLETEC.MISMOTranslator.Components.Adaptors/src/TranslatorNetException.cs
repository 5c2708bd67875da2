/*
 * Exception that carries a TranslatorNetResult code along with a message built by string.Format;
 * the constructors taking a result or an inner exception both pass through the last constructor,
 * which alone sets Result.
 */
using System;

namespace NORLETEC.MISMOTranslator.Components.Adaptors {
	[Serializable()]
	public class TranslatorNetException : Exception {
		public TranslatorNetResult Result { get; private set; }

		public TranslatorNetException() {
		}

		public TranslatorNetException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
		}

		/// <summary>
		/// The message is a format string, so literal braces must be doubled or string.Format
		/// throws; Result keeps its default value here.
		/// </summary>
		public TranslatorNetException(string message, params object[] args)
			: base(string.Format(message, args)) {
		}

		/// <summary>
		/// Passes a null inner exception, so InnerException stays null.
		/// </summary>
		public TranslatorNetException(TranslatorNetResult result, string message, params object[] args)
			: this(null, result, message, args) {
		}

		/// <summary>
		/// With no explicit code, Result becomes GeneralError.
		/// </summary>
		public TranslatorNetException(Exception inner, string message, params object[] args)
			: this(inner, TranslatorNetResult.GeneralError, message, args) {
		}

		public TranslatorNetException(Exception inner, TranslatorNetResult result, string message, params object[] args)
			: base(string.Format(message, args), inner) {
				this.Result = result;
		}
	}
}
