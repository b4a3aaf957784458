/*
 * A Xamarin.Forms Picker that adds a settable IgnoreCenterText flag and no other behaviour.
 */
using Xamarin.Forms;

namespace GalreLia.ExtendedViews
{
	public class CustomPicker : Picker
	{

		public bool IgnoreCenterText {get;set;}

		public CustomPicker ()
		{
		}
	}
}
