/*
 * Captures the pager's sound output to check which recordings it plays and in what order. Each
 * recording is written as a WAV whose samples all hold a distinct value, ALSA's default device is
 * redirected to one raw file per sound, and Play maps each captured file back to a name through
 * its first sample. The pager options and the number are set on the form and must survive
 * reopening.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

[Collection("app")]
public class PagerTests
{
    /// <summary>
    /// The position in this array sets each file's sample value: index i is written with (i + 1) ×
    /// 1000.
    /// </summary>
    private static readonly string[] Names = { "ding", "shomare", "100_", "20_", "5", "6", "befarmaeid", "delay" };
    private static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Rnad/Zoodpaz/";
    private static readonly string Sounds = Path.Combine(Path.GetTempPath(), "pager-sounds");
    private readonly App app;

    public PagerTests(App app)
    {
        this.app = app;
    }

    /// <summary>A 2 s WAV file whose samples all hold one value, so the sound played tells which file it was.</summary>
    private static void Wav(string path, short value)
    {
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + 32000);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            // The format is PCM, one channel, 8000 Hz, 16000 bytes per second, 2-byte blocks and
            // 16 bits; 16000 samples of 2 bytes give the 32000 data bytes and 2 seconds, and the
            // RIFF size is 36 header bytes plus that data.
            writer.Write(16); writer.Write((short)1); writer.Write((short)1); writer.Write(8000); writer.Write(16000); writer.Write((short)2); writer.Write((short)16);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(32000);
            for (int i = 0; i < 16000; i++) writer.Write(value);
        }
    }

    /// <summary>Plays through the button and returns the names of the files played, in order.</summary>
    private string[] Play(string button, int count)
    {
        foreach (string old in Directory.GetFiles(Sounds))
            File.Delete(old);
        bool enabled = app.Ui(form =>
        {
            App.Click(form, button);
            return App.Get<Button>(form, "btn_playPagerVoice").Enabled || App.Get<Button>(form, "btn_playPagerVoicePlus1").Enabled;
        });
        // Right after the click, both buttons must be disabled whenever something is to play; they
        // are enabled again once playback ends.
        Assert.False(count > 0 && enabled);
        App.WaitFor(() => app.Ui(form => App.Get<Button>(form, "btn_playPagerVoice").Enabled && App.Get<Button>(form, "btn_playPagerVoicePlus1").Enabled));
        // Only files with more than one byte count as played sounds.
        App.WaitFor(() => Directory.GetFiles(Sounds).Count(f => new FileInfo(f).Length > 1) == count);
        return Directory.GetFiles(Sounds).OrderBy(f => int.Parse(Path.GetFileName(f)))
            .Select(f => Names[BitConverter.ToInt16(File.ReadAllBytes(f), 0) / 1000 - 1]).ToArray();
    }

    [Fact]
    public void PlaysTheNumberWithItsOptionsThenPlusOneAndKeepsThem()
    {
        // ALSA's default device writes each sound to a file named by the process id of the pipe that
        // takes it, so the files sort in the order they were played.
        Directory.CreateDirectory(Sounds);
        File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".asoundrc"),
            "pcm.!default { type file slave.pcm \"null\" file \"|cat > " + Sounds + "/$$\" format \"raw\" }\n");
        Directory.CreateDirectory(AppData + "farsi_voice");
        Directory.CreateDirectory(AppData + "notif");
        for (int i = 0; i < Names.Length; i++)
            Wav(AppData + (i == 0 ? "notif/" : "farsi_voice/") + Names[i] + ".wav", (short)((i + 1) * 1000));
        // Reopening makes the form load the new sound files.
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
        app.Ui(form =>
        {
            App.Get<ComboBox>(form, "cb_selectPagerAlarmDingAtFirst").SelectedItem = "ding";
            App.Get<CheckBox>(form, "cb_playNumberSound").Checked = true;
            App.Get<CheckBox>(form, "cb_hereYouAreAtLast").Checked = true;
            App.Get<CheckBox>(form, "cb_2secSpaceAtEnd").Checked = true;
            App.Get<TextBox>(form, "tb_numberPagerVoice").Text = "125";
        });
        // 125 is spoken as "100_", "20_" and "5", framed by the ding, "shomare", "befarmaeid" and
        // the delay chosen above.
        Assert.Equal(new[] { "ding", "shomare", "100_", "20_", "5", "befarmaeid", "delay" }, Play("btn_playPagerVoice", 7));
        // Plus one plays 126, and the number box still holds 126 after reopening.
        Assert.Equal(new[] { "ding", "shomare", "100_", "20_", "6", "befarmaeid", "delay" }, Play("btn_playPagerVoicePlus1", 7));

        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = false);
        app.Reopen(form => App.Get<CheckBox>(form, "cb_connectToInternet").Checked = true);
        Assert.Equal("126", app.Ui(form => App.Get<TextBox>(form, "tb_numberPagerVoice").Text));
        Assert.Equal("ding", app.Ui(form => App.Get<ComboBox>(form, "cb_selectPagerAlarmDingAtFirst").Text));
        Assert.True(app.Ui(form => App.Get<CheckBox>(form, "cb_2secSpaceAtEnd").Checked));
        app.Ui(form => App.Get<TextBox>(form, "tb_numberPagerVoice").Text = "1000");
        // At 1000 the click plays nothing, and the buttons stay enabled.
        Assert.Empty(Play("btn_playPagerVoice", 0));
    }
}
