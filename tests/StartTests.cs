using System.Windows.Forms;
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
    }
}
