/*
 * Declares CursorMode, an enum with no named members, so only its default or cast values exist.
 */
namespace Sage.Data.Pervasive.Transactional
{
	public enum CursorMode
	{
	}
}
