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
	
	var items = new Store[0];
	
	try{
		HttpResponseMessage httpResponseMessage = await client.GetAsync("storeq3.php?gadgetid="+parent);
		var responseBodyAsText = httpResponseMessage.Content.ReadAsStringAsync().Result;
		
		string jsonString = responseBodyAsText;
		
		var settingss1 = new Newtonsoft.Json.JsonSerializerSettings();
		settingss1.NullValueHandling = NullValueHandling.Ignore;
		
		StoreObject myObject= JsonConvert.DeserializeObject<StoreObject>(jsonString,settingss1);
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
