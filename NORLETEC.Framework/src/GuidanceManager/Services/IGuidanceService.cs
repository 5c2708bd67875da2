using System.Collections.Generic;

using NORLETEC.Framework.GuidanceManager.Model;

namespace NORLETEC.Framework.GuidanceManager.Services
{
	/// <summary>
	/// Represents an entity service for the GuidanceDto entity.
	/// </summary>
	public interface IGuidanceService
	{
		/// <summary>
		/// Get takes a nullable id; what null returns is up to the implementation.
		/// </summary>
		void Save(GuidanceDto entity);
		IEnumerable<GuidanceDto> FindAll();
		GuidanceDto Get(long? id);
	}
}
