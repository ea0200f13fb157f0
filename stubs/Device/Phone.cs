// Stand-in for the Android phone: it runs the app's activity on its platform stand-in, shows the
// pages as a renderer would, routes the network through the services stand-in, and plays the
// screen as text. After each command, once the app is idle, it prints the visible page.
// Commands: tap TEXT, type FIELD TEXT, answer BUTTON, back, menu, pick FILE | pick, quit.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Octane.Xamarin.Forms.VideoPlayer;
using Plugin.Media;
using Plugin.Settings;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace GardaNo.Device
{
    public class Phone : IDisposable
    {
        // The Font Awesome glyphs that the app shows, by name.
        static readonly Dictionary<char, string> Iconos = new Dictionary<char, string>
        {
            ['\uf007'] = "user", ['\uf2e7'] = "utensils", ['\uf44b'] = "dumbbell", ['\uf201'] = "chart-line",
            ['\uf2f5'] = "sign-out", ['\uf144'] = "play", ['\uf044'] = "edit", ['\uf05a'] = "info", ['\uf00b'] = "list",
        };

        readonly string proxy, certFile, dataFolder;
        readonly List<AlertArguments> alerts = new List<AlertArguments>();
        MainThread main;
        PhoneTicker ticker;
        Application app;
        TaskCompletionSource<string> picker;
        List<Page> shown = new List<Page>();
        X509Certificate2 trusted;
        IDisposable diagnostics, httpEvents;
        int requests;

        // proxy: host:port of the services stand-in; certFile: the certificate it signs its
        // https answers with; dataFolder: where the app's stored settings live.
        public Phone(string proxy, string certFile, string dataFolder)
        {
            this.proxy = proxy;
            this.certFile = certFile;
            this.dataFolder = dataFolder;
        }

        // Runs the activity, then takes one command a line from standard input until quit.
        // The network setting comes from --proxy/--cert/--data or DEVICE_PROXY/DEVICE_CERT/DEVICE_DATA.
        public static void Run(FormsAppCompatActivity activity, string[] args)
        {
            string Setting(string option, string variable)
            {
                int i = Array.IndexOf(args, option);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(variable);
            }
            // What the app writes to its console goes to the log (standard error), as on the phone.
            var screen = Console.Out;
            Console.SetOut(Console.Error);
            using (var phone = new Phone(Setting("--proxy", "DEVICE_PROXY"), Setting("--cert", "DEVICE_CERT"),
                Setting("--data", "DEVICE_DATA") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "gardano-device")))
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => phone.Dispose();
                screen.WriteLine(phone.Launch(activity));
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                    screen.WriteLine(phone.Send(line));
            }
        }

        public string Launch(FormsAppCompatActivity activity)
        {
            // Every request goes through the services stand-in; with no setting the phone is
            // offline (nothing listens on the discard port).
            var webProxy = new WebProxy("http://" + (proxy ?? "127.0.0.1:9"));
            HttpClient.DefaultProxy = webProxy;
            WebRequest.DefaultWebProxy = webProxy;
            trusted = certFile != null && File.Exists(certFile) ? X509Certificate2.CreateFromPem(File.ReadAllText(certFile)) : null;
            ServicePointManager.ServerCertificateValidationCallback = Trusts;
            // HttpClient takes no such callback: as a phone with a CA certificate installed, the
            // user's trusted roots hold the stand-in's certificate until the phone is disposed.
            Roots(store => store.Add(trusted));
            diagnostics = DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    httpEvents = listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                    {
                        if (e.Key == "System.Net.Http.Request") Interlocked.Increment(ref requests);
                        else if (e.Key == "System.Net.Http.Response") Interlocked.Decrement(ref requests);
                    }));
            }));

            CrossSettings.DataFolder = dataFolder;
            // No gallery opens here. The returned task stays pending until a pick command supplies
            // a file path, or until pick alone or back completes it with null.
            CrossMedia.GalleryPicker = () =>
            {
                picker = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
                return picker.Task;
            };
            // A failure in any queued work is written to the log and the queue goes on, whereas an
            // exception left unhandled on Android's main thread ends the app.
            main = new MainThread(e => Console.Error.WriteLine("!! app error: " + e));
            activity.Phone = this;
            main.Run(activity.Create);
            // The first frame (the splash), then the screen once the app is idle.
            var limit = Stopwatch.StartNew();
            while (main.Invoke(Visible).Count == 0 && limit.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(10);
            main.Invoke(Render);
            return main.Invoke(Screen) + "\n" + Show(null);
        }

        // The usual trust, and besides it only the services stand-in's certificate.
        bool Trusts(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            if (errors == SslPolicyErrors.None) return true;
            if (trusted == null || errors != SslPolicyErrors.RemoteCertificateChainErrors) return false;
            using (var custom = new X509Chain())
            {
                custom.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
                custom.ChainPolicy.CustomTrustStore.Add(trusted);
                custom.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                return custom.Build(new X509Certificate2(certificate));
            }
        }

        internal void InitPlatform()
        {
            ticker = new PhoneTicker(main);
            Ticker.SetDefault(ticker);
            Xamarin.Forms.Device.PlatformServices = new PlatformServices(main, ticker);
            Xamarin.Forms.Device.Info = new PhoneInfo();
            Xamarin.Forms.Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }

        internal void Load(Application application)
        {
            app = application;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => alerts.Add(args));
        }

        // Runs one command as a user would, then shows the screen once the app is idle.
        public string Send(string command)
        {
            string said = main.Invoke(() =>
            {
                try { return Execute(command.Trim()); }
                catch (Exception e) { return "!! " + e.Message; }
            });
            return Show(said);
        }

        string Execute(string command)
        {
            int space = command.IndexOf(' ');
            string verb = space < 0 ? command : command.Substring(0, space);
            string arg = space < 0 ? "" : command.Substring(space + 1).Trim();
            var alert = alerts.LastOrDefault();
            switch (verb)
            {
                case "answer":
                    if (alert == null) return "No alert is open.";
                    if (arg != alert.Accept && arg != alert.Cancel) return $"The alert has no button \"{arg}\".";
                    alerts.Remove(alert);
                    alert.SetResult(arg == alert.Accept);
                    return null;
                case "pick":
                    if (picker == null) return "No picker is open.";
                    if (arg != "" && !File.Exists(arg)) return $"No file \"{arg}\".";
                    var open = picker;
                    picker = null;
                    open.SetResult(arg == "" ? null : Path.GetFullPath(arg));
                    return null;
                case "back":
                    if (alert != null) { alerts.Remove(alert); alert.SetResult(false); return null; }
                    if (picker != null) { var cancelled = picker; picker = null; cancelled.SetResult(null); return null; }
                    var modals = app.MainPage.Navigation.ModalStack;
                    if (modals.Count > 0)
                    {
                        if (!modals.Last().SendBackButtonPressed())
                            app.MainPage.Navigation.PopModalAsync();
                        return null;
                    }
                    // When the main page does not handle back, the app stays open here, whereas
                    // Android would leave the app.
                    return app.MainPage.SendBackButtonPressed() ? null : "Nothing to go back to.";
            }
            if (alert != null || picker != null)
                return "Answer the open " + (alert != null ? "alert" : "picker") + " first.";
            switch (verb)
            {
                case "menu":
                    var flyout = shown.OfType<FlyoutPage>().FirstOrDefault();
                    if (flyout == null) return "This page has no menu.";
                    flyout.IsPresented = true;
                    return null;
                case "type":
                    int cut = arg.IndexOf(' ');
                    string field = cut < 0 ? arg : arg.Substring(0, cut);
                    var entry = Items(shown.Last()).Select(i => i.Element).OfType<Entry>()
                        .FirstOrDefault(e => string.Equals(e.Placeholder?.Trim(), field, StringComparison.OrdinalIgnoreCase));
                    if (entry == null) return $"No field \"{field}\".";
                    // The whole text is set in one assignment, so the entry changes once to its
                    // final value, whereas typing on a keyboard changes it once per character.
                    entry.Text = cut < 0 ? "" : arg.Substring(cut + 1);
                    return null;
                case "tap":
                    var items = Items(shown.Last()).ToList();
                    var item = items.FirstOrDefault(i => i.Tap != null && i.Text == arg)
                        ?? items.FirstOrDefault(i => i.Tap != null && i.Text != null && i.Text.IndexOf(arg, StringComparison.OrdinalIgnoreCase) >= 0);
                    if (item != null) { item.Tap(); return null; }
                    return items.Any(i => i.Text == arg) ? $"Nothing happens on \"{arg}\"." : $"Nothing shows \"{arg}\".";
            }
            return "Commands: tap TEXT, type FIELD TEXT, answer BUTTON, back, menu, pick FILE | pick, quit.";
        }

        // Waits until no main-thread work is queued, no request is in flight and no animation
        // runs, carrying out meanwhile what a renderer does; then prints the screen.
        string Show(string said)
        {
            var quiet = Stopwatch.StartNew();
            var limit = Stopwatch.StartNew();
            while (limit.Elapsed < TimeSpan.FromSeconds(60))
            {
                Thread.Sleep(10);
                if (!main.Idle || Volatile.Read(ref requests) > 0 || ticker?.Running == true || main.Invoke(Render))
                    quiet.Restart();
                else if (quiet.ElapsedMilliseconds >= 150)
                    break;
            }
            string screen = main.Invoke(Screen);
            return said == null ? screen : said + "\n" + screen;
        }

        // The pages on the screen, outermost first: the top modal page, else the main page, down
        // through navigation pages and the menu (when open) or the detail.
        List<Page> Visible()
        {
            var chain = new List<Page>();
            var modals = app?.MainPage?.Navigation.ModalStack;
            // Only navigation and flyout pages are followed, so a tabbed page ends the chain here.
            // Its selected child is then neither shown nor sent Appearing, unlike on Android.
            for (Page page = modals?.Count > 0 ? modals.Last() : app?.MainPage; page != null;)
            {
                chain.Add(page);
                page = page is NavigationPage navigation ? navigation.CurrentPage
                    : page is FlyoutPage flyout ? (flyout.IsPresented ? flyout.Flyout : flyout.Detail)
                    : null;
            }
            return chain;
        }

        // What a renderer does for the visible pages: they appear, their elements are enabled on
        // the platform, their scroll requests are carried out. Says whether anything was done.
        bool Render()
        {
            bool done = false;
            var chain = Visible();
            foreach (var page in shown.Except(chain).Reverse())
                page.SendDisappearing();
            foreach (var page in chain.Except(shown))
            {
                page.SendAppearing();
                done = true;
            }
            shown = chain;
            foreach (var element in chain.Concat(chain.LastOrDefault()?.Descendants() ?? Enumerable.Empty<Element>()).OfType<VisualElement>())
            {
                if (element.IsPlatformEnabled) continue;
                // Elements are marked enabled with no native view behind them, and no platform
                // view measures or places them.
                element.IsPlatformEnabled = true;
                if (element is ScrollView scroll)
                    scroll.ScrollToRequested += (sender, e) => main.Run(() =>
                    {
                        // The scroll jumps to the requested position and reports itself finished
                        // at once, even when the request asks for animation, which Android plays
                        // out over time.
                        scroll.SetScrolledPosition(e.ScrollX, e.ScrollY);
                        scroll.SendScrollFinished();
                    });
                done = true;
            }
            return done;
        }

        string Screen()
        {
            var lines = new List<string>();
            var page = shown.LastOrDefault();
            if (page == null) return "(blank screen)";
            if (!string.IsNullOrEmpty(page.Title)) lines.Add($"== {page.Title} ==");
            lines.AddRange(Items(page).Where(i => i.Shown != null).Select(i => i.Shown));
            if (picker != null)
                lines.Add("-- gallery: pick FILE, or pick to cancel --");
            var alert = alerts.LastOrDefault();
            if (alert != null)
            {
                lines.Add($"-- alert: {alert.Title} --");
                lines.Add(Flat(alert.Message));
                lines.Add(string.Join(" ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null).Select(b => $"[ {b} ]")));
            }
            return string.Join("\n", lines) + "\n";
        }

        class Item
        {
            public Element Element;
            public string Shown;
            public string Text;
            public Action Tap;
        }

        // The visible elements of a page in order, each with what it shows and what a finger on
        // it does.
        IEnumerable<Item> Items(Element element)
        {
            // Every visible element is listed wherever it lies, so content below the 640-unit
            // screen or scrolled out of view still appears in the text.
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            switch (element)
            {
                case Label label:
                    string text = label.Text ?? label.FormattedText?.ToString();
                    if (string.IsNullOrWhiteSpace(text)) yield break;
                    if (label.FontFamily?.Contains("Font Awesome") == true)
                        text = string.Concat(text.Select(c => Iconos.TryGetValue(c, out var name) ? $"[{name}]" : c.ToString()));
                    text = Flat(text);
                    yield return new Item { Element = label, Shown = text, Text = text, Tap = Gesture(label) };
                    yield break;
                case Entry entry:
                    string value = entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text;
                    yield return new Item { Element = entry, Shown = $"entry {entry.Placeholder?.Trim()}: {value}" };
                    yield break;
                case Button button:
                    // A tap sends only the click, not the pressed and released events that a
                    // finger on an Android button also raises.
                    yield return new Item { Element = button, Shown = $"[ {button.Text} ]", Text = button.Text, Tap = () => ((IButtonController)button).SendClicked() };
                    yield break;
                case Xamarin.Forms.Switch toggle:
                    var siblings = (toggle.Parent as Layout<View>)?.Children;
                    string name = siblings?.Take(siblings.IndexOf(toggle)).OfType<Label>().LastOrDefault()?.Text;
                    yield return new Item { Element = toggle, Shown = $"switch {name}: {(toggle.IsToggled ? "on" : "off")}", Text = name, Tap = () => toggle.IsToggled = !toggle.IsToggled };
                    yield break;
                case RadioButton radio:
                    yield return new Item { Element = radio, Shown = $"({(radio.IsChecked ? "x" : " ")}) {radio.Content}", Text = radio.Content?.ToString(), Tap = () => radio.IsChecked = true };
                    yield break;
                case Image image:
                    string source = image.Source is FileImageSource file ? file.File
                        : image.Source is UriImageSource uri ? uri.Uri?.ToString()
                        : image.Source != null ? "(picture)" : "(none)";
                    var tap = Gesture(image);
                    yield return new Item { Element = image, Shown = "image: " + source, Text = source, Tap = tap };
                    if (source.Contains('/'))
                        yield return new Item { Element = image, Text = Path.GetFileName(source), Tap = tap, Shown = null };
                    yield break;
                case ListView list:
                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (int i = 0; i < cells.Count; i++)
                    {
                        int row = i;
                        var cell = cells[row];
                        string rowText = (cell as TextCell)?.Text ?? cell.BindingContext?.ToString();
                        yield return new Item { Element = list, Shown = "row: " + rowText, Text = rowText, Tap = () => list.NotifyRowTapped(row, cell) };
                    }
                    yield break;
                case SfChart chart:
                    yield return new Item { Element = chart, Shown = "chart: " + chart.Title?.Text, Text = chart.Title?.Text };
                    foreach (var point in chart.Series.SelectMany(s => s.ItemsSource?.OfType<ChartDataPoint>() ?? Enumerable.Empty<ChartDataPoint>()))
                        yield return new Item { Element = chart, Shown = $"  {point.XValue}: {point.YValue}" };
                    if (chart.LicenseNotice != null)
                        yield return new Item { Element = chart, Shown = "  " + chart.LicenseNotice };
                    yield break;
                case VideoPlayer video:
                    yield return new Item { Element = video, Shown = $"video: {video.Source?.Uri} ({video.State})" };
                    yield break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var item in Items(child))
                    yield return item;
        }

        // The tap gesture of the element or of its nearest ancestor that has one.
        static Action Gesture(Element element)
        {
            for (var e = element; e != null && !(e is Page); e = e.Parent)
            {
                var gesture = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (gesture != null)
                {
                    var view = (View)e;
                    return () => gesture.SendTapped(view);
                }
            }
            return null;
        }

        static string Flat(string text) =>
            string.Join(" / ", text.Replace("\r", "").Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            diagnostics?.Dispose();
            httpEvents?.Dispose();
            main?.Stop();
            Roots(store => store.Remove(trusted));
        }

        void Roots(Action<X509Store> change)
        {
            if (trusted == null) return;
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                change(store);
            }
        }

        class Observer<T> : IObserver<T>
        {
            readonly Action<T> next;
            public Observer(Action<T> next) { this.next = next; }
            public void OnNext(T value) => next(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }
    }
}
