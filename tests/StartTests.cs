/*
 * Checks that the running app answers an empty JSON object locally, shows eight tabs and a
 * two-item tray menu, and survives a declined close.
 */
using System.Windows.Forms;
using printer_rest;
using Xunit;

[Collection("app")]
public class StartTests
{
    private readonly App app;

    public StartTests(App app)
    {
        this.app = app;
    }

    [Fact]
    public void StartOpensWindowWithTabsTrayAndLocalServer()
    {
        Assert.Equal("{}", App.Get("http://localhost:60124/callerid"));
        Assert.Equal(8, app.Ui(form => App.Get<TabControl>(form, "tabControl1").TabCount));
        Assert.True(app.Ui(form => App.Get<NotifyIcon>(form, "notifyIcon1").ContextMenuStrip.Items.Count == 2));
        Form1 form1 = app.Form;
        // Answering No to the exit prompt must cancel the close, so the same form instance remains
        // afterwards.
        Assert.Contains("آیا از خروج اطمینان دارید؟", app.Answer(form => form.Close(), DialogResult.No));
        Assert.Same(form1, app.Ui(form => form));
    }
}
