using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using GalreLia.Api.Business;
using GalreLia.Service;
using Xunit;

namespace GalreLia.Tests
{
	public class ApiServiceTests
	{
		[Fact]
		public async Task GetResultReturnsTheServicesCalculation ()
		{
			// Port 0 lets the system pick a free port, and the address actually used is read from
			// service.Urls.
			var service = GalreLia.Api.Program.Build (new [] { "--urls", "http://127.0.0.1:0" });
			await service.StartAsync ();
			try {
				APIService.BaseUrl = service.Urls.Single () + "/api/calculator";
				var wall = Entries.For (1);
				var refused = Entries.For (5);
				refused.ADPPresentacion = "Cubeta";

				var result = await APIService.GetResult (wall);
				// A refused lining entry comes back as a result with no products, not as an
				// exception.
				var none = await APIService.GetResult (refused);

				Assert.Equal (wall.WallHeight, result.Entry.WallHeight);
				Assert.Equal (BCCalculator.Calculate (wall).Products.Select (p => (p.Name, p.Quantity, p.Unit)),
					result.Products.Select (p => (p.Name, p.Quantity, p.Unit)));
				Assert.Empty (none.Products);
				// A path the service does not map must surface as HttpRequestException.
				APIService.BaseUrl = service.Urls.Single () + "/api/missing";
				await Assert.ThrowsAsync<HttpRequestException> (() => APIService.GetResult (wall));
			} finally {
				// The service is stopped even when an assertion fails.
				await service.StopAsync ();
			}
		}

		[Fact]
		public async Task GetResultThrowsWhenNoServiceListens ()
		{
			// The test expects nothing to listen on port 1.
			APIService.BaseUrl = "http://127.0.0.1:1/api/calculator";

			await Assert.ThrowsAsync<HttpRequestException> (() => APIService.GetResult (Entries.For (1)));
		}
	}
}
