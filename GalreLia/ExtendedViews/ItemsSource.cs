/*
 * Declares an internal class whose only member is a parameterless constructor.
 */
namespace GalreLia.ExtendedViews
{
	internal class ItemsSource
	{
		public ItemsSource ()
		{
		}
	}
}
