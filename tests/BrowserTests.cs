/*
 * Checks the in-app browser through scene commands and the static InAppBrowser.Pages and
 * LastScript. Start closes the browser before building the scene because those statics outlive
 * each scene. One test serves pages from a local HttpListener so that AppOpen's first frame has a
 * url to fetch.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

// The in-app browser, through the scene as the example builds it.
public class BrowserTests
{
    static Scene Start(string url)
    {
        // Pages is static, so pages left by an earlier test would break the counts.
        InAppBrowser.CloseBrowser();
        return GameTests.Start(url: url);
    }

    /// <summary>
    /// Binding to port 0 lets the system choose an unused port. The port is freed again, so a
    /// second call gives a port that is expected to have no listener.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void PageAtStartOpensTheServedUrlAndHidesItsObjectEitherWay()
    {
        var server = $"http://127.0.0.1:{FreePort()}/";
        using var listener = new HttpListener();
        listener.Prefixes.Add(server);
        listener.Start();
        // Answers "/link" with a page url and every other path with an empty body.
        Task.Run(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                var body = context.Request.Url.AbsolutePath == "/link" ? "https://example.test/page" : "";
                context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
                context.Response.Close();
            }
        });

        // The first frame, run by Start, must open exactly the url that the server returns.
        var scene = Start(server + "link");
        Assert.Equal(new[] { "https://example.test/page" }, InAppBrowser.Pages);
        Assert.False(scene.AppOpen.go.activeSelf);

        // Both an empty answer and a refused connection must open nothing, and must still hide the
        // loading object.
        foreach (var url in new[] { server + "empty", $"http://127.0.0.1:{FreePort()}/" })
        {
            scene = Start(url);
            Assert.Empty(InAppBrowser.Pages);
            Assert.False(scene.AppOpen.go.activeSelf);
        }
    }

    [Fact]
    public void BackGoesBackAPageAndAnErrorClosesTheBrowser()
    {
        var scene = Start("");
        scene.Run("open");
        scene.Run("open");
        scene.Run("back");
        Assert.Single(InAppBrowser.Pages);
        scene.Run("error");
        Assert.Empty(InAppBrowser.Pages);
    }

    [Fact]
    public void OpenShowsItsPageAndClearCacheClearsTheBrowsersCache()
    {
        var scene = Start("");
        scene.Run("open");
        Assert.Equal(new[] { scene.Opener.pageToOpen }, InAppBrowser.Pages);

        // ClearCache only logs, and Debug.Log writes to Console here, so the test captures Console
        // output. The finally block restores the output even if the command throws.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { scene.Run("clearcache"); }
        finally { Console.SetOut(console); }
        Assert.Contains("InAppBrowser.ClearCache", output.ToString());
    }

    [Fact]
    public void PingRunsTheScriptAndOtherMessagesDoNothing()
    {
        var scene = Start("");
        // LastScript is static, so it is reset so that a script run by an earlier test cannot pass
        // the check.
        InAppBrowser.LastScript = null;
        scene.Run("js hello");
        Assert.Null(InAppBrowser.LastScript);
        scene.Run("js ping");
        Assert.Equal(scene.JS.javaScriptCode, InAppBrowser.LastScript);
    }
}
