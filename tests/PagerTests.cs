using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

[Collection("app")]
public class PagerTests
{
    private static readonly string[] Names = { "ding", "shomare", "100_", "20_", "5", "6", "befarmaeid", "delay" };
    private static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Rnad/Zoodpaz/";
    private readonly App app;

    public PagerTests(App app)
    {
        this.app = app;
    }

    /// <summary>A short WAV file.</summary>
    private static void Wav(string path, short value)
    {
        using (var writer = new BinaryWriter(System.IO.File.Create(path)))
        {
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + 3200);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16); writer.Write((short)1); writer.Write((short)1); writer.Write(8000); writer.Write(16000); writer.Write((short)2); writer.Write((short)16);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(3200);
            for (int i = 0; i < 1600; i++) writer.Write(value);
        }
    }

    private static string File(int i) => AppData + (i == 0 ? "notif/" : "farsi_voice/") + Names[i] + ".wav";

    /// <summary>Plays through the button and returns the names of the files played, in the order they were read.</summary>
    private string[] Play(string button, bool plays = true)
    {
        for (int i = 0; i < Names.Length; i++)
            Wav(File(i), (short)(i + 1)); // written anew, so that reading it sets its access time again
        DateTime start = DateTime.UtcNow;
        bool enabled = app.Ui(form =>
        {
            App.Click(form, button);
            return App.Get<Button>(form, "btn_playPagerVoice").Enabled || App.Get<Button>(form, "btn_playPagerVoicePlus1").Enabled;
        });
        Assert.False(plays && enabled);
        App.WaitFor(() => app.Ui(form => App.Get<Button>(form, "btn_playPagerVoice").Enabled && App.Get<Button>(form, "btn_playPagerVoicePlus1").Enabled));
        return Enumerable.Range(0, Names.Length).Where(i => new FileInfo(File(i)).LastAccessTimeUtc > start)
            .OrderBy(i => new FileInfo(File(i)).LastAccessTimeUtc).Select(i => Names[i]).ToArray();
    }

    [Fact]
    public void PlaysTheNumberWithItsOptionsThenPlusOneAndKeepsThem()
    {
        // ALSA's default device takes the sound and drops it.
        System.IO.File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".asoundrc"), "pcm.!default { type null }\n");
        Directory.CreateDirectory(AppData + "farsi_voice");
        Directory.CreateDirectory(AppData + "notif");
        for (int i = 0; i < Names.Length; i++)
            Wav(File(i), 0);
        app.LogIn();
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        app.Ui(form =>
        {
            App.Get<ComboBox>(form, "cb_selectPagerAlarmDingAtFirst").SelectedItem = "ding";
            App.Get<CheckBox>(form, "cb_playNumberSound").Checked = true;
            App.Get<CheckBox>(form, "cb_hereYouAreAtLast").Checked = true;
            App.Get<CheckBox>(form, "cb_2secSpaceAtEnd").Checked = true;
            App.Get<TextBox>(form, "tb_numberPagerVoice").Text = "125";
        });
        Assert.Equal(new[] { "ding", "shomare", "100_", "20_", "5", "befarmaeid", "delay" }, Play("btn_playPagerVoice"));
        Assert.Equal(new[] { "ding", "shomare", "100_", "20_", "6", "befarmaeid", "delay" }, Play("btn_playPagerVoicePlus1"));

        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
        Assert.Equal("126", app.Ui(form => App.Get<TextBox>(form, "tb_numberPagerVoice").Text));
        Assert.Equal("ding", app.Ui(form => App.Get<ComboBox>(form, "cb_selectPagerAlarmDingAtFirst").Text));
        Assert.True(app.Ui(form => App.Get<CheckBox>(form, "cb_2secSpaceAtEnd").Checked));
        app.Ui(form => App.Get<TextBox>(form, "tb_numberPagerVoice").Text = "1000");
        Assert.Empty(Play("btn_playPagerVoice", false));
    }
}
