using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using printer_rest;
using printer_rest.Properties;
using Xunit;

/// <summary>
/// Starts the ordering server stand-in and then the program through its own Program.Main on a UI
/// thread, pointed at the stand-in, as the README's start command does. The tests drive the open
/// Form1 through its controls and handlers, and the local server over HTTP.
/// </summary>
public class App : IDisposable
{
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
    public static readonly string Events = Path.Combine(Path.GetTempPath(), "callerid-events.txt");
    // No kept-alive connections: processes that Mono starts (the pager's sound pipes) inherit the
    // server's end of them, so one the server has dropped looks open and never answers.
    private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30), DefaultRequestHeaders = { ConnectionClose = true } };
    private readonly Process server;

    public App()
    {
        // Controls touched off the UI thread throw, as under a debugger on Windows.
        Control.CheckForIllegalCrossThreadCalls = true;
        File.WriteAllText(Events, "");
        Environment.SetEnvironmentVariable("CALLERID_EVENTS", Events);
        server = Process.Start(new ProcessStartInfo("node", Path.Combine(Root, "stubs/server/server.js")) { UseShellExecute = false });
        WaitFor(() => Try(() => Get("http://127.0.0.1:2055/received")) != null);
        Directory.CreateDirectory(Program.cachePath);
        File.WriteAllText(Program.cachePath + Program.jsonAllPrinterSetting,
            "{\"1\":{\"branchId\":1,\"branchName\":\"b1\",\"senderPrinter\":\"PDF1\",\"selfCommingPrinter\":\"PDF1\",\"kitchen1Printer\":\"PDF2\",\"kitchen2Printer\":\"PDF3\"}}");
        Settings.Default.my_system = "local";
        Settings.Default.local_server_address = "http://127.0.0.1:2055";
        Settings.Default.Save();
        var ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null)) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        // Mono gives a form its thread only after Form1_Load, which runs while the handle is made;
        // until then Invoke would run the tests' code on their own thread, beside Form1_Load.
        WaitFor(() => Form != null && Form.InvokeRequired);
        Loaded();
    }

    /// <summary>Waits until Form1_Load has made the socket (or runs without internet).</summary>
    private void Loaded() => WaitFor(() => Ui(form => !Settings.Default.connect_internet || Get<object>(form, "socket") != null));

    public Form1 Form => Application.OpenForms.OfType<Form1>().FirstOrDefault(f => !f.IsDisposed);

    /// <summary>Runs code on the form's UI thread.</summary>
    public T Ui<T>(Func<Form1, T> action)
    {
        Form1 form = Form;
        return (T)form.Invoke((Func<T>)(() => action(form)));
    }

    public void Ui(Action<Form1> action) => Ui<object>(form => { action(form); return null; });

    public static T Get<T>(Form1 form, string name) =>
        (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    public static object Call(Form1 form, string name, params object[] args) =>
        typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);

    /// <summary>Clicks a button as a user does, also on a tab page that is not shown.</summary>
    public static void Click(Form1 form, string button) =>
        typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Button>(form, button), new object[] { EventArgs.Empty });

    /// <summary>Runs an action that shows a message box, answers the box and returns its text.</summary>
    public string Answer(Action<Form1> action, DialogResult answer)
    {
        Form1 form = Form;
        form.BeginInvoke((MethodInvoker)(() => action(form)));
        Form box = null;
        WaitFor(() => (box = Try(() => Application.OpenForms.OfType<Form>().FirstOrDefault(f => !(f is Form1)))) != null);
        return (string)box.Invoke((Func<string>)(() =>
        {
            string text = string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
            box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == answer.ToString()).PerformClick();
            return text;
        }));
    }

    public static string Get(string url) => http.GetStringAsync(url).Result;

    public static HttpResponseMessage Post(string url, string body) =>
        http.PostAsync(url, new StringContent(body, Encoding.UTF8, "application/json")).Result;

    public static void WaitFor(Func<bool> condition, int seconds = 20)
    {
        for (var clock = Stopwatch.StartNew(); !condition(); Thread.Sleep(200))
        {
            Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
        }
    }

    public static T Try<T>(Func<T> get)
    {
        try { return get(); } catch (Exception) { return default(T); }
    }

    /// <summary>Logs in with the stand-in's account unless the open form is logged in, and waits for the branch events.</summary>
    public void LogIn()
    {
        if (Ui(form => Get<int>(form, "creatorId")) != 0)
            return;
        Ui(form =>
        {
            Get<TextBox>(form, "textBoxLogin").Text = "09120000001";
            Get<TextBox>(form, "textBoxPassword").Text = "123456";
            Click(form, "btn_login");
        });
        WaitFor(() => Ui(form => Get<int>(form, "creatorId") == 7 && Get<Quobject.SocketIoClientDotNet.Client.Socket>(form, "socket").HasListeners("new_order_1")));
    }

    /// <summary>Closes the form as the internet switch does and waits for Program to open the next one.</summary>
    public void Reopen(Action<Form1> close)
    {
        Form1 old = Form;
        Ui(close);
        WaitFor(() => Form != null && Form != old && Form.InvokeRequired);
        Loaded();
    }

    public static readonly string PdfDir = Environment.GetEnvironmentVariable("CUPS_PDF_DIR") ?? "/root/PDF";

    /// <summary>Waits for count new PDFs from the CUPS PDF printers and returns their text.</summary>
    public static string[] Printed(string[] before, int count)
    {
        string[] added = null;
        WaitFor(() => (added = Directory.GetFiles(PdfDir, "*.pdf").Except(before).ToArray()).Length >= count, 40);
        Thread.Sleep(1000);
        return Directory.GetFiles(PdfDir, "*.pdf").Except(before).Select(pdf =>
        {
            var text = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            return text.StandardOutput.ReadToEnd();
        }).ToArray();
    }

    public static string[] Pdfs() => Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf") : new string[0];

    public void Dispose()
    {
        Program.isClose = true;
        Ui(form =>
        {
            Call(form, "offSocket");
            typeof(Form1).GetField("ExitApplication", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
            form.Close();
        });
        if (!server.HasExited)
            server.Kill();
    }
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<App>
{
}
