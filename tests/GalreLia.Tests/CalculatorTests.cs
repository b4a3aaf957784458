/*
 * Checks BCCalculator on the sample entries from Entries.For, one for each construction type from
 * 1 to 5. Valid entries give only positive quantities and no error product, and each field change
 * listed makes its entry refused. The other tests compare quantities found by name prefix, so they
 * pin ratios between outputs, such as tracks per frame, screws per stud and screws per board,
 * rather than fixed totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalreLia.Api.Business;
using GalreLia.Shared.ViewModels;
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
			// The product with GUID "error" is the one that carries refusal messages, as the
			// facade test shows.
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
			var noHeight = Entries.For (1);
			noHeight.WallHeight = "0";
			var noLevel = Entries.For (1);
			noLevel.FinishLevel = 9;
			var noBlocks = Entries.For (1);
			noBlocks.SolidBlocks = "A VECES";
			var noThickness = Entries.For (5);
			noThickness.ADPEsp = 0;
			var wideBattens = Entries.For (2);
			wideBattens.PLCTipoPan = "RF";
			wideBattens.PLCSepSusp = 61;

			foreach (var entry in new [] { wall, wrongProfile, ceiling, panel, lining, unknown, noHeight, noLevel, noBlocks, noThickness, wideBattens })
				Assert.Empty (BCCalculator.Calculate (entry).Products);
		}

		[Fact]
		public void RefusedFacadeGivesOneErrorProductWithItsMessages ()
		{
			// A refused facade is the exception: it gives a single error product whose Name joins
			// its messages with no separator.
			var facade = Entries.For (4);
			facade.MFHeightPisosF = "1.5";
			facade.MFPanelFach = "Permabase";
			facade.MFSepFach = 61;

			var products = BCCalculator.Calculate (facade).Products;

			var error = Assert.Single (products);
			Assert.Equal ("error", error.GUID);
			Assert.Equal ("SEPARACIÓN INCORRECTAALTURA DE ENTREPISOS DEMASIADO BAJO", error.Name);
		}

		/// <summary>
		/// Sums every product whose name starts with the prefix, so several lines of the same
		/// product add up; no match gives 0.
		/// </summary>
		static decimal Quantity (List<PRProduct> products, string name) =>
			products.Where (product => product.Name.StartsWith (name)).Sum (product => product.Quantity);

		/// <summary>
		/// The same value goes to both panel types, and the frame separation is fixed at 40.6.
		/// </summary>
		static CalculationEntry Wall (string panel, string profile)
		{
			var wall = Entries.For (1);
			wall.MITipoP1 = wall.MITipoP2 = panel;
			wall.MITipoB = profile;
			wall.MISepB = 40.6m;
			return wall;
		}

		[Fact]
		public void TracksCountEachFrameOnce ()
		{
			// The baseline is a wall with two frames of the 410PM26 profile and R panels.
			var tie = Wall ("R", "410PM26");
			tie.MICantB = 2;
			var expected = Quantity (BCCalculator.Calculate (tie).Products, "Canal de Amarre calibre 26 de 4.10 cm");
			var tracks = new [] {
				("R", "635PM26", "Canal de Amarre calibre 26 de 6.35 cm"), ("R", "920PM26", "Canal de Amarre calibre 26 de 9.20 cm"),
				("R", "1524PM26", "Canal de Amarre calibre 26 de 15.24 cm"), ("PB", "635PF20", "Canal de Carga calibre 22 de 6.35 cm"),
				("PB", "920PF20", "Canal de Carga calibre 22 de 9.20 cm"), ("PB", "1524PF20", "Canal de Carga calibre 22 de 15.24 cm")
			};

			// A positive baseline keeps the comparisons below from passing on zero against zero.
			Assert.True (expected > 0);
			// Every other profile and panel pair must give the same track quantity as the
			// baseline, so the track count depends on neither the profile width nor the panel
			// type.
			foreach (var (panel, profile, track) in tracks) {
				var wall = Wall (panel, profile);
				wall.MICantB = 2;
				Assert.Equal (expected, Quantity (BCCalculator.Calculate (wall).Products, track));
			}
		}

		[Fact]
		public void FacadeStudsGetFourScrewsEach ()
		{
			var wall = Wall ("PB", "920PF20");
			wall.WallHeight = "3";
			wall.SolidBlocks = "NO";

			var products = BCCalculator.Calculate (wall).Products;

			var studs = Quantity (products, "Poste Fachada calibre 20 de 9.20 cm");
			Assert.True (studs > 0);
			// Four screws for each stud: 10 studs must give 40 screws.
			Assert.Equal (studs * 4, Quantity (products, "Tornillo Cabeza Extraplana 8 x 1/2''"));
		}

		[Fact]
		public void FacadeListsEachBoardAndInsulationOnce ()
		{
			var permabase = Entries.For (4);
			permabase.MFTipPanCF = "PB";
			var tall = Entries.For (4);
			tall.MFTipoPostFach = "1524PF20";
			tall.MFHeightPisosF = "3.5";

			var boards = BCCalculator.Calculate (permabase).Products;
			var insulation = BCCalculator.Calculate (tall).Products.Where (product => product.Name.StartsWith ("Aislamiento"));

			Assert.True (Quantity (boards, "Panel Permabase de 12.7 mm") > 0);
			// The Flex board must not be listed beside the regular Permabase board.
			Assert.DoesNotContain (boards, product => product.Name.StartsWith ("Panel Permabase Flex"));
			// A tall facade with 1524PF20 studs must list exactly one insulation product.
			Assert.Equal ("Aislamiento de Fibra de vidrio R-19", Assert.Single (insulation).Name);
		}

		[Fact]
		public void CurtainWallOnFacadeStudsGetsItsOwnScrewRate ()
		{
			// The screw rate is 44 per board with one layer and 44 × 2 / 3 per board with two
			// layers.
			foreach (var (layers, rate) in new [] { (1, 44m), (2, 44m * 2 / 3) }) {
				var facade = Entries.For (4);
				facade.MFTipoEstFach = "Muro Cortina";
				facade.MFTipBasCF = "635PF20";
				facade.MFCantPanCF = layers;

				var products = BCCalculator.calculateMuroFachada (facade);

				var boards = Quantity (products, "Panel Regular") + Quantity (products, "Panel Glass Rey");
				Assert.True (boards > 0);
				// Expected screws are ceil(round(boards × rate, 2)). With 10 boards, one layer
				// gives 440; two layers give 293.333…, rounded to 293.33 and raised to 294.
				Assert.Equal (Math.Ceiling (Math.Round (boards * rate, 2)), Quantity (products, "Tornillo estándar punta de broca 6 x 1 1/8''"));
			}
		}
	}
}
