/*
 * Exercises the app's order and panel-info routes on port 60124. Saving an order stores it in the
 * cached order file, lists it in the offline grid and prints it; at login the pending orders are
 * uploaded and move to the registered grid. User info set through the service is served back,
 * cross-origin access is allowed for the panel's origin and refused for another, and the user's
 * mobile number seeds the order codes.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using printer_rest;
using Xunit;

[Collection("app")]
public class OfflineOrderTests
{
    private readonly App app;

    public OfflineOrderTests(App app)
    {
        this.app = app;
    }

    /// <summary>
    /// The totals are consistent: 1 × 1000 + 2 × 250 = 1500, the must_pay value, and the two items
    /// go to different kitchen printers.
    /// </summary>
    public const string Order = @"{""branch_id"":1,""branch_name"":""b1"",""send_for_printer"":""ALL"",""type_address"":""COME"",""must_pay"":1500,
        ""type_payment_name"":""cash"",""user"":{""name"":""Sara"",""lname"":""Karimi"",""mobile"":""09125550000""},
        ""order_items"":[{""product_name"":""Kebab"",""product_printer"":""KITCHEN1"",""count"":1,""price"":1000},{""product_name"":""Tea"",""product_printer"":""KITCHEN2"",""count"":2,""price"":250}]}";

    /// <summary>
    /// Returns the raw response body, which holds status, message and the new orderCode.
    /// </summary>
    private static string Save() => App.Post("http://localhost:60124/saveOrder", Order).Content.ReadAsStringAsync().Result;

    /// <summary>
    /// Counts the rows whose first cell equals key, so 1 means the order is listed exactly once.
    /// </summary>
    private static int RowsWithKey(App app, string grid, string key) =>
        app.Ui(form => App.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Count(r => r.Cells[0].Value.ToString() == key));

    [Fact]
    public void SaveOrderStoresListsPrintsAndAnswersItsCode()
    {
        string[] before = App.Pdfs();
        JObject answer = JObject.Parse(Save());
        Assert.True((bool)answer["status"]);
        Assert.Equal("با موفقیت ثبت شد", (string)answer["message"]);
        string key = (string)answer["orderCode"];
        // The cache is written as indented JSON, so the entry appears as "key" : { with spaces
        // around the colon.
        Assert.Contains("\"" + key + "\" : {", File.ReadAllText(Program.cachePath + Program.jsonSaveOrder));
        App.WaitFor(() => RowsWithKey(app, "dataGridView_offlineOrder", key) == 1);
        // Three PDFs are expected, and one of them must be the receipt carrying this order number.
        Assert.Contains(App.Printed(before, 3), text => text.Contains("pOrderNumber: " + key) && text.Contains("pAll:"));

        // HttpWebRequest sends a POST with no body at all; the 400 makes GetResponse throw, and
        // the response on the exception carries the empty-data message.
        var request = (HttpWebRequest)WebRequest.Create("http://localhost:60124/saveOrder");
        request.Method = "POST";
        request.ContentLength = 0;
        var error = Assert.Throws<WebException>(() => request.GetResponse());
        Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)error.Response).StatusCode);
        Assert.Contains("اطلاعات ارسالی خالی است", new StreamReader(error.Response.GetResponseStream()).ReadToEnd());

        string orders = File.ReadAllText(Program.cachePath + Program.jsonSaveOrder);
        // A truncated JSON body is rejected with 400 and leaves the cached order file unchanged.
        Assert.Equal(HttpStatusCode.BadRequest, App.Post("http://localhost:60124/saveOrder", "{\"branch_id\":").StatusCode);
        Assert.Equal(orders, File.ReadAllText(Program.cachePath + Program.jsonSaveOrder));
    }

    [Fact]
    public void PendingOrdersAreUploadedOneByOneAtLoginAndStayRegistered()
    {
        app.LogIn();
        string first = (string)JObject.Parse(Save())["orderCode"], second = (string)JObject.Parse(Save())["orderCode"];
        // Logging out reopens the form; the next login uploads both pending orders.
        app.Reopen(form => App.Click(form, "btn_logout"));
        app.LogIn();
        App.WaitFor(() => RowsWithKey(app, "dataGridView_registeredOrder", second) == 1);
        Assert.Equal(1, RowsWithKey(app, "dataGridView_registeredOrder", first));
        App.WaitFor(() => RowsWithKey(app, "dataGridView_offlineOrder", first) + RowsWithKey(app, "dataGridView_offlineOrder", second) == 0);
        // Once every pending order is uploaded, the cache file is emptied to "" rather than "{}".
        Assert.Equal("", File.ReadAllText(Program.cachePath + Program.jsonSaveOrder));
        Assert.Equal("سفارش ثبت شد", app.Ui(form => App.Get<DataGridView>(form, "dataGridView_registeredOrder").Rows.Cast<DataGridViewRow>()
            .First(r => r.Cells[0].Value.ToString() == second).Cells[2].Value));

        // Reopened offline, the form must still list the uploaded order, so registered orders are
        // kept locally.
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        Assert.Equal(1, RowsWithKey(app, "dataGridView_registeredOrder", first));
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
    }

    /// <summary>Asks for the user info as a page of the given origin does.</summary>
    private static HttpResponseMessage FromPage(string origin)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost:60124/userInfo");
        request.Headers.Add("Origin", origin);
        // The connection is closed after the response, so later requests do not reuse it.
        request.Headers.ConnectionClose = true;
        return new HttpClient().SendAsync(request).Result;
    }

    [Fact]
    public void PanelInfoIsKeptAndUserMobileSetsTheFirstOrderNumber()
    {
        string user = @"{""user_info"":{""mobile"":""09121111123""}}";
        Assert.Equal(HttpStatusCode.OK, App.Post("http://localhost:60124/setUserInfo", user).StatusCode);
        App.Post("http://localhost:60124/setBranchInfo", @"{""branch"":1}");
        Assert.Equal(user, App.Get("http://localhost:60124/userInfo"));
        Assert.Equal(@"{""branch"":1}", App.Get("http://localhost:60124/branchInfo"));
        HttpResponseMessage panel = FromPage("http://127.0.0.1:60126");
        // The allowed origin is echoed back in Access-Control-Allow-Origin, while another origin
        // gets 403.
        Assert.Equal(new[] { "http://127.0.0.1:60126" }, panel.Headers.GetValues("Access-Control-Allow-Origin"));
        Assert.Equal(user, panel.Content.ReadAsStringAsync().Result);
        Assert.Equal(HttpStatusCode.Forbidden, FromPage("http://other.example").StatusCode);
        // The mobile number ends in 123, and the next order code starts with those digits.
        Assert.StartsWith("123", (string)JObject.Parse(Save())["orderCode"]);
    }
}
