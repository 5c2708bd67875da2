/*
 * Maps a folder path through the hosting HTTP context's MapPath call.
 */
namespace NORLETEC.Framework.GuidanceManager.Services {
	public interface IHttpContext {
		string MapPath(string folder);
	}
}
