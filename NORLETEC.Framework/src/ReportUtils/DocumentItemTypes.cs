namespace NORLETEC.Framework.ReportUtils {
	/// <summary>
	/// Enumerates types of items in a report.
	/// </summary>
	public enum DocumentItemTypes {
		/// <summary>
		/// Unknown is zero, so an unclassified item reads as Unknown.
		/// </summary>
		Unknown,
		Form,
		SketchForm,
		ReplicatedImageForm,
		MissingForm,
		Attachment
	}
}
