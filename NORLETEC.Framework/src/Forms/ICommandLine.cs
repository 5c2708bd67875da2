namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// Represents a form's command line.
	/// (Aka the form's PDF417, which is in the form of a comma separated value).
	/// </summary>
	public interface ICommandLine
	{
		/// <summary>
		/// Returns the command line as a string.
		/// </summary>
		/// <returns></returns>
		string ToString();

		/// <summary>
		/// Gets the number of parameters in the command line.
		/// </summary>
		int Count
		{
			// The number of comma-separated values after the last Parse.
			get;
		}

		/// <summary>
		/// Gets the string parameter at the specified index.
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		string this[int param]
		{
			// Zero-based and bounded by Count.
			get;
		}

		/// <summary>
		/// Parses the specified command line into a new set of parameters.
		/// </summary>
		/// <param name="cmdLine">The command line.</param>
		void Parse(string cmdLine);
	}
}
