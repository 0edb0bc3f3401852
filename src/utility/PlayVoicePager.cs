/*
 * Speaks a number from 0 to 999 by playing a sequence of .wav clips from the user's AppData
 * folders. Speak disables the two buttons and builds the clip list on a thread-pool thread. It
 * plays the clips one after another, then re-enables the buttons on their UI thread when it
 * finishes or on any error. Parse_Number turns the number into clip names, and settings add
 * optional clips before and after it.
 */
using printer_rest.Properties;

using System;
using System.Collections.Generic;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace printer_rest.utility
{
    public class PlayVoicePager
    {
        public string dirNotification = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rnad\Zoodpaz\notif\";
        public string dirFarsiNumbers = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rnad\Zoodpaz\farsi_voice\";

        public void Speak(int number, Button btnPlay, Button btnPlayPlus1)
        {
            // A disabled play button means playback is already running, so a second press is
            // ignored instead of overlapping it.
            if (!btnPlay.Enabled)
                return;

            btnPlay.Enabled = false;
            btnPlayPlus1.Enabled = false;

            string dir = dirFarsiNumbers;

            ThreadPool.QueueUserWorkItem(delegate (object x)
            {
                // Any exception, such as a missing clip or a number out of range, stops playback
                // silently; the finally block still re-enables both buttons.
                try
                {
                    List<string> listPlay = new List<string>();
                    //Parse number
                    Parse_Number(number, listPlay, dir);
                    if (Settings.Default.pager_play_number_sound)
                        listPlay.Insert(0, dir + "shomare");
                    // An empty setting means no ding clip is played.
                    if (Settings.Default.pager_select_sound_ding_at_first != "")
                        listPlay.Insert(0, dirNotification + Settings.Default.pager_select_sound_ding_at_first);
                    if (Settings.Default.pager_play_here_you_are_at_last)
                        listPlay.Add(dir + "befarmaeid");
                    if (Settings.Default.pager_play2sec_space_at_end)
                        listPlay.Add(dir + "delay");


                    using (var player = new SoundPlayer())
                    {
                        for (int i = 0; i < listPlay.Count; i++)
                        {
                            if (listPlay[i] != null)
                            {
                                player.SoundLocation = listPlay[i] + ".wav";
                                // PlaySync blocks this worker thread until the clip ends, which
                                // keeps the clips in order without blocking the UI.
                                player.PlaySync();
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (btnPlay.InvokeRequired)
                    {
                        btnPlay.BeginInvoke((MethodInvoker)delegate ()
                        {
                            btnPlay.Enabled = true;
                        });
                    }
                    else
                    {
                        btnPlay.Enabled = true;
                    }

                    if (btnPlayPlus1.InvokeRequired)
                    {
                        btnPlayPlus1.BeginInvoke((MethodInvoker)delegate ()
                        {
                            btnPlayPlus1.Enabled = true;
                        });
                    }
                    else
                    {
                        btnPlayPlus1.Enabled = true;
                    }
                }
            });
        }

        void Parse_Number(int NumberToParse, List<string> listPlay, string dir)
        {
            string stringnum = NumberToParse.ToString();

            // Both checks throw, and Speak swallows the exception, so nothing plays for 1000 or
            // -5.
            if (stringnum.Length > 3)
                throw new Exception("Can not play bigger number than 999.");

            if (NumberToParse < 0)
                throw new Exception("Can not play negative numbers.");

            if (stringnum.Length == 1)//اگر تک رقمی باشد
            {
                listPlay.Add(dir + stringnum);
                return;
            }

            if (stringnum.Length == 2)//اگر دو رقمی باشد
            {
                // Each number from 10 to 19 has a clip of its own, so 15 plays "15".
                if (NumberToParse >= 10 && NumberToParse <= 19)
                {
                    listPlay.Add(dir + stringnum);
                    return;
                }
                else if (NumberToParse >= 20 && NumberToParse <= 99)//اگر بین 20 تا صد باشد
                {
                    if (NumberToParse % 10 == 0)
                    {
                        listPlay.Add(dir + stringnum); return;
                    }
                    else
                    {
                        // Round tens play one clip; 40 plays "40". Other tens split into a tens
                        // clip with a trailing underscore and a units clip, so 47 plays "40_" then
                        // "7".
                        listPlay.Add(dir + (Convert.ToInt32(stringnum[0].ToString()) * 10).ToString() + "_");
                        listPlay.Add(dir + stringnum[1].ToString());
                        return;
                    }
                }
                return;
            }
            if (stringnum.Length == 3)//اگر سه رقمی باشد
            {
                // Round hundreds play one clip, such as 300. Otherwise a hundreds clip is followed
                // by the remaining two digits, so 347 gives "300_", "40_", "7". For 305, "05"
                // parses as 5 and adds "5".
                if (NumberToParse % 100 == 0) { listPlay.Add(dir + stringnum); return; }
                listPlay.Add(dir + (Convert.ToInt32(stringnum[0].ToString()) * 100).ToString() + "_");
                Parse_Number(Convert.ToInt32(stringnum[1].ToString() + stringnum[2].ToString()), listPlay, dir);
                return;
            }
        }
    }
}
