/*
 * Checks how the offline panel is installed and served. A login lets the app fetch and unpack a
 * panel release, which is served on port 60126 either by the in-process static server or by the
 * process behind btn_runOfflineSystem. Failed updates, from a missing archive or a file that is
 * not a ZIP archive, show an error and leave the installed version and files as they were.
 */
using System.Windows.Forms;
using printer_rest;
using printer_rest.Properties;
using printer_rest.utility;
using Xunit;

[Collection("app")]
public class PanelTests
{
    private readonly App app;

    public PanelTests(App app)
    {
        this.app = app;
    }

    /// <summary>
    /// Reads a control's text on the UI thread.
    /// </summary>
    private string Text(string control) => app.Ui(form => App.Get<Control>(form, control).Text);

    [Fact]
    public void NewVersionAtLoginIsInstalledServedAndKeptButNotFromAMissingZip()
    {
        app.LogIn();
        // Polls until the panel's index references js/app.js; App.Try gives null while nothing
        // answers.
        App.WaitFor(() => App.Try(() => App.Get("http://127.0.0.1:60126/"))?.Contains("js/app.js") == true, 40);
        Assert.Contains("offline panel", App.Get("http://127.0.0.1:60126/js/app.js"));
        // The installed release's version code, 1, is saved in the settings.
        Assert.Equal(1, Settings.Default.secretary_release_version_code);
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        Assert.Equal("1.0.0", Text("lbl_dist_version"));
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);

        // The Node route serves the same folder on the same port, once the in-process server is stopped.
        new ServeStaticFile().Stop();
        Assert.Null(App.Try(() => App.Get("http://127.0.0.1:60126/")));
        app.Ui(form => App.Click(form, "btn_runOfflineSystem"));
        Assert.Equal("توقف سرور", Text("btn_runOfflineSystem"));
        App.WaitFor(() => App.Try(() => App.Get("http://127.0.0.1:60126/js/app.js"))?.Contains("offline panel") == true);
        // The button starts the process and toggles its text; clicking it again ends the process.
        Assert.False(Program.processStartNuxt.HasExited);
        app.Ui(form => App.Click(form, "btn_runOfflineSystem"));
        Assert.Equal("اجرا سرور", Text("btn_runOfflineSystem"));
        App.WaitFor(() => Program.processStartNuxt.HasExited);
        Assert.Null(App.Try(() => App.Get("http://127.0.0.1:60126/")));

        app.LogIn();
        // The 404 for the missing archive reaches a dialog; the announced 2.0.0 still shows on the
        // installer label, while the progress bar is hidden and index.html remains.
        Assert.Contains("(404) Not Found", app.Answer(form => App.Post("http://127.0.0.1:2055/emit/has_new_version",
            @"{""version"":""2.0.0"",""version_code"":2,""file_url"":""http://127.0.0.1:2055/missing.zip""}"), DialogResult.OK));
        Assert.Contains("2.0.0", Text("lbl_autoInstallerOfflineOrder"));
        Assert.False(app.Ui(form => App.Get<ProgressBar>(form, "progressBar_download").Visible));
        Assert.True(System.IO.File.Exists(Program.localNuxtServer + "index.html"));
        // A file that is not a ZIP archive.
        Assert.Contains("End of Central Directory", app.Answer(form => App.Post("http://127.0.0.1:2055/emit/has_new_version",
            @"{""version"":""2.0.1"",""version_code"":2,""file_url"":""http://127.0.0.1:2055/received""}"), DialogResult.OK));
        // Neither failure changes the saved version code or the shown version 1.0.0.
        Assert.Equal(1, Settings.Default.secretary_release_version_code);
        Assert.Equal("1.0.0", Text("lbl_dist_version"));
    }

    [Fact]
    public void ManualInstallationBeforeALoginLeavesThePanelAsItIs()
    {
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        string version = Text("lbl_dist_version");
        app.Ui(form =>
        {
            App.Click(form, "btn_active_manual_installation");
            App.Click(form, "btn_manual_installation");
        });
        // Without a login no release has been received, so manual installation only reports that
        // and keeps the version.
        Assert.Equal("نسخه ای برای نصب دریافت نشده است", Text("lbl_autoInstallerOfflineOrder"));
        Assert.Equal(version, Text("lbl_dist_version"));
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
    }
}
