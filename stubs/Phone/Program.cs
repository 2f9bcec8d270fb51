// Stand-in for the phone: starts the app as its platform project would, then takes one command a line from standard
// input, typed or piped (see PhonePlatform).
using Phone;

var phone = new PhonePlatform(Console.Out);
phone.Start();
phone.Print();
string? line;
while ((line = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + line);
    }
    if (!phone.Command(line))
    {
        break;
    }
}
