namespace NORLETEC.Framework.GuidanceManager.Model
{
	/// <summary>A guidance entry as the guidance service saves and finds it.</summary>
	public class GuidanceDto { }

	/// <summary>A loaded form as the form scanner lists it.</summary>
	public class Form { }

	/// <summary>A node of a form's tree whose children the form scanner loads.</summary>
	public class Node { }
}
