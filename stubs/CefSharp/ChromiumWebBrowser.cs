// Stand-in for CefSharp's embedded Chromium (CefSharp.WinForms), which cannot run here. It renders
// nothing and runs no script: a page is read from the file $BROWSER_PAGES/<host>/<path> (index.html
// for an empty path, an empty page when there is no file), and every load and script is written to
// standard output. The one browser action modelled is a script that clicks an element of the page
// that is a link: it loads the link, as the click would.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address) { Address = address; }
        public string Address { get; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool isLoading) { IsLoading = isLoading; }
        public bool IsLoading { get; }
    }

    public interface IDownloadHandler
    {
    }

    public interface IFrame
    {
        Task<string> GetSourceAsync();
        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }
    }

    public static class WebBrowserExtensions
    {
        /// <summary>
        /// Runs the script; with arguments, the script is a function called with them.
        /// </summary>
        public static void ExecuteScriptAsync(this WinForms.ChromiumWebBrowser browser, string methodName, params object[] args)
        {
            string script = methodName;
            if (args.Length > 0)
            {
                string[] gia_tri = Array.ConvertAll(args, a => a is string ? "\"" + ((string)a).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"" : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture));
                script += "(" + string.Join(", ", gia_tri) + ");";
            }
            browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync(script);
        }
    }
}

namespace CefSharp.Example.Handlers
{
    /// <summary>Nothing is downloaded by this browser.</summary>
    public class DownloadHandler : IDownloadHandler
    {
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IBrowser, IFrame
    {
        private string source = "";

        public ChromiumWebBrowser(string address)
        {
            Load(address);
        }

        public string Address { get; private set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public void Load(string url)
        {
            Console.WriteLine("LOAD " + url);
            Address = url;
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(url));
            source = "";
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.Host != "")
            {
                string path = uri.AbsolutePath.Trim('/');
                string file = Path.Combine(Environment.GetEnvironmentVariable("BROWSER_PAGES") ?? "", uri.Host, path == "" ? "index.html" : path);
                if (File.Exists(file))
                {
                    source = File.ReadAllText(file);
                }
            }
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
        }

        /// <summary>Loads the address; as every load here, it has finished when this returns.</summary>
        public Task LoadUrlAsync(string url)
        {
            Load(url);
            return Task.CompletedTask;
        }

        public IBrowser GetBrowser()
        {
            return this;
        }

        IFrame IBrowser.MainFrame => this;

        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }

        public void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1)
        {
            Console.WriteLine("SCRIPT " + code);
            Match click = Regex.Match(code, @"^document\.getElementById\('([^']+)'\)\.click\(");
            if (click.Success)
            {
                var doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(source);
                string href = doc.GetElementbyId(click.Groups[1].Value)?.GetAttributeValue("href", null);
                if (href != null)
                {
                    Load(new Uri(new Uri(Address), System.Net.WebUtility.HtmlDecode(href)).ToString());
                }
            }
        }
    }
}
