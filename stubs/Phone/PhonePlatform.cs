// Stand-in for the phone and Xamarin.Forms' platform, as no Android or iOS workload exists here: it registers the
// platform's services, starts the app on one main thread, sends appearing and disappearing as pages are shown and
// left, answers alerts, and shows the visible page as text. Commands, one a line: tab NAME, tap TEXT, type TEXT,
// type N TEXT (Nth entry), search, pick N, back, answer TEXT, quit.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Myapp;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone;

public class PhonePlatform(TextWriter output) : IPlatformServices
{
    readonly MainThread mainThread = new();
    readonly List<(object Arguments, string Text)> dialogs = new();
    Page? shown;

    public App App { get; private set; } = null!;

    TabbedPage Tabs => (TabbedPage)App.MainPage;

    public void Start()
    {
        Device.PlatformServices = this;
        DependencyService.Register<ISystemResourcesProvider, PhoneResources>();
        DependencyService.RegisterSingleton<ISQLite>(new PhoneSQLite());
        DependencyService.RegisterSingleton<IMyadmobinter>(new PhoneAds(output));
        DependencyService.RegisterSingleton<IGAService>(new PhoneAnalytics(output));
        DependencyService.RegisterSingleton<IMyalarm>(new PhoneAlarm(output));
        DependencyService.RegisterSingleton<IMyinapp>(new PhoneBilling(output));
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, alert) =>
            dialogs.Add((alert, $"Alert: {alert.Title}: {alert.Message} {Choices(alert.Accept, alert.Cancel)}")));
        MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (_, sheet) =>
            dialogs.Add((sheet, $"Choose: {sheet.Title} {Choices([sheet.Destruction, .. sheet.Buttons, sheet.Cancel])}")));
        Run(() => App = new App());
        output.WriteLine("Tabs: " + string.Join(" | ", Tabs.Children.Select(t => t.Title)));
    }

    /// <summary>Runs one command and prints the page it leaves on the screen; false once the command is quit.</summary>
    public bool Command(string line)
    {
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1].Trim() : "";
        if (words[0] == "quit")
        {
            return false;
        }
        Action? action = words[0] switch
        {
            "tab" => Tabs.Children.FirstOrDefault(t => t.Title.Equals(rest, StringComparison.OrdinalIgnoreCase)) is { } tab
                ? () => Tabs.CurrentPage = tab : Fail("No tab " + rest),
            "tap" => Views().OfType<Button>().FirstOrDefault(b => rest.Equals(b.Text, StringComparison.OrdinalIgnoreCase)) is { } button
                ? button.SendClicked : Fail("No button " + rest),
            "type" => Type(rest),
            "search" => Views().OfType<SearchBar>().FirstOrDefault() is { } bar ? bar.OnSearchButtonPressed : Fail("No search bar"),
            "pick" => Views().OfType<ListView>().FirstOrDefault()?.ItemsSource?.Cast<object>().ElementAtOrDefault(int.TryParse(rest, out var n) ? n - 1 : -1) is { } item
                ? () => Views().OfType<ListView>().First().SelectedItem = item : Fail("No row " + rest),
            "back" => Back(),
            "answer" => dialogs.Count > 0 ? () => Answer(rest) : Fail("No alert is open"),
            _ => Fail("Commands: tab NAME, tap TEXT, type TEXT, type N TEXT, search, pick N, back, answer TEXT, quit"),
        };
        Run(action ?? (() => { }));
        Print();
        return true;
    }

    /// <summary>Prints the visible page: its title, labels, buttons, entries, search bar, list rows, web text and open alerts.</summary>
    public void Print()
    {
        output.WriteLine("== " + (string.IsNullOrEmpty(shown!.Title) ? shown.GetType().Name : shown.Title));
        var entry = 0;
        foreach (var view in Views())
        {
            switch (view)
            {
                case Label label when !string.IsNullOrWhiteSpace(label.Text): output.WriteLine(label.Text); break;
                case Button button: output.WriteLine($"[{button.Text}]"); break;
                case SearchBar bar: output.WriteLine("Search: " + bar.Text); break;
                case Entry field: output.WriteLine($"Entry {++entry}: {field.Text}"); break;
                case WebView { Source: HtmlWebViewSource source }: output.WriteLine(WebText(source.Html)); break;
                case ListView list:
                    var row = 0;
                    foreach (var item in list.ItemsSource ?? Array.Empty<object>())
                    {
                        output.WriteLine($"{++row}. {Row(list, item)}");
                    }
                    break;
            }
        }
        foreach (var dialog in dialogs)
        {
            output.WriteLine(dialog.Text);
        }
    }

    // Runs work on the main thread as a platform does, then the work it leaves pending, then the page changes it made.
    void Run(Action action)
    {
        var previous = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(mainThread);
        try
        {
            action();
            Settle();
            for (var page = Visible(); page != shown; page = Visible())
            {
                shown?.SendDisappearing();
                shown = page;
                page.IsPlatformEnabled = true;
                page.SendAppearing();
                if (page is Myinapp)
                {
                    // On a phone the purchase page's renderer starts the store's billing.
                    DependencyService.Get<IMyinapp>().BuyMe();
                }
                Settle();
            }
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previous);
        }
    }

    // Waits for queued work and for started async work, unless that work waits for an answer to an alert.
    void Settle()
    {
        while (mainThread.Queue.TryTake(out var work, mainThread.Pending > 0 && dialogs.Count == 0 ? 30000 : 0))
        {
            work();
        }
    }

    Page Visible()
    {
        var page = App.MainPage.Navigation.ModalStack.LastOrDefault() ?? App.MainPage;
        while (page is IPageContainer<Page> container)
        {
            page = container.CurrentPage;
        }
        return page;
    }

    Action? Fail(string message)
    {
        output.WriteLine(message);
        return null;
    }

    Action? Type(string text)
    {
        var entries = Views().OfType<Entry>().ToList();
        var parts = text.Split(' ', 2);
        if (parts.Length == 2 && int.TryParse(parts[0], out var n) && n >= 1 && n <= entries.Count)
        {
            return () => entries[n - 1].Text = parts[1];
        }
        return Views().OfType<SearchBar>().FirstOrDefault() is { } bar ? () => bar.Text = text : Fail("No search bar");
    }

    Action? Back()
    {
        if (App.MainPage.Navigation.ModalStack.Count > 0)
        {
            return () => App.MainPage.Navigation.PopModalAsync();
        }
        var navigation = Tabs.CurrentPage.Navigation;
        return navigation.NavigationStack.Count > 1 ? () => navigation.PopAsync() : Fail("This is the first page");
    }

    void Answer(string text)
    {
        var dialog = dialogs[0];
        dialogs.RemoveAt(0);
        if (dialog.Arguments is AlertArguments alert)
        {
            alert.SetResult(text == alert.Accept);
        }
        else
        {
            ((ActionSheetArguments)dialog.Arguments).SetResult(text);
        }
    }

    IEnumerable<View> Views() => shown is ContentPage { Content: { } content } ? Walk(content) : [];

    static IEnumerable<View> Walk(View view)
    {
        if (!view.IsVisible)
        {
            yield break;
        }
        yield return view;
        if (view is ListView)
        {
            yield break;
        }
        foreach (var child in ((IElementController)view).LogicalChildren.OfType<View>())
        {
            foreach (var inner in Walk(child))
            {
                yield return inner;
            }
        }
    }

    // One list row as the list's own item template shows it.
    static string? Row(ListView list, object item)
    {
        if (list.ItemTemplate?.CreateContent() is not ViewCell cell)
        {
            return item.ToString();
        }
        cell.BindingContext = item;
        return string.Join(" | ", Walk(cell.View).OfType<Label>().Select(l => l.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    static string Choices(params string?[] choices) => string.Concat(choices.Where(c => c != null).Select(c => $"[{c}]"));

    static string WebText(string html) =>
        Regex.Replace(Regex.Replace(Regex.Replace(html, "<head>.*?</head>", "", RegexOptions.Singleline), "<[^>]+>", " "), @"\s+", " ").Trim();

    // What Xamarin.Forms asks of its platform.
    public bool IsInvokeRequired => SynchronizationContext.Current != mainThread;
    /// <summary>
    /// Always Android here, so Device.RuntimePlatform checks take the Android branch; a phone
    /// reports its own platform.
    /// </summary>
    public string RuntimePlatform => Device.Android;
    public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
    public void BeginInvokeOnMainThread(Action action) => mainThread.Queue.Add(action);
    /// <summary>
    /// Throws here, so any animation the app starts fails, while a phone's platform hands out a
    /// working ticker.
    /// </summary>
    public Ticker CreateTicker() => throw new NotSupportedException("This phone draws no animations");
    public System.Reflection.Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    public string GetHash(string input) => GetMD5Hash(input);
    public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));
    /// <summary>
    /// Every NamedSize gets App.FSmall here, whereas a phone's platform returns a different size
    /// for each NamedSize.
    /// </summary>
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => App.FSmall;
    /// <summary>
    /// Every name gives Color.Default here, unlike a platform that maps some names to system
    /// colours.
    /// </summary>
    public Color GetNamedColor(string name) => Color.Default;
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);
    /// <summary>
    /// Throws here, where a phone's platform returns the app's isolated storage.
    /// </summary>
    public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
    /// <summary>
    /// Only prints the address; a phone opens it in another app.
    /// </summary>
    public void OpenUriAction(Uri uri) => output.WriteLine("(open) " + uri);
    public void StartTimer(TimeSpan interval, Func<bool> callback) =>
        Task.Delay(interval).ContinueWith(_ => BeginInvokeOnMainThread(() => { if (callback()) StartTimer(interval, callback); }));
    /// <summary>
    /// Does nothing here, where a phone closes the app.
    /// </summary>
    public void QuitApplication() { }
    /// <summary>
    /// Every view measures as the full width offered by FSmall high, whatever its content, unlike
    /// native measuring.
    /// </summary>
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new(new Size(widthConstraint, App.FSmall));

    // The main thread's queue, which also counts the async work started on it.
    class MainThread : SynchronizationContext
    {
        public readonly BlockingCollection<Action> Queue = new();
        public int Pending;

        public override void Post(SendOrPostCallback d, object? state) => Queue.Add(() => d(state));
        public override void OperationStarted() => Interlocked.Increment(ref Pending);
        public override void OperationCompleted() => Interlocked.Decrement(ref Pending);
    }
}
