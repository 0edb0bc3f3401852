/*
 * Checks the printing of orders pushed by the test server on port 2055, whose /emit/ route raises
 * an event in the app and whose /received route shows what the app sent back. A new order prints a
 * receipt plus one ticket per kitchen, and a cancel prints slips; both cases are also checked with
 * branch 1's kitchen 1 printer blanked. The branch printer grid is edited on the form and then
 * reloaded by reopening offline, to show that the choices were saved.
 */
using System.IO;
using System.Linq;
using printer_rest;
using System.Windows.Forms;
using Xunit;

[Collection("app")]
public class OrderTests
{
    private readonly App app;

    public OrderTests(App app)
    {
        this.app = app;
    }

    private const string NewOrder = @"{""id"":5501,""branch_id"":1,""status"":""ACCEPTED"",""send_for_printer"":""ALL"",""is_send"":""Y"",
        ""total_price"":2500,""tax"":100,""area_price"":200,""payment_type"":2,""created_date"":""1403/09/24"",""created_time"":""12:30"",
        ""order_user"":{""user_name"":""Ali"",""user_family"":""Rezaei"",""mobile"":""09121234567""},""address"":{""address"":""Street 5"",""area"":{""area_name"":""North""}},
        ""order_foods"":[{""count"":2,""price"":1000,""food"":{""name"":""Pizza"",""printer"":""KITCHEN1""}},{""count"":1,""price"":500,""food"":{""name"":""Salad"",""printer"":""KITCHEN2""}}]}";

    /// <summary>
    /// Sets the printer column, cell 3, of the grid row whose cell 5 is "1"; Single throws if that
    /// row is missing or duplicated.
    /// </summary>
    private void Kitchen1(string printer) => app.Ui(form => App.Get<DataGridView>(form, "dgv_brach_printing").Rows.Cast<DataGridViewRow>()
        .Single(r => r.Cells[5].Value.ToString() == "1").Cells[3].Value = printer);

    /// <summary>Pushes an event while branch 1 has no kitchen 1 printer and returns what was printed.</summary>
    private string[] WithoutKitchen1(string eventName, string body, int count)
    {
        Kitchen1("");
        try
        {
            string[] before = App.Pdfs();
            App.Post("http://127.0.0.1:2055/emit/" + eventName, body);
            return App.Printed(before, count);
        }
        finally
        {
            // The finally block restores PDF2 even when the post or the wait fails, so later tests
            // find kitchen 1 configured.
            Kitchen1("PDF2");
        }
    }

    [Fact]
    public void NewOrderPrintsReceiptAndOneTicketPerKitchenThenReportsIt()
    {
        app.LogIn();
        string[] before = App.Pdfs();
        App.Post("http://127.0.0.1:2055/emit/new_order_1", NewOrder);
        // Three documents are expected: the receipt and one ticket for each of the two kitchens.
        string[] printed = App.Printed(before, 3);

        string receipt = Assert.Single(printed, text => text.Contains("pAll:"));
        Assert.Contains("pOrderNumber: 5501", receipt);
        Assert.Contains("Rezaei", receipt);
        Assert.Contains("SumAllPrice: 20000", receipt);
        // 28,000 equals (2500 total + 100 tax + 200 area price) × 10, shown with a thousands
        // separator.
        Assert.Contains("pAll: 28,000", receipt);
        // Each kitchen ticket names its own food and lists the other kitchen's food as pOtherFood,
        // so each Single picks exactly one ticket.
        Assert.Contains("Name: Pizza", Assert.Single(printed, text => text.Contains("pOtherFood: Salad")));
        Assert.Contains("Name: Salad", Assert.Single(printed, text => text.Contains("pOtherFood: Pizza")));
        // After printing, the app reports print_this_order for order 5501 with user_id 7, which
        // /received must show.
        App.WaitFor(() => App.Get("http://127.0.0.1:2055/received").Contains("\"print_this_order\",\"data\":{\"order_id\":5501,\"user_id\":7}"));

        // Without a kitchen 1 printer, kitchen 2 still gets its ticket.
        Assert.Contains("Name: Salad", Assert.Single(WithoutKitchen1("new_order_1", NewOrder, 2), text => text.Contains("pOtherFood: Pizza")));
    }

    [Fact]
    public void CancelOrderPrintsSlipsOnReceiptAndTheKitchensOfItsFoods()
    {
        app.LogIn();
        string[] before = App.Pdfs();
        App.Post("http://127.0.0.1:2055/emit/cancel_order_1", @"{""id"":5502,""branch_id"":1,""send_for_printer"":""ALL"",""is_send"":""Y"",
            ""order_foods"":[{""count"":1,""price"":500,""food"":{""name"":""Salad"",""printer"":""KITCHEN2""}}]}");
        // Order 5502 appears in the slip text as "5 - 502", on both expected slips.
        string[] printed = App.Printed(before, 2);
        Assert.Equal(2, printed.Count(text => text.Contains("pText: 5 - 502")));

        // With send_for_printer set to PROVIDER and no kitchen 1 printer, a single slip is
        // printed, still naming order 5503.
        Assert.Contains("pText: 5 - 503", Assert.Single(WithoutKitchen1("cancel_order_1", @"{""id"":5503,""branch_id"":1,""send_for_printer"":""PROVIDER"",
            ""order_foods"":[{""count"":1,""price"":500,""food"":{""name"":""Salad"",""printer"":""KITCHEN2""}}]}", 1)));
    }

    [Fact]
    public void PrinterChoiceIsSavedAndShownAgainAfterReopening()
    {
        app.LogIn();
        app.Ui(form =>
        {
            var grid = App.Get<DataGridView>(form, "dgv_brach_printing");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[5].Value.ToString() == "2");
            // PDF3 must be among the system printers that the form offers in its lists.
            Assert.Contains("PDF3", App.Get<System.Collections.Generic.List<string>>(form, "systemPrinters"));
            row.Cells[3].Value = "PDF3";
            // A printer chosen in one column's list; another column's list opened and left.
            grid.CurrentCell = row.Cells[4];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedItem = "PDF2";
            grid.EndEdit();
            grid.CurrentCell = row.Cells[2];
            grid.BeginEdit(true);
            grid.EndEdit();
            // The value set directly and the one chosen in the editing control both stick, while
            // cell 2, opened and closed without a choice, stays empty.
            Assert.Equal(new object[] { "PDF3", "PDF2" }, new[] { row.Cells[3].Value, row.Cells[4].Value });
            Assert.True(string.IsNullOrEmpty((string)row.Cells[2].Value));
        });
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        // Reopened offline, the status label shows the offline text.
        Assert.Equal("\nاجرا بدون اینترنت", app.Ui(form => App.Get<Label>(form, "labelStatus").Text));
        Assert.Equal("PDF3", app.Ui(form => App.Get<DataGridView>(form, "dgv_brach_printing").Rows.Cast<DataGridViewRow>()
            .Single(r => r.Cells[5].Value.ToString() == "2").Cells[3].Value));
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
    }

    [Fact]
    public void DeletePrinterInfoAsksThenClearsThemAndReopens()
    {
        string path = Program.cachePath + Program.jsonAllPrinterSetting, printers = File.ReadAllText(path);
        Form1 old = app.Form;
        Assert.Contains("آیا از پاک کردن جدول اطمینان دارید؟", app.Answer(form => App.Click(form, "delete_printer_info"), DialogResult.Yes));
        // The confirmed delete replaces the form with a new one; InvokeRequired being true shows
        // that its handle lives on a thread other than the test's.
        App.WaitFor(() => app.Form != null && app.Form != old && app.Form.InvokeRequired);
        // The printer settings file is reset to an empty object, and the grid shows no printer
        // values.
        Assert.Equal("{}", File.ReadAllText(path));
        Assert.Null(app.Ui(form => App.Get<DataGridView>(form, "dgv_brach_printing").Rows[0].Cells[1].Value));

        // The saved settings are restored, and the two reopenings reload them so that later tests
        // see the printers again.
        File.WriteAllText(path, printers);
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
    }
}
