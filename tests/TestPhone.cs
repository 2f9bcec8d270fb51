using System.Net;
using Phone;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Myapp.Tests;

/// <summary>
/// The phone stand-in running a new App on a fresh data folder, with the server stand-in in-process.
/// </summary>
sealed class TestPhone
{
    static readonly Lazy<string> server = new(() =>
    {
        var app = TrainServer.Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        app.StartAsync().Wait();
        return app.Urls.First();
    });

    readonly StringWriter output = new();

    public PhonePlatform Platform { get; }

    /// <summary>What the start printed: the first page, with its ads and tracking.</summary>
    public string Screen { get; }

    public TestPhone(bool bought = false, string? proxy = null)
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
        HttpClient.DefaultProxy = new WebProxy(proxy ?? server.Value);
        if (bought)
        {
            Helpers.Settings.BuyApp = "Buy " + Myconstants.inapp;
        }
        Platform = new PhonePlatform(output);
        Platform.Start();
        Platform.Print();
        Screen = Take();
    }

    /// <summary>Runs the commands as typed on the phone and returns what they printed.</summary>
    public string Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Platform.Command(command);
        }
        return Take();
    }

    string Take()
    {
        var text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }
}
