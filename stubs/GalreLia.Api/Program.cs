// Stand-in for the calculator web service that GalreLia's APIService posts to, which can't be
// had here. It answers POST /api/calculator by computing the posted entry's result with the
// app's own BCCalculator, and hands back the entry with its products. It listens on loopback only.
using System.IO;
using GalreLia.Api.Business;
using GalreLia.Shared.ViewModels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace GalreLia.Api
{
	public static class Program
	{
		public static void Main (string[] args) => Build (args).Run ();

		public static WebApplication Build (string[] args)
		{
			var builder = WebApplication.CreateBuilder (args);
			if (string.IsNullOrEmpty (builder.Configuration ["urls"]))
				builder.WebHost.UseUrls ("http://127.0.0.1:5080");
			var app = builder.Build ();
			app.MapPost ("/api/calculator", async (HttpRequest request) => {
				var entry = JsonConvert.DeserializeObject<CalculationEntry> (await new StreamReader (request.Body).ReadToEndAsync ());
				var result = BCCalculator.Calculate (entry);
				result.Entry = entry;
				return Results.Content (JsonConvert.SerializeObject (result), "application/json");
			});
			return app;
		}
	}
}
