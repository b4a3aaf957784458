using System.Linq;
using GalreLia.Api.Business;
using Xunit;

namespace GalreLia.Tests
{
	public class CalculatorTests
	{
		[Theory]
		[InlineData (1)]
		[InlineData (2)]
		[InlineData (3)]
		[InlineData (4)]
		[InlineData (5)]
		public void ValidEntryGivesProducts (int cType)
		{
			var products = BCCalculator.Calculate (Entries.For (cType)).Products;

			Assert.NotEmpty (products);
			Assert.All (products, product => Assert.True (product.Quantity > 0, product.Name));
			Assert.DoesNotContain (products, product => product.GUID == "error");
		}

		[Fact]
		public void RefusedEntriesGiveNoProducts ()
		{
			var wall = Entries.For (1);
			wall.BlockSeparation = "2";
			var wrongProfile = Entries.For (1);
			wrongProfile.MITipoP2 = "PB";
			var ceiling = Entries.For (2);
			ceiling.longitudePlafone = "";
			var panel = Entries.For (3);
			panel.widthPlafone = "0";
			var lining = Entries.For (5);
			lining.ADPPresentacion = "Cubeta";
			var unknown = Entries.For (5);
			unknown.CType = 9;

			foreach (var entry in new [] { wall, wrongProfile, ceiling, panel, lining, unknown })
				Assert.Empty (BCCalculator.Calculate (entry).Products);
		}

		[Fact]
		public void RefusedFacadeGivesOneErrorProductWithItsMessages ()
		{
			var facade = Entries.For (4);
			facade.MFHeightPisosF = "1.5";
			facade.MFPanelFach = "Permabase";
			facade.MFSepFach = 61;

			var products = BCCalculator.Calculate (facade).Products;

			var error = Assert.Single (products);
			Assert.Equal ("error", error.GUID);
			Assert.Equal ("SEPARACIÓN INCORRECTAALTURA DE ENTREPISOS DEMASIADO BAJO", error.Name);
		}
	}
}
