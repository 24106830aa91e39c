/*
 * Contract for objects that reload their displayed text when the active language changes.
 */
namespace Localizator
{
	public interface ILocalizable
	{
		void RefreshStrings();
		void RegisterMe();
	}
}
