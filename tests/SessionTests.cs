/*
 * Covers logout, login validation and auto-login on the shared app form. Login is driven through
 * the text boxes and either the button or the Enter key handler, and the results are read from the
 * status labels and the branch printer grid.
 */
using System.Windows.Forms;
using Xunit;

[Collection("app")]
public class SessionTests
{
    private readonly App app;

    public SessionTests(App app)
    {
        this.app = app;
    }

    [Fact]
    public void LogoutReopensThenLoginChecksInputRefusesAndLogsInByEnter()
    {
        app.LogIn();
        app.Reopen(form => App.Click(form, "btn_logout"));
        App.WaitFor(() => app.Ui(form => App.Get<Label>(form, "labelStatus").Text) == "\nلطفا وارد شوید");

        app.Ui(form =>
        {
            App.Get<TextBox>(form, "textBoxLogin").Text = "09120";
            App.Get<TextBox>(form, "textBoxPassword").Text = "123456";
            App.Click(form, "btn_login");
        });
        // A five-digit login is rejected with the field-check message.
        Assert.Equal("لطفا فیلدهای بالا را درست وارد کنید.", app.Ui(form => App.Get<Label>(form, "labelLoginStatus").Text));

        app.Ui(form =>
        {
            App.Get<TextBox>(form, "textBoxLogin").Text = "09120000001";
            App.Get<TextBox>(form, "textBoxPassword").Text = "wrong1";
            App.Click(form, "btn_login");
        });
        // A well-formed login with a wrong password gets the credentials error.
        App.WaitFor(() => app.Ui(form => App.Get<Label>(form, "labelLoginStatus").Text) == "نام کاربری یا رمز عبور اشتباه است");

        app.Ui(form =>
        {
            App.Get<TextBox>(form, "textBoxPassword").Text = "123456";
            // Enter in the login box logs in; success replaces the login text with the account's
            // name and loads two printer rows.
            App.Call(form, "textBoxLogin_KeyDown", form, new KeyEventArgs(Keys.Return));
        });
        App.WaitFor(() => app.Ui(form => App.Get<TextBox>(form, "textBoxLogin").Text) == "کاربر آزمایشی");
        App.WaitFor(() => app.Ui(form => App.Get<DataGridView>(form, "dgv_brach_printing").Rows.Count) == 2);
    }

    [Fact]
    public void AutoLoginAfterReopening()
    {
        app.LogIn();
        app.Ui(form => App.Get<CheckBox>(form, "cb_is_active_auto_login").Checked = true);
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
        // With auto-login on, reopening logs in by itself: the status shows the connected text and
        // creatorId becomes 7.
        App.WaitFor(() => app.Ui(form => App.Get<Label>(form, "labelStatus").Text + App.Get<int>(form, "creatorId")) == "\nاتصال بر قرار است7");
    }
}
