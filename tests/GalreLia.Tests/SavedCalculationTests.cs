/*
 * Checks that calculations are saved, listed newest first, reopened and deleted. The tests read
 * the app's SQLite tables through the ISQLite DependencyService to see what a save or delete
 * actually wrote. Saving and deleting finish later than the tap, so the tests poll with
 * Driver.WaitFor on visible page state or on table counts before asserting. Each test builds its
 * result through Forms.ADPanelResult, whose expected entry is Entries.For (5).
 */
using System;
using System.Linq;
using GalreLia.Helpers;
using GalreLia.Host;
using GalreLia.Pages;
using GalreLia.Shared.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace GalreLia.Tests
{
	public class SavedCalculationTests
	{
		/// <summary>
		/// Only taps Save and does not wait. AnEmptyNameIsRefused uses it directly because there
		/// the save form never hides.
		/// </summary>
		static void Save (PLRResult result, string name)
		{
			Driver.Type (result, "calculationName", name);
			Driver.Tap (result.FindByName<Button> ("btnSave"));
		}

		/// <summary>
		/// Saves, then waits until the save has ended as the user sees it: the last product is
		/// written before the page hides its save form.
		/// </summary>
		static void SaveAndWait (PLRResult result, string name)
		{
			Save (result, name);
			Driver.WaitFor (() => !result.FindByName<StackLayout> ("slSave").IsVisible, "the save to end");
		}

		static Layout<View> Rows (MyCalculations page) => page.FindByName<StackLayout> ("tableResult");

		static string[] RowTexts (View row) => Driver.Descendants (row).OfType<Label> ().Select (label => label.Text).ToArray ();

		/// <summary>
		/// Blocks on the asynchronous count. The new () constraint is what Table&lt;T&gt; needs to
		/// map T to a table.
		/// </summary>
		static int Count<T> () where T : new() =>
			DependencyService.Get<ISQLite> ().GetConnection ().Table<T> ().CountAsync ().Result;

		[Fact]
		public void SavedCalculationsAreListedNewestFirstAndOpenAgain ()
		{
			// The same new folder is passed to both starts, so the second start reads what the
			// first one saved.
			var dataFolder = Driver.NewDataFolder ();
			var result = Forms.ADPanelResult (dataFolder);
			SaveAndWait (result, "Casa");
			Driver.WaitFor (() => Phone.Hud.Messages.Contains ("toast: Cálculo guardado correctamente"), "the saved toast");
			Assert.False (result.FindByName<StackLayout> ("slSave").IsVisible);
			// Popping returns to the ADPanel form, which FillADPanel then fills and calculates
			// again for the second save.
			result.Navigation.PopAsync ();
			SaveAndWait (Forms.FillADPanel (Driver.Visible<ADPanel> ()), "Oficina");
			// Both rows must be in the table before the app restarts on the same folder.
			Driver.WaitFor (() => Count<CalculationEntry> () == 2, "the second save");

			// Restarting shows that the list comes from storage and not from the pages built by
			// the first run.
			Driver.Start (dataFolder);
			Driver.ChooseMenu ("Mis Cálculos");
			var page = Driver.Visible<MyCalculations> ();
			Driver.WaitFor (() => Rows (page).Children.Count == 2, "two rows");
			var today = DateTime.Now.ToString ("dd/MM/yy");
			// Newest first: Oficina, saved second, is row 0. Its second label joins the name with
			// the type's friendly name.
			Assert.Equal (new [] { today, "Oficina Sistema de Forrado" }, RowTexts (Rows (page).Children [0]));
			Assert.Equal ("Casa Sistema de Forrado", RowTexts (Rows (page).Children [1]) [1]);

			// Tapping the older row reopens it. The page shows the same products and hides the
			// save form because the calculation is already stored.
			Driver.Tap (Rows (page).Children [1]);
			var saved = Driver.Visible<PLRResult> ();
			Forms.AssertShows (saved, Entries.For (5));
			Assert.False (saved.FindByName<StackLayout> ("slSave").IsVisible);
		}

		[Fact]
		public void AnEmptyNameIsRefused ()
		{
			var result = Forms.ADPanelResult ();

			Save (result, "");

			Driver.WaitForAlert ("Escribe un nombre para guardar el cálculo");
			// A refused save writes no row and leaves the save form visible.
			Assert.Equal (0, Count<CalculationEntry> ());
			Assert.True (result.FindByName<StackLayout> ("slSave").IsVisible);
		}

		[Fact]
		public void DeleteAsksFirstAndTakesTheProductsAlong ()
		{
			SaveAndWait (Forms.ADPanelResult (), "Casa");
			Driver.WaitFor (() => Count<CalculationEntry> () == 1, "the save");
			Driver.ChooseMenu ("Mis Cálculos");
			var page = Driver.Visible<MyCalculations> ();
			Driver.WaitFor (() => Rows (page).Children.Count == 1, "the row");
			var delete = Driver.Descendants (page).OfType<Button> ().Single (button => button.Text == "Eliminar");

			// Answering no to the confirmation must leave both the entry and its products stored.
			Phone.AlertAnswer = false;
			Driver.Tap (delete);
			Driver.WaitForAlert ("¿Estas seguro de eliminar?");
			Assert.Equal (1, Count<CalculationEntry> ());
			// A save stores PRProduct rows too, so the zero count after deletion shows that they
			// were removed along with the entry.
			Assert.NotEqual (0, Count<PRProduct> ());

			Phone.AlertAnswer = true;
			Driver.Tap (delete);
			Driver.WaitFor (() => Driver.Descendants (page).OfType<Label> ().Any (label => label.Text == "Aún no tienes cálculos salvados"), "the empty message");
			Assert.Equal (0, Count<CalculationEntry> ());
			Assert.Equal (0, Count<PRProduct> ());
			Assert.Contains ("toast: Cálculo eliminado correctamente", Phone.Hud.Messages);
		}
	}
}
