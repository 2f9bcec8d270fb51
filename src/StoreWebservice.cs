using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Myapp
{
	public class StoreWebservice
	{
		/// <summary>
		/// Asks the app's server for the given request under Myconstants.parseurl; any failure gives an empty list.
		/// </summary>
		public async Task<Store[]> GetStoreJsonAsync(string request)
		{
			var client = new HttpClient();
			client.BaseAddress = new Uri(Myconstants.parseurl);

			var items = new Store[0];

			try{
				HttpResponseMessage httpResponseMessage = await client.GetAsync(request);
				string jsonString = await httpResponseMessage.Content.ReadAsStringAsync();

				var settings = new JsonSerializerSettings();
				settings.NullValueHandling = NullValueHandling.Ignore;

				items = JsonConvert.DeserializeObject<StoreObject>(jsonString, settings).value.items;
			}catch (Exception) {}

			return items;
		}
	}
}
