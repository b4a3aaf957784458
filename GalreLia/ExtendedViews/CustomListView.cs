/*
 * Subclasses the Xamarin.Forms ListView without adding any members of its own.
 */
using Xamarin.Forms;

namespace GalreLia.ExtendedViews
{
	public class CustomListView : ListView
	{
		public CustomListView ()
		{
		}
	}
}
