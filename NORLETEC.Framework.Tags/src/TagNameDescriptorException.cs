using System;

namespace NORLETEC.Framework.Tags
{
	/// <summary>
	/// Thrown when a tag name or one of its parts is not valid.
	/// </summary>
	[Serializable]
	public class TagNameDescriptorException : NORLETECFrameworkException
	{
		public TagNameDescriptorException() : base("Invalid tag name.") { }

		public TagNameDescriptorException(string message) : base(message) { }
	}
}
