/*
 * Drives the caller-id and POS features of the running app from outside. Caller-id events are
 * appended to the file the app watches, and the results are read back from its HTTP service on
 * port 60124, from a UDP socket the app forwards to, and from the form. The POS tests pick a
 * terminal on the form, post one payment to /posbank and check the row it adds. All tests share
 * the "app" fixture, so settings, cached files and grids carry over between them.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using printer_rest;
using printer_rest.Properties;
using Xunit;

[Collection("app")]
public class DeviceTests
{
    private readonly App app;

    public DeviceTests(App app)
    {
        this.app = app;
    }

    /// <summary>
    /// Polls /callerid until the served JSON contains expected and returns the snapshot that
    /// satisfied the wait, which is why lines is assigned inside the lambda.
    /// </summary>
    private static JObject Line(string events, string expected)
    {
        File.AppendAllText(App.Events, events);
        JObject lines = null;
        App.WaitFor(() => (lines = JObject.Parse(App.Get("http://localhost:60124/callerid"))).ToString().Contains(expected));
        return lines;
    }

    [Fact]
    public void CallerIdEventsAreServedListedAndSentToTheAddressList()
    {
        using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 6000)))
        {
            app.Ui(form =>
            {
                App.Get<TextBox>(form, "tb_addIpToCallerId").Text = "127.0.0.1";
                App.Click(form, "btn_addToListBoxCallerIdIp");
            });
            Assert.Contains("127.0.0.1", File.ReadAllText(Program.cachePath + Program.jsonCallerIdIpPath));

            // The number comes in as 9121234567 but is served with a leading zero, 09121234567,
            // under key "1-0".
            JObject lines = Line("6 1 0 1\n2 1 0 9121234567\n", "09121234567");
            Assert.Equal("RINGING", (string)lines["1-0"]["tel_status"]);
            IPEndPoint from = null;
            // With 5000 ms set, Receive throws a SocketException instead of blocking forever when
            // nothing arrives.
            listener.Client.ReceiveTimeout = 5000;
            // The forwarded payload is the raw event line, without the zero added for the HTTP
            // view.
            App.WaitFor(() => Encoding.ASCII.GetString(listener.Receive(ref from)) == "2 1 0 9121234567");
            Assert.Equal("HOLD_UP", (string)Line("4 1 0\n", "HOLD_UP")["1-0"]["tel_status"]);
            Assert.Equal("", (string)Line("3 1 0 12\n", "HOLD_DOWN")["1-0"]["phone_number"]);
            // After the line starting with 10, /callerid serves an empty object.
            File.AppendAllText(App.Events, "10 1 0\n");
            App.WaitFor(() => App.Get("http://localhost:60124/callerid") == "{}");
        }
        // The first double-click, with nothing selected, must pass without throwing; the second
        // copies the selected number to the clipboard.
        Assert.Equal("09121234567", app.Ui(form =>
        {
            var list = App.Get<ListBox>(form, "listBoxCallerId");
            list.SelectedItem = null;
            App.Call(form, "listBoxCallerId_DoubleClick", list, System.EventArgs.Empty);
            list.SelectedItem = "09121234567";
            App.Call(form, "listBoxCallerId_DoubleClick", list, System.EventArgs.Empty);
            return Clipboard.GetText();
        }));
        app.Ui(form =>
        {
            var ips = App.Get<ListBox>(form, "listBoxCallerIdIp");
            ips.SelectedItem = "127.0.0.1";
            App.Call(form, "listBoxCallerIdIp_DoubleClick", ips, System.EventArgs.Empty);
        });
        // Double-clicking the address removed it from the saved list as well as from the form.
        Assert.DoesNotContain("127.0.0.1", File.ReadAllText(Program.cachePath + Program.jsonCallerIdIpPath));
    }

    /// <summary>
    /// Posts 1500 for order 77, waits until the grid holds rows rows and returns its first row.
    /// </summary>
    private static DataGridViewRow Pay(App app, string grid, int rows)
    {
        App.Post("http://localhost:60124/posbank", @"{""amount"":1500,""orderCode"":""77""}");
        App.WaitFor(() => app.Ui(form => App.Get<DataGridView>(form, grid).Rows.Count) == rows);
        return app.Ui(form => App.Get<DataGridView>(form, grid).Rows[0]);
    }

    [Fact]
    public void IranKishStartsFromItsSettingsAndPaysOnPosbank()
    {
        app.Ui(form =>
        {
            App.Get<RadioButton>(form, "rb_active_pos_irankish").Checked = true;
            App.Get<TextBox>(form, "tb_irankish_SerialNo").Text = "SN42";
            App.Get<TextBox>(form, "tb_irankish_TerminalId").Text = "7001";
            App.Get<TextBox>(form, "tb_irankish_AcceptorId").Text = "9001";
            App.Get<TextBox>(form, "tb_irankish_IP").Text = "127.0.0.1";
            App.Get<TextBox>(form, "tb_irankish_Port").Text = "8888";
            App.Click(form, "btn_start_irankish");
        });
        Assert.Equal("IRAN_KISH", Settings.Default.pos_activited);
        Assert.True(Settings.Default.pos_irankish_auto_init);
        // Earlier tests may already have added rows, so the expected counts are relative: rows +
        // 1, then rows + 2.
        int rows = app.Ui(form => App.Get<DataGridView>(form, "dgv_pos_irankish").Rows.Count);
        DataGridViewRow row = Pay(app, "dgv_pos_irankish", rows + 1);
        // Amount 1500 is shown as "15,000", and cells 5 and 6 echo the terminal id and serial
        // entered above.
        Assert.Equal(new object[] { "77", true, "15,000", "7001", "SN42" }, new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[4].Value, row.Cells[5].Value, row.Cells[6].Value });
        string first = (string)row.Cells[2].Value;
        Assert.NotEqual(first, Pay(app, "dgv_pos_irankish", rows + 2).Cells[2].Value);

        // A non-numeric port makes the start fail with the parse message in a dialog, which
        // app.Answer closes with OK and returns; the failure clears the auto-init flag that the
        // first start set.
        app.Ui(form => App.Get<TextBox>(form, "tb_irankish_Port").Text = "abc");
        Assert.Contains("Exception : Input string was not in a correct format.", app.Answer(form => App.Click(form, "btn_start_irankish"), DialogResult.OK));
        Assert.False(Settings.Default.pos_irankish_auto_init);
    }

    [Fact]
    public void ApStartsFromItsSettingsAndPaysOnPosbank()
    {
        app.Ui(form =>
        {
            App.Get<RadioButton>(form, "rb_active_pos_ap").Checked = true;
            App.Get<TextBox>(form, "tb_AP_IP").Text = "127.0.0.1";
            App.Get<TextBox>(form, "tb_AP_Port").Text = "1024";
            App.Click(form, "btn_start_ap");
        });
        Assert.Equal("AP", Settings.Default.pos_activited);
        Assert.Equal(1024, Settings.Default.pos_ap_port);
        DataGridViewRow row = Pay(app, "dgv_pos_ap", 1);
        // Here cell 5 holds the port 1024 instead of a terminal id.
        Assert.Equal(new object[] { "77", true, "15,000", "1024" }, new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[4].Value, row.Cells[5].Value });
        Assert.Equal(HttpStatusCode.BadRequest, App.Post("http://localhost:60124/posbank", "").StatusCode);
        Assert.NotNull(App.Get("http://localhost:60124/callerid"));
    }
}
