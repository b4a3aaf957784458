/*
 * Sends a CalculationEntry to the remote calculator endpoint as a UTF-8 JSON POST and deserializes
 * the response body into a CalculationResult; HTTP and parse errors propagate to the caller.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Text;
using GalreLia.ViewModels;
using GalreLia.Shared.ViewModels;
using System.Threading.Tasks;

namespace GalreLia.Service
{
	public class APIService
	{
		public static string BaseUrl = "http://galrelia.example/api/calculator";
		public async static Task<CalculationResult> GetResult(CalculationEntry entry)
		{
			CalculationResult result = new CalculationResult();
			try
			{
				using (var webClient = new HttpClient())
				using (var httpContent = new StringContent(JsonConvert.SerializeObject(entry), 
					                                    Encoding.UTF8,
					                                    "application/json"))
				using (var response = await webClient.PostAsync(BaseUrl, httpContent))
				{
					// An error status is thrown as HttpRequestException, not read as a result.
					response.EnsureSuccessStatusCode();

					// The continuation runs only after the read finishes, so readTask.Result does
					// not block and result is set before the method returns.
					await response.Content.ReadAsStringAsync().ContinueWith((readTask) =>
					{
						 result = JsonConvert.DeserializeObject<CalculationResult>(readTask.Result);
					});
				}

			} catch(Exception ex)
			{
				throw ex;
			}
			return result;
		}
	}
}
