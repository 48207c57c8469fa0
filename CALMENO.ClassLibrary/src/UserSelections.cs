/*
 * Internal class with no members.
 */
namespace CALMENO.ClassLibrary
{
	internal class UserSelections
	{
	}
}
