// Stand-in for the app's web server, whose hosts end in .example and cannot be had: a small ASP.NET Core app that
// answers the app's *.php requests under /parse/ikereta/ from trains.json, working out each reply from the query.
// Start it with --urls http://127.0.0.1:PORT; the app reaches it through http_proxy (see README.md).
using System.Globalization;
using System.Text.Json;

TrainServer.Build(args).Run();

public record Stop(string Station, string Arrival, string Departure);
public record Train(string Number, string Name, string Class, string Category, int Fare, Stop[] Stops);
public record Station(int Id, string Name);
public record Timetable(Station[] Stations, Train[] Trains);

public static class TrainServer
{
    static readonly CultureInfo Indonesia = new("id-ID");

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateSlimBuilder(args).Build();
        var data = JsonSerializer.Deserialize<Timetable>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "trains.json")), JsonSerializerOptions.Web)!;
        var api = app.MapGroup("/parse/ikereta");

        // The stops of train image1, in order.
        api.MapGet("/storeq1.php", (string? image1) => Reply(
            from t in data.Trains where t.Number == image1
            from s in t.Stops
            select new { gadget = s.Station, image = s.Arrival, store = s.Departure }));

        // The trains that stop at station image1 and later at image2, or at the station whose id is gadgetid.
        api.MapGet("/storeq3.php", (string? image1, string? image2, int? gadgetid) =>
        {
            if (gadgetid != null)
            {
                var name = data.Stations.FirstOrDefault(s => s.Id == gadgetid)?.Name;
                return Reply(data.Trains.Where(t => t.Stops.Any(s => s.Station == name)).Select(t => Row(t, 0, t.Stops.Length - 1)));
            }
            return Reply(
                from t in data.Trains
                let start = Array.FindIndex(t.Stops, s => s.Station == image1)
                let end = Array.FindIndex(t.Stops, s => s.Station == image2)
                where start >= 0 && end > start
                select Row(t, start, end));
        });

        // The departures whose train or station contains the search text; an empty text means every departure.
        api.MapGet("/store3.php", (string? search) => Reply(
            from t in data.Trains
            from s in t.Stops
            where s.Departure != "-" && (Contains(t.Name, search) || Contains(s.Station, search))
            select new
            {
                gadget = t.Name, custom1 = $"{t.Name} ({t.Number})",
                image2 = s.Departure.Replace(":", ""), image4 = s.Station,
                image3 = t.Stops[^1].Station, image5 = t.Stops[^1].Arrival
            }));

        // The trains of one category; All means every train.
        api.MapGet("/storeq2.php", (string? category) => Reply(
            data.Trains.Where(t => category == "All" || t.Category == category).Select(t => Row(t, 0, t.Stops.Length - 1))));

        // The trains whose fare lies between image1 and image2.
        api.MapGet("/storeq4.php", (int image1, int image2) => Reply(
            data.Trains.Where(t => t.Fare >= image1 && t.Fare <= image2).Select(t => Row(t, 0, t.Stops.Length - 1))));

        return app;
    }

    static bool Contains(string text, string? search) => string.IsNullOrEmpty(search) || text.Contains(search, StringComparison.OrdinalIgnoreCase);

    // A train from its stop number start to its stop number end, with the fields that the app's cells show.
    static object Row(Train t, int start, int end) => new
    {
        brand = t.Name, image1 = t.Number, custom1 = $"{t.Name} ({t.Number})",
        custom3 = $"{t.Class} - Rp{t.Fare.ToString("N0", Indonesia)}",
        image2 = t.Stops[start].Station, image3 = t.Stops[end].Station,
        image4 = t.Stops[start].Departure, image5 = t.Stops[end].Arrival
    };

    static IResult Reply<T>(IEnumerable<T> items) => Results.Json(new { value = new { items } });
}
