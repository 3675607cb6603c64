using System.Net;
using System.Net.Sockets;
using Android.App;
using Android.Widget;
using IxmeTra;
using IxmeTra.Elements;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxmeTra.Tests;

/// <summary>
/// Each test runs on a new device: an empty data folder, the app's static state as a new process
/// has it, and IXMETRA_API_URL pointing at the API replacement, started once on a free port.
/// </summary>
public abstract class AppTest : IDisposable
{
    static string apiUrl;
    protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "ixmetra-tests", Guid.NewGuid().ToString("N"));

    protected AppTest()
    {
        if (apiUrl == null)
        {
            var server = ApiServer.Create(new[] { "--urls", "http://127.0.0.1:0" });
            server.StartAsync().GetAwaiter().GetResult();
            apiUrl = server.Urls.First();
        }
        Environment.SetEnvironmentVariable("IXMETRA_API_URL", apiUrl);
        Host.Reset(DataDir);
        ListDrawerMenu.listItem = null;
        ListDrawerMenu.listActivityIsOpen = null;
        VibratorAndSound.Pool = new Android.Media.SoundPool(1, Android.Media.Stream.Music, 0);
        ValueStatic.token = null;
        DataStatic.rowReportHtml = null;
    }

    public void Dispose()
    {
        Host.Reset(DataDir);
        try { Directory.Delete(DataDir, true); } catch (IOException) { }
    }

    /// <summary>An address on this machine where nothing listens.</summary>
    protected static string ClosedUrl()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return "http://127.0.0.1:" + port;
    }

    protected static Activity Launch()
    {
        Activity main = Host.Start(typeof(MainActivity));
        Host.RunUntilIdle();
        return main;
    }

    protected static void Click(string id)
    {
        Host.Find(id).PerformClick();
        Host.RunUntilIdle();
    }

    protected static void Type(string id, string text) => Host.Find<EditText>(id).Type(text);

    protected static void Item(string id, int position)
    {
        Host.Find<AdapterView>(id).PerformItemClick(position);
        Host.RunUntilIdle();
    }

    /// <summary>Chooses the spinner's item that has the given text.</summary>
    protected static void Select(string id, string text)
    {
        Spinner spinner = Host.Find<Spinner>(id);
        int position = Enumerable.Range(0, spinner.Adapter.Count).First(i => spinner.Adapter.GetItem(i).ToString() == text);
        spinner.SetSelection(position);
        Host.RunUntilIdle();
    }

    protected static string[] Rows(string id)
    {
        AdapterView list = Host.Find<AdapterView>(id);
        return Enumerable.Range(0, list.Adapter?.Count ?? 0).Select(i => Host.Row(list.Adapter.GetView(i, null, list))).ToArray();
    }

    protected static string Text(string id) => Host.Find<TextView>(id).Text;

    /// <summary>The basic data updated from the settings screen, as a user does it.</summary>
    protected static void UpdateBasicData()
    {
        Item("listDrawer", 4);
        Click("btnUpdateData");
        Host.Current.Finish();
        Host.RunUntilIdle();
    }

    protected static void AssertNotFoundDialog()
    {
        Assert.StartsWith("لا يوجد بيانات", Text("dialog_content"));
        Assert.False(Host.Dialogs.OfType<ProgressDialog>().Any());
    }
}
