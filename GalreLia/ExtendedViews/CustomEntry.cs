/*
 * Subclasses the Xamarin.Forms Entry without adding any members of its own.
 */
using Xamarin.Forms;

namespace GalreLia.ExtendedViews
{
	public class CustomEntry : Entry
	{
		public CustomEntry ()
		{
		}
	}
}
