/*
 * Fetches Store rows for a gadget id as JSON. The file also holds two small helper types, a
 * download progress record and a tar exception.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;


namespace Myapp 
{
 public class PriceWebservice
{
public async Task<Store[]> GetStoreJsonAsync(int parent) {
	var client = new HttpClient();
	
	client.BaseAddress = new Uri("http://ikereta-api.example/parse/ikereta/");
	
	// This empty array is returned as it is when the request, the read or the parse fails, so
	// callers get an empty array instead of an exception.
	var items = new Store[0];
	
	try{
		HttpResponseMessage httpResponseMessage = await client.GetAsync("storeq3.php?gadgetid="+parent);
		string jsonString = httpResponseMessage.Content.ReadAsStringAsync().Result;
		
		var settings = new Newtonsoft.Json.JsonSerializerSettings();
		// Null JSON values leave the matching Store properties at their defaults.
		settings.NullValueHandling = NullValueHandling.Ignore;
		
		StoreObject myObject= JsonConvert.DeserializeObject<StoreObject>(jsonString,settings);
		items = myObject.value.items;
		
	}catch(NullReferenceException ex){}
	catch (Exception ex) {}
	
	return items;
}
 
 }
 
 
 
   public class DownloadBytesProgress
{
    public DownloadBytesProgress(string fileName, int bytesReceived, int totalBytes)
    {
        Filename = fileName;
        BytesReceived = bytesReceived;
        TotalBytes = totalBytes;
    }

    public int TotalBytes { get; private set; }
    public int BytesReceived { get; private set; }


    public float PercentComplete
    {
        // This is float division: 512 of 2048 bytes gives 25. A TotalBytes of 0 yields infinity,
        // or NaN when nothing was received.
        get { return ((float)BytesReceived/TotalBytes) * 100; }
    }

    public string Filename { get; private set; }


    public bool IsFinished
    {
        get { return BytesReceived == TotalBytes; }
    }
}





public class TarException : Exception
{
    public TarException(string message) : base(message) { } 
}
  
}
