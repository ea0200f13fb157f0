// Stand-in for the Xamarin.Forms Android platform: platform services on one main thread,
// timers, and a ticker that runs animations in real time.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GardaNo.Device
{
    // The app's main thread: a queue of work run one item at a time, with a
    // SynchronizationContext on it so that awaits come back here.
    class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        int running;

        public MainThread(Action<Exception> onError)
        {
            thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var work in queue.GetConsumingEnumerable())
                {
                    Interlocked.Exchange(ref running, 1);
                    try { work(); }
                    catch (Exception e) { onError(e); }
                    finally { Interlocked.Exchange(ref running, 0); }
                }
            }) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;
        public bool Idle => queue.Count == 0 && Volatile.Read(ref running) == 0;

        public void Run(Action work)
        {
            if (!queue.IsAddingCompleted)
                queue.Add(work);
        }

        public T Invoke<T>(Func<T> work)
        {
            if (IsCurrent) return work();
            var done = new TaskCompletionSource<T>();
            Run(() =>
            {
                try { done.SetResult(work()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        public void Stop() => queue.CompleteAdding();

        public override void Post(SendOrPostCallback d, object state) => Run(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });

        public override SynchronizationContext CreateCopy() => this;
    }

    // Sends the animation signals on the main thread every 16 ms while animations run.
    class PhoneTicker : Ticker
    {
        readonly MainThread main;
        Timer timer;

        public PhoneTicker(MainThread main)
        {
            this.main = main;
        }

        public bool Running => timer != null;

        protected override void EnableTimer()
        {
            timer = new Timer(_ => main.Run(() => { if (timer != null) SendSignals(); }), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    class PlatformServices : IPlatformServices
    {
        readonly MainThread main;
        readonly Ticker ticker;

        public PlatformServices(MainThread main, Ticker ticker)
        {
            this.main = main;
            this.ticker = ticker;
        }

        public bool IsInvokeRequired => !main.IsCurrent;
        public string RuntimePlatform => Xamarin.Forms.Device.Android;
        /// <summary>
        /// The theme is always light here, whereas Android reports the system's light or dark mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => main.Run(action);
        public Ticker CreateTicker() => ticker;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) =>
            Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        public string GetMD5Hash(string input) => GetHash(input);

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Large: return 22;
                default: return 18;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            new HttpClient().GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new Storage();

        /// <summary>
        /// Opening a link does nothing here, whereas Android starts an activity to view the URI.
        /// </summary>
        public void OpenUriAction(Uri uri)
        {
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => main.Run(() =>
            {
                if (!callback()) timer.Dispose();
            }), null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// Every view measures 100 by 40 whatever its content or constraints, whereas Android
        /// measures the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(100, 40));
    }

    // The app's own storage (the image cache), in a folder of the machine's temporary files.
    class Storage : IIsolatedStorageFile
    {
        /// <summary>
        /// A new temporary folder is made for each process, so the image cache starts empty on
        /// every launch, unlike app storage on a phone, which persists.
        /// </summary>
        static readonly string Root = Directory.CreateTempSubdirectory("gardano-device-store-").FullName;

        static string Full(string path) => Path.Combine(Root, path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
            Task.FromResult<Stream>(File.Open(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
    }

    // A phone screen of 360 x 640 at 3 pixels a unit.
    class PhoneInfo : DeviceInfo
    {
        /// <summary>
        /// The screen size is fixed and never rotates, whereas Android reports the device's real
        /// screen and its turns.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
