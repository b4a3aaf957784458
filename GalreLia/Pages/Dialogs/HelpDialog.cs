/*
 * A popup that shows a caller-given title and message and removes itself from the popup stack when
 * its close handler runs.
 */
using System;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalreLia.Styles;

namespace GalreLia.Pages.Dialogs
{
	public partial class HelpDialog : Rg.Plugins.Popup.Pages.PopupPage
	{
		public HelpDialog(string DialogTitle , string DialogMessage)
		{
			// Styles are set before InitializeComponent so the XAML can resolve its style
			// resources.
			Resources = new GlobalStyles().Resources;
			InitializeComponent();
			lblTitle.Text = DialogTitle;
			lblMessage.Text = DialogMessage;
		}
		void OnClose(object sender, EventArgs e)
		{
			PopupNavigation.PopAsync(true);
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true swallows the hardware back button.
			return true;
		}
	}
}
