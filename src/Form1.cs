/*
 * Runs the desktop side of an order-printing client. It loads pending and registered offline
 * orders and cached settings from JSON files, fills the printer, pager and POS controls, and, when
 * internet use is on, opens a Socket.IO connection. Server events drive the rest: connecting sends
 * a login, and a successful login caches constants and branches and, through the branch grid,
 * subscribes to per-branch new and cancel order events. New orders are flattened into an
 * HtmlInfoModel and sent to the branch's printers, while pending offline orders are uploaded one
 * per round trip. Socket callbacks run off the UI thread, so control updates go through the
 * BeginInvoke helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Reflection;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.IO.Compression;
using System.Drawing.Printing;
using Newtonsoft.Json;
using MessagingToolkit.Barcode;
using MessagingToolkit.QRCode.Codec;
using Quobject.EngineIoClientDotNet.Client.Transports;
using PosInterface;
using System.Security.Cryptography;

namespace printer_rest
{
    public partial class Form1 : Form, printer_rest.utility.Helper.OfflineOrderInterFace
    {
        /// <summary>
        /// Stays null when internet use is off; sendOfflineOrderToServer checks for null before
        /// emitting.
        /// </summary>
        Quobject.SocketIoClientDotNet.Client.Socket socket;
        /// <summary>
        /// Chooses the server address in Form1_Load: "local" takes the address from settings, while
        /// "testi" and "asli" use fixed addresses.
        /// </summary>
        string mySystem = Properties.Settings.Default.my_system;
        /// <summary>
        /// Set true on connect and false on connect error or timeout.
        /// </summary>
        bool isSocketConnected = false;
        /// <summary>
        /// Zero means no user is logged in. The socket handlers test it before acting on server
        /// events, and the login reply sets it to the user's id.
        /// </summary>
        int creatorId = 0;
        /// <summary>
        /// Set when a login reply succeeds. setGirdInfo subscribes to per-branch order events only
        /// while it is true, so it must be set before the branch rows are added.
        /// </summary>
        bool okLoginAndCanGetOrder = false;
        /// <summary>
        /// Pending offline orders keyed by a string key, read from the save-order file. They are
        /// reread from disk before each upload and after each server reply.
        /// </summary>
        Dictionary<string, object> allOrdersJson;
        /// <summary>
        /// Orders the server has accepted, loaded from their own cache file and shown through
        /// NewRegisteredOrder.
        /// </summary>
        List<OfflineOrder> offlineOrderRegistered;
        /// <summary>
        /// Name/value pairs from the login reply, also cached to disk. createValueForSecretary
        /// reads a few fixed names from it for the slip header.
        /// </summary>
        List<NameValue> allConstant;
        /// <summary>
        /// Branch ids and names from the last login. They are cached to disk and shown in the
        /// branch grid on the next start, even without a connection.
        /// </summary>
        List<BranchInfo> allBranchs;
        /// <summary>
        /// Printer choices per branch, keyed by branch id. An order or cancel whose branch has no
        /// entry is not printed.
        /// </summary>
        Dictionary<int, LocalBranchPrinters> allLocalBranchPrinters;
        List<string> systemPrinters = new List<string>();
        string folder_name = "printer_rest";
        utility.PlayVoicePager playVoicePager = new utility.PlayVoicePager();
        Dictionary<string, CallerId> callerIdInfos = new Dictionary<string, CallerId>();
        bool ExitApplication = true;
        bool isNuxtServerRun = false;
        /// <summary>
        /// Starts from the release version saved in settings. It is replaced by the login reply or
        /// by a has_new_version event, and it is shown in lbl_dist_version at load.
        /// </summary>
        SecretaryVersion laseSecretaryReleaseKnow = new SecretaryVersion
        {
            version = Properties.Settings.Default.secretary_release_version,
            version_code = Properties.Settings.Default.secretary_release_version_code
        };

        public Form1()
        {
            InitializeComponent();
            // The socket, local server and pager threads reach these controls through InvokeRequired,
            // which Mono answers true only once the control's own handle exists; they sit on tabs not
            // shown yet.
            IntPtr handle = dgv_brach_printing.Handle;
            handle = dataGridView_offlineOrder.Handle;
            handle = btn_playPagerVoice.Handle;
            handle = btn_playPagerVoicePlus1.Handle;
            cb_connectToInternet.Checked = Properties.Settings.Default.connect_internet;
            readCallerIdIpSelection();
            // The save-order file holds the object's members without the outer braces, so they are
            // added here. An empty or null text becomes "{}" and yields an empty dictionary.
            allOrdersJson = JsonConvert.DeserializeObject<Dictionary<string, object>>("{" + utility.Helper.getTextFromFile(Program.cachePath + Program.jsonSaveOrder) + "}");
            // Form1_Load checks this list for null before showing it.
            offlineOrderRegistered = JsonConvert.DeserializeObject<List<OfflineOrder>>(utility.Helper.getTextFromFile(Program.cachePath + Program.jsonOfflineOrderRegistered));
        }


        /// <summary>
        /// Wires the local server to this form and replays the cached orders into the grids. It
        /// then clears the temp image folder and fills the printer, pager and POS controls from
        /// settings. Next it loads the cached constants, branches and printer settings. Last, if
        /// internet use is on, it builds the socket and registers all its handlers before
        /// connecting.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The local server's aP and iranKish members get this form. The server also reports
            // offline orders and caller ids through this form and the given list box, so all of
            // this is set before anything else starts.
            Program.localServer.aP.setForm(this);
            Program.localServer.iranKish.setForm(this);
            Program.localServer.offlineOrderInterface = this;
            Program.localServer.listBoxCallerId = listBoxCallerId;
            tabPage_installationOffline.Enabled = false;
            btn_active_manual_installation.Enabled = true;
            if (allOrdersJson != null)
            {
                foreach (var item in allOrdersJson)
                {
                    OfflineOrderBody orderBody = JsonConvert.DeserializeObject<OfflineOrderBody>(item.Value.ToString());
                    UInt32 keyInt = 0;

                    // Keys that are not unsigned 32-bit numbers are skipped. For example, a key
                    // "A12" stays in the file but never appears in the grid.
                    if(UInt32.TryParse(item.Key, out keyInt))
                    {
                        NewOfflineOrderToGrid(utility.Helper.CreateOfflineOrder(orderBody, keyInt));
                    }
                }
            }

            if(offlineOrderRegistered!=null)
            {
                for (int i = 0; i < offlineOrderRegistered.Count; i++)
                {
                    NewRegisteredOrder(offlineOrderRegistered[i]);
                }
            }

            // The temp folder holds the QR images that createQrCode saves by order id, so deleting
            // it at start means no image survives from an earlier run. The read-only attribute is
            // cleared on the folder before the recursive delete.
            string dirPath = System.IO.Path.GetTempPath() + folder_name;
            if (Directory.Exists(dirPath))
            {
                DirectoryInfo dir = new DirectoryInfo(dirPath);
                dir.Attributes = dir.Attributes & ~FileAttributes.ReadOnly;
                dir.Delete(true);
            }
            
            // The empty first entry lets a printer combo mean "no printer". Each of the four combo
            // boxes gets its own copy of the list, so that choosing in one moves no other.
            systemPrinters.Add("");
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                systemPrinters.Add(printer);
            }            

            send_order.DataSource = systemPrinters;
            self_comming.DataSource = new List<string>(systemPrinters);
            kitchen1.DataSource = new List<string>(systemPrinters);
            kitchen2.DataSource = new List<string>(systemPrinters);
            
            cb_is_active_auto_login.Checked = Properties.Settings.Default.is_active_auto_login;
            textBoxLogin.Text = Properties.Settings.Default.mobile;
            cb_playNumberSound.Checked = Properties.Settings.Default.pager_play_number_sound;
            cb_2secSpaceAtEnd.Checked = Properties.Settings.Default.pager_play2sec_space_at_end;
            tb_numberPagerVoice.Text = Properties.Settings.Default.pager_number;
            cb_hereYouAreAtLast.Checked = Properties.Settings.Default.pager_play_here_you_are_at_last;
            tb_AP_Port.Text = Properties.Settings.Default.pos_ap_port + "";
            tb_AP_IP.Text = Properties.Settings.Default.pos_ap_ip;

            tb_irankish_SerialNo.Text = Properties.Settings.Default.pos_irankish_serialno;
            tb_irankish_TerminalId.Text = Properties.Settings.Default.pos_irankish_terminal_id;
            tb_irankish_AcceptorId.Text = Properties.Settings.Default.pos_irankish_acceptor_id;
            tb_irankish_IP.Text = Properties.Settings.Default.pos_irankish_ip;
            tb_irankish_Port.Text = Properties.Settings.Default.pos_irankish_port;
            rb_active_pos_ap.Checked = false;
            rb_active_pos_irankish.Checked = false;
            // Both radio buttons are cleared first, so a stored value other than AP or IRAN_KISH
            // leaves no POS selected.
            switch (Properties.Settings.Default.pos_activited)
            {
                case utility.Helper.AllPos.AP:
                    rb_active_pos_ap.Checked = true;
                    break;
                case utility.Helper.AllPos.IRAN_KISH:
                    rb_active_pos_irankish.Checked = true;
                    break;
            }
            // The notification folder is created if it is missing, so the file listing below
            // always has a folder to read. A newly created folder yields no sound choices.
            if (!Directory.Exists(playVoicePager.dirNotification))
            {
                Directory.CreateDirectory(playVoicePager.dirNotification);
            }
            var fileNames = Directory.GetFileSystemEntries(playVoicePager.dirNotification, "*.wav");
            cb_selectPagerAlarmDingAtFirst.Items.Add("");
            foreach (var item in fileNames)
            {
                // Each entry is the bare file name without its ".wav" extension. The ding combo gets
                // a leading empty option, but the delivery-voice combo does not.
                cb_selectPagerAlarmDingAtFirst.Items.Add(Path.GetFileNameWithoutExtension(item));
                cb_selectVoiceDeliveryMan.Items.Add(Path.GetFileNameWithoutExtension(item));
            }
            // The saved sound names are applied only after both combo boxes have their items.
            cb_selectVoiceDeliveryMan.Text = Properties.Settings.Default.pager_notif_sound_name;
            cb_selectPagerAlarmDingAtFirst.Text = Properties.Settings.Default.pager_select_sound_ding_at_first;
            textBoxPassword.PasswordChar = '*';
            timer1.Enabled = true;

            // Each cache read is wrapped so that a missing or malformed file leaves its field
            // null. Later code checks allConstant, allBranchs and allLocalBranchPrinters for null
            // before use.
            try
            {
                string myJson = utility.Helper.getTextFromFile(Program.cachePath + Program.jsonAllConstant);
                allConstant = JsonConvert.DeserializeObject<List<NameValue>>(myJson);
            }
            catch (Exception)
            { }

            try
            {
                string myJson = utility.Helper.getTextFromFile(Program.cachePath + Program.jsonAllBranchs);
                allBranchs = JsonConvert.DeserializeObject<List<BranchInfo>>(myJson);
            }
            catch (Exception)
            { }
            
            try
            {
                string strPrinter = utility.Helper.getTextFromFile(Program.cachePath + Program.jsonAllPrinterSetting);
                allLocalBranchPrinters = JsonConvert.DeserializeObject<Dictionary<int, LocalBranchPrinters>>(strPrinter);
            }
            catch (Exception)
            { }

            if (Properties.Settings.Default.connect_internet)
            {
                // Each opening of the form closes its socket at the end (offSocket), so the next
                // one needs its own connection, not the closed one the library keeps for the address.
                // WebSocket from the start: an emit made while the library upgrades from polling can be lost.
                // It connects once the handlers below are on, so that no early event is missed.
                var socketOptions = new Quobject.SocketIoClientDotNet.Client.IO.Options
                {
                    ForceNew = true,
                    AutoConnect = false,
                    Transports = System.Collections.Immutable.ImmutableList.Create(WebSocket.NAME)
                };
                // One of three system names picks the address, and the same options apply to each.
                if (mySystem == "local")
                {
                    socket = Quobject.SocketIoClientDotNet.Client.IO.Socket(Properties.Settings.Default.local_server_address, socketOptions);
                }
                else if (mySystem == "testi")
                {
                    socket = Quobject.SocketIoClientDotNet.Client.IO.Socket("https://api-test.example", socketOptions);
                }
                else if (mySystem == "asli")
                {
                    socket = Quobject.SocketIoClientDotNet.Client.IO.Socket("https://api.example", socketOptions);
                }

                // Runs on the socket's thread, hence the invoker helpers. The first step after
                // connecting is a printer_user emit. Its payload is the login object serialized to
                // JSON, passed through Base64Encode, then wrapped as the val field of another JSON
                // object.
                socket.On(Quobject.SocketIoClientDotNet.Client.Socket.EVENT_CONNECT, () =>
                {
                    isSocketConnected = true;
                    setBackColorInvoker(labelStatus, Color.Teal);
                    setBackColorInvoker(cb_connectToInternet, Color.Teal);
                    setTextLableInvoker(labelStatus, "\nدرحال برقراری ارتباط");

                    string jsonSendLogin = Base64Encode(JsonConvert.SerializeObject(new UserPrinter
                    {
                        phone_number = "PHONE_NUMBER_PLACEHOLDER",
                        national_code = "NATIONAL_CODE_PLACEHOLDER",
                        password = "PASSWORD_PLACEHOLDER"
                    }));
                    string strjsonSendLogin = JsonConvert.SerializeObject(new Val { val = jsonSendLogin });
                    socket.Emit("printer_user", strjsonSendLogin);
                });

                // Connect error and timeout both clear the connected flag and turn the status
                // crimson; they differ only in the status text.
                socket.On(Quobject.SocketIoClientDotNet.Client.Socket.EVENT_CONNECT_ERROR, () =>
                {
                    isSocketConnected = false;
                    setBackColorInvoker(labelStatus, Color.Crimson);
                    setBackColorInvoker(cb_connectToInternet, Color.Crimson);
                    setTextLableInvoker(labelStatus, "\nخطا در برقراری ارتباط");
                });

                socket.On(Quobject.SocketIoClientDotNet.Client.Socket.EVENT_CONNECT_TIMEOUT, () =>
                {
                    isSocketConnected = false;
                    setBackColorInvoker(labelStatus, Color.Crimson);
                    setBackColorInvoker(cb_connectToInternet, Color.Crimson);
                    setTextLableInvoker(labelStatus, "\nپایان زمان ارسال");
                });

                // Ignored until a user is logged in. A non-null version replaces the known
                // release, and the installer runs on the UI thread, reached through a label's
                // BeginInvoke when the event arrives off that thread.
                socket.On("has_new_version", (new_order_data) =>
                {
                    if (creatorId != 0)
                    {
                        SecretaryVersion secretaryVersion = JsonConvert.DeserializeObject<SecretaryVersion>(new_order_data.ToString());
                        if (secretaryVersion != null)
                        {
                            laseSecretaryReleaseKnow = secretaryVersion;
                            if (lbl_autoInstallerOfflineOrder.InvokeRequired)
                            {
                                lbl_autoInstallerOfflineOrder.BeginInvoke((MethodInvoker)(() =>
                                {
                                    AutoDownloadAndInstallSecretaryPanel();
                                }));
                            }
                            else
                            {
                                AutoDownloadAndInstallSecretaryPanel();
                            }
                        }
                    }
                });

                // The server's acknowledgement of the printer connection. With no user logged in,
                // the saved password is shown and either an auto login is attempted or the user is
                // asked to log in. With a user already logged in, pending offline orders are sent
                // again and the status turns green.
                socket.On("ok_connection_printer", () =>
                {
                    if(creatorId == 0)
                    {
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.password))
                        {
                            setTextLableInvoker(textBoxPassword, Properties.Settings.Default.password);
                        }
                        if (Properties.Settings.Default.is_active_auto_login)
                        {
                            UserPrinter userPrinter = new UserPrinter();
                            userPrinter.password = Properties.Settings.Default.password;
                            userPrinter.phone_number = Properties.Settings.Default.mobile;

                            // Auto login goes out only when both the saved mobile and the saved
                            // password are non-empty; otherwise nothing is sent and the status
                            // text is left as it was.
                            if (userPrinter.password != null && userPrinter.phone_number != null && userPrinter.password != "" && userPrinter.phone_number != "")
                            {
                                string jsonSendLogin = JsonConvert.SerializeObject(userPrinter);
                                socket.Emit("get_user_info_login_in_printer", jsonSendLogin);

                                setBackColorInvoker(labelStatus, Color.Teal);
                                setBackColorInvoker(cb_connectToInternet, Color.Teal);
                                setTextLableInvoker(labelStatus, "\nدر حال ورود خودکار");
                            }
                        }
                        else
                        {
                            setBackColorInvoker(labelStatus, Color.Teal);
                            setBackColorInvoker(cb_connectToInternet, Color.Teal);
                            setTextLableInvoker(labelStatus, "\nلطفا وارد شوید");
                        }
                    }
                    else
                    {
                        sendOfflineOrderToServer();
                        setBackColorInvoker(labelStatus, Color.Green);
                        setBackColorInvoker(cb_connectToInternet, Color.Green);
                        setTextLableInvoker(labelStatus, "\nاتصال بر قرار است");
                    }
                });

                // The server's reply to one save_offline_order emit. The pending file is reread so
                // the reply is matched against what is on disk. A known key moves that order from
                // the pending file to the registered list, carrying the server's order id and
                // message.
                socket.On("res_save_offline_order", (new_order_data) =>
                {
                    if(creatorId != 0)
                    {
                        SaveOfflineOrder listOrder = JsonConvert.DeserializeObject<SaveOfflineOrder>(new_order_data.ToString());
                        if (listOrder != null)
                        {
                            string jsonSaveOrder = "{" + utility.Helper.getTextFromFile(Program.cachePath + Program.jsonSaveOrder) + "}";
                            allOrdersJson = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonSaveOrder);

                            if(allOrdersJson.ContainsKey(listOrder.key))
                            {
                                OfflineOrderBody orderBody = JsonConvert.DeserializeObject<OfflineOrderBody>(allOrdersJson[listOrder.key].ToString());
                                DeleteFromOfflineOrderJson(listOrder.key);
                                OfflineOrder newOrderOffline = utility.Helper.CreateOfflineOrder(orderBody, listOrder.key);
                                newOrderOffline.orderIdServer = listOrder.order_id;
                                newOrderOffline.message = listOrder.message;
                                if (newOrderOffline != null)
                                {
                                    AddOfflineOrderToRegisteredOrder(newOrderOffline);
                                }
                            }

                            // The grid row is found by its key in column 0. Only the first match
                            // is removed. When removal is marshalled to the UI thread, the row
                            // itself is removed, since an earlier removal may still shift the indexes.
                            for (int i = 0; i < dataGridView_offlineOrder.Rows.Count; i++)
                            {
                                if (dataGridView_offlineOrder.Rows[i].Cells[0].Value.ToString() == listOrder.key)
                                {
                                    if (dataGridView_offlineOrder.InvokeRequired)
                                    {
                                        DataGridViewRow row = dataGridView_offlineOrder.Rows[i];
                                        dataGridView_offlineOrder.BeginInvoke((MethodInvoker)(() =>
                                        {
                                            dataGridView_offlineOrder.Rows.Remove(row);
                                            dataGridView_offlineOrder.Update();
                                        }));
                                        break;
                                    }
                                    else
                                    {
                                        dataGridView_offlineOrder.Rows.RemoveAt(i);
                                        dataGridView_offlineOrder.Update();
                                        break;
                                    }
                                }
                            }
                        }
                        // Called after every reply, even one that did not parse. Each reply
                        // thereby starts the next upload, so the pending orders go out one per
                        // round trip.
                        sendOfflineOrderToServer();
                    }
                });

                // The login reply. On success the order of steps matters. okLoginAndCanGetOrder is
                // set before the branch rows are rebuilt, so setGirdInfo subscribes to their order
                // events. The grid is also cleared before rows are added, so the row indexes
                // passed along start at zero.
                socket.On("res_get_user_info_login_in_printer", (data) =>
                {
                    GetInfologinSecretary getInfologinSec = JsonConvert.DeserializeObject<GetInfologinSecretary>(data.ToString());
                    if (getInfologinSec != null)
                    {
                        if(getInfologinSec.status)
                        {
                            okLoginAndCanGetOrder = true;
                            sendOfflineOrderToServer();
                            laseSecretaryReleaseKnow = getInfologinSec.version;
                            // Any difference in version_code, higher or lower, starts the download
                            // and install.
                            if (laseSecretaryReleaseKnow.version_code != Properties.Settings.Default.secretary_release_version_code)
                            {
                                AutoDownloadAndInstallSecretaryPanel();
                            }

                            setBackColorInvoker(labelStatus, Color.Green);
                            setBackColorInvoker(cb_connectToInternet, Color.Green);
                            setTextLableInvoker(labelStatus, "\nاتصال بر قرار است");

                            setTextLableInvoker(textBoxLogin, getInfologinSec.info.name + " " + getInfologinSec.info.family);
                            // Setting creatorId marks the user as logged in for every socket
                            // handler that tests it.
                            creatorId = getInfologinSec.info.id;
                            setEnableInvoker(textBoxLogin, false);
                            setEnableInvoker(btn_login, false);
                            setEnableInvoker(textBoxPassword, false);
                            setTextLableInvoker(labelLoginStatus, "");

                            allConstant = getInfologinSec.constant;
                            utility.Helper.saveJsonToFile(Program.cachePath + Program.jsonAllConstant, JsonConvert.SerializeObject(allConstant));

                            // The branch list is rebuilt from the reply, but the printer settings
                            // are kept. A branch therefore keeps its printers across logins,
                            // matched by id.
                            allBranchs = new List<BranchInfo>();
                            if (allLocalBranchPrinters == null)
                            {
                                allLocalBranchPrinters = new Dictionary<int, LocalBranchPrinters>();
                            }
                            // Clear and the following row adds are queued on the UI thread in call
                            // order, so row i holds the branch at index i when setGirdInfo fills
                            // it.
                            if (dgv_brach_printing.InvokeRequired)
                            {
                                dgv_brach_printing.BeginInvoke((MethodInvoker)(() =>
                                {
                                    dgv_brach_printing.Rows.Clear();
                                }));
                            }
                            else
                            {
                                dgv_brach_printing.Rows.Clear();
                            }

                            if (getInfologinSec.branches != null)
                            {
                                for (int i = 0; i < getInfologinSec.branches.Count; i++)
                                {
                                    allBranchs.Add(new BranchInfo(getInfologinSec.branches[i].id, getInfologinSec.branches[i].name));
                                    setInfoGridBranchsInvoker(i, getInfologinSec.branches[i].name, getInfologinSec.branches[i].id);
                                }
                            }
                            utility.Helper.saveJsonToFile(Program.cachePath + Program.jsonAllBranchs, JsonConvert.SerializeObject(allBranchs));
                        }
                        else
                        {
                            // On failure the server's message is shown and the login button is
                            // enabled again; nothing is cached.
                            setTextLableInvoker(labelLoginStatus, getInfologinSec.msg);
                            setEnableInvoker(btn_login, true);
                        }
                    }
                });
                socket.Connect();
            }
            else
            {
                // Offline mode: no socket is created, the login tab is disabled and the status
                // turns gray.
                labelStatus.BackColor = Color.DimGray;
                cb_connectToInternet.BackColor = Color.DimGray;
                setTextLableInvoker(labelStatus, "\nاجرا بدون اینترنت");
                tabPage_login.Enabled = false;
            }

            fillGridCallerIdIpSelection();
            isNodeJsInstalled();

            lbl_dist_version.Text = laseSecretaryReleaseKnow.version;

            // Cached branches are shown at start. After a live login, the reply handler clears and
            // refills the same grid.
            if (allBranchs != null)
            {
                for (int i = 0; i < allBranchs.Count; i++)
                {
                    setInfoGridBranchsInvoker(i, allBranchs[i].name, allBranchs[i].id);
                }
            }
        }

        /// <summary>
        /// Called from the constructor, before Form1_Load fills the list box from
        /// Program.listCallerIdIP.
        /// </summary>
        private void readCallerIdIpSelection()
        {
            if (!Directory.Exists(Program.cachePath))
            {
                Directory.CreateDirectory(Program.cachePath);
            }
            // The cache directory is created if needed; without the JSON file (a first start) the
            // list stays empty.
            if (File.Exists(Program.cachePath + Program.jsonCallerIdIpPath))
                Program.listCallerIdIP = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(Program.cachePath + Program.jsonCallerIdIpPath));
        }

        /// <summary>
        /// Adds each saved caller-id IP to the list box in saved order.
        /// </summary>
        private void fillGridCallerIdIpSelection()
        {
            for (int i = 0; i < Program.listCallerIdIP.Count; i++)
            {
                listBoxCallerIdIp.Items.Add(Program.listCallerIdIP[i]);
            }
        }

        /// <summary>
        /// Sets Text from any thread. Off the UI thread the change is queued with BeginInvoke and
        /// the call returns at once, so the control shows the text a little later; changes queued
        /// from one thread are applied in order.
        /// </summary>
        private void setTextLableInvoker(Control lable,string text)
        {
            if (lable.InvokeRequired)
            {
                lable.BeginInvoke((MethodInvoker)(() =>
                {
                    lable.Text = text;
                }));
            }
            else
            {
                lable.Text = text;
            }
        }

        /// <summary>
        /// Same pattern as setTextLableInvoker, applied to BackColor.
        /// </summary>
        private void setBackColorInvoker(Control lable, Color color)
        {
            if (lable.InvokeRequired)
            {
                lable.BeginInvoke((MethodInvoker)(() =>
                {
                    lable.BackColor = color;
                }));
            }
            else
            {
                lable.BackColor = color;
            }
        }

        /// <summary>
        /// Same pattern as setTextLableInvoker, applied to Enabled.
        /// </summary>
        private void setEnableInvoker(Control lable, bool enable)
        {
            if (lable.InvokeRequired)
            {
                lable.BeginInvoke((MethodInvoker)(() =>
                {
                    lable.Enabled = enable;
                }));
            }
            else
            {
                lable.Enabled = enable;
            }
        }

        /// <summary>
        /// Adds a six-cell branch row, with the name in cell 0 and the id in cell 5. It then
        /// overlays any saved printer settings through setGirdInfo, both in one UI-thread step.
        /// </summary>
        private void setInfoGridBranchsInvoker(int index, string name, int id)
        {
            if (dgv_brach_printing.InvokeRequired)
            {
                dgv_brach_printing.BeginInvoke((MethodInvoker)(() =>
                {
                    dgv_brach_printing.Rows.Add(name, null, null, null, null,id);
                    setGirdInfo(index, name, id);
                }));
            }
            else
            {
                dgv_brach_printing.Rows.Add(name, null, null, null, null, id);
                setGirdInfo(index, name, id);
            }
        }

        /// <summary>
        /// Finds every saved printer entry whose branchId equals id and writes its branch name,
        /// four printers and id into row index. A matching entry therefore also replaces the
        /// server's branch name with the saved one.
        /// </summary>
        private void setGirdInfo(int index, string name, int id)
        {
            if (allLocalBranchPrinters != null)
            {
                foreach (KeyValuePair<int, LocalBranchPrinters> item in allLocalBranchPrinters)
                {
                    if (item.Value.branchId == id)
                    {
                        dgv_brach_printing.Rows[index].Cells[utility.Helper.PrinterGridColumnIndex.BRANCH_NAME].Value = item.Value.branchName;
                        dgv_brach_printing.Rows[index].Cells[utility.Helper.PrinterGridColumnIndex.SEND_ORDER].Value = item.Value.senderPrinter;
                        dgv_brach_printing.Rows[index].Cells[utility.Helper.PrinterGridColumnIndex.SELF_COMMING].Value = item.Value.selfCommingPrinter;
                        dgv_brach_printing.Rows[index].Cells[utility.Helper.PrinterGridColumnIndex.KITCHEN1].Value = item.Value.kitchen1Printer;
                        dgv_brach_printing.Rows[index].Cells[utility.Helper.PrinterGridColumnIndex.KITCHEN2].Value = item.Value.kitchen2Printer;
                        dgv_brach_printing.Rows[index].Cells[utility.Helper.PrinterGridColumnIndex.BRANCH_ID].Value = item.Value.branchId;

                        // Only with internet on and a successful login does the row subscribe the
                        // socket to new_order_<branchId> and cancel_order_<branchId>. A branch
                        // without saved printers gets no order events.
                        if (Properties.Settings.Default.connect_internet && okLoginAndCanGetOrder)
                        {
                            socket.On("new_order_" + item.Value.branchId, (new_order_data) =>
                            {
                                if (creatorId != 0)
                                {
                                    AllOrderInfo order = JsonConvert.DeserializeObject<AllOrderInfo>(new_order_data.ToString());
                                    if (order != null)
                                    {
                                        // Only SETTLED, ACCEPTED and SENDING orders are printed;
                                        // other statuses are ignored.
                                        if (order.status == utility.Helper.OrderStatus.SETTLED || order.status == utility.Helper.OrderStatus.ACCEPTED || order.status == utility.Helper.OrderStatus.SENDING)
                                        {
                                            printValue(order);
                                        }
                                    }
                                }
                            });
                            socket.On("cancel_order_" + item.Value.branchId, (new_order_data) =>
                            {
                                if (creatorId != 0)
                                {
                                    CancelOrder cancelOrder = JsonConvert.DeserializeObject<CancelOrder>(new_order_data.ToString());
                                    if (cancelOrder != null)
                                    {
                                        printCancelOrder(cancelOrder);
                                    }
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rereads the pending file and emits only its first entry as save_offline_order, with the
        /// entry's key and its JSON text. The reply handler deletes that entry and calls back here.
        /// For example, with keys 101 and 102 this emits 101, and the reply for 101 leads to the
        /// emit of 102. An empty file emits nothing.
        /// </summary>
        private void sendOfflineOrderToServer()
        {
            if (socket != null && Properties.Settings.Default.connect_internet)
            {
                string jsonSaveOrder = "{" + utility.Helper.getTextFromFile(Program.cachePath + Program.jsonSaveOrder)+"}";
                allOrdersJson = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonSaveOrder);

                foreach (var item in allOrdersJson)
                {
                    string jsonKeyOrder = JsonConvert.SerializeObject(new KeyOrders { key = item.Key, order = item.Value.ToString()});
                    socket.Emit("save_offline_order", jsonKeyOrder);
                    break;
                }
            }
        }

        /// <summary>
        /// An empty dictionary is created if none was loaded, so the ContainsKey test works; a
        /// cancel for a branch without saved printers prints nothing. ALL prints both cancel slips,
        /// SECRETARY and PROVIDER print one each, and any other value prints none.
        /// </summary>
        private void printCancelOrder(CancelOrder val)
        {
            if (allLocalBranchPrinters == null)
            {
                allLocalBranchPrinters = new Dictionary<int, LocalBranchPrinters>();
            }
            if (allLocalBranchPrinters.ContainsKey(val.branch_id))
            {
                if (val.send_for_printer == utility.Helper.SendInfoForPrinter.ALL)
                {
                    PrintCancelOrderSecretery(val, allLocalBranchPrinters[val.branch_id]);
                    PrintCancelOrderKitchen(val, allLocalBranchPrinters[val.branch_id]);
                }
                else if (val.send_for_printer == utility.Helper.SendInfoForPrinter.SECRETARY)
                {
                    PrintCancelOrderSecretery(val, allLocalBranchPrinters[val.branch_id]);
                }
                else if (val.send_for_printer == utility.Helper.SendInfoForPrinter.PROVIDER)
                {
                    PrintCancelOrderKitchen(val, allLocalBranchPrinters[val.branch_id]);
                }
            }
        }

        /// <summary>
        /// Unlike printCancelOrder, this returns at once when no printer settings exist. The
        /// barcode is made only when a secretary slip is printed; kitchen slips use the model
        /// alone.
        /// </summary>
        private void printValue(AllOrderInfo val)
        {
            if (allLocalBranchPrinters == null)
            {
                return;
            }
            // The branch test uses the id copied into the model, which is the order's branch_id.
            HtmlInfoModel htmlInfoModel = createValueForSecretary(val);
            if (allLocalBranchPrinters.ContainsKey(htmlInfoModel.Order.BranchId))
            {
                if (val.send_for_printer == utility.Helper.SendInfoForPrinter.ALL)
                {
                    string barCodeBase64 = createBarCode(htmlInfoModel);
                    
                    PrintSecretery(barCodeBase64, htmlInfoModel, allLocalBranchPrinters[htmlInfoModel.Order.BranchId]);
                    PrintKitchen(htmlInfoModel, allLocalBranchPrinters[htmlInfoModel.Order.BranchId]);
                }
                else if (val.send_for_printer == utility.Helper.SendInfoForPrinter.SECRETARY)
                {
                    string barCodeBase64 = createBarCode(htmlInfoModel);

                    PrintSecretery(barCodeBase64, htmlInfoModel, allLocalBranchPrinters[htmlInfoModel.Order.BranchId]);
                }
                else if (val.send_for_printer == utility.Helper.SendInfoForPrinter.PROVIDER)
                {
                    PrintKitchen(htmlInfoModel, allLocalBranchPrinters[htmlInfoModel.Order.BranchId]);
                }

            }
        }

        /// <summary>
        /// Flattens a server order into the printing model: item rows, delivery address, payment
        /// label, totals, header constants, customer and branch name. Totals are comma-grouped
        /// through addCommaToNumber and addReial. Every amount passes through changeToRealNumber,
        /// so each printed price is ten times the server value.
        /// </summary>
        private HtmlInfoModel createValueForSecretary(AllOrderInfo jsonOrder)
        {

            string CurrentDir = System.IO.Path.GetTempPath();
            List<ModelReportCrystal> lstOrderDetail = new List<ModelReportCrystal>();

            Int32 SumPrice = 0;
            string Discount = "0";
            int SumAllPriceMustPayment = 0;
            string SumAllPrice = "0";
            string Address = "";
            string PostalCode = "";
            string AreaName = "";
            string AreaPrice = "0";
            string TypePayment = "";
            string Time = "";
            string Date = "";

            int PaymentType;

            // An order counts as delivered when is_send is "Y" or its address type is
            // USER_ADDRESS. This decides whether the address fields are filled, and it is copied
            // into an edited order's cancel record.
            string is_sendVar =(jsonOrder.is_send == "Y" || jsonOrder.type_address == "USER_ADDRESS") ? "Y" : "N";

            // order_foods is used when present, and order_items only when it is null. Rows are
            // numbered from 1, and SumPrice adds up each row's SumAllPrice.
            if (jsonOrder.order_foods != null)
            {
                for (int i = 0; i < jsonOrder.order_foods.Count; i++)
                {
                    ModelReportCrystal modelReportCrystal = new ModelReportCrystal();
                    modelReportCrystal.Name = jsonOrder.order_foods[i].food.name;
                    modelReportCrystal.Printer = jsonOrder.order_foods[i].food.printer;
                    modelReportCrystal.Count = jsonOrder.order_foods[i].count;
                    modelReportCrystal.Price = changeToRealNumber(jsonOrder.order_foods[i].price);
                    modelReportCrystal.NumRow = i + 1;
                    lstOrderDetail.Add(modelReportCrystal);

                    SumPrice = SumPrice + modelReportCrystal.SumAllPrice;
                }
            }
            else if (jsonOrder.order_items != null)
            {
                for (int i = 0; i < jsonOrder.order_items.Count; i++)
                {
                    ModelReportCrystal modelReportCrystal = new ModelReportCrystal();
                    modelReportCrystal.Name = jsonOrder.order_items[i].product_name;
                    modelReportCrystal.Printer = jsonOrder.order_items[i].product_printer;
                    modelReportCrystal.Count = jsonOrder.order_items[i].count;
                    modelReportCrystal.Price = changeToRealNumber(jsonOrder.order_items[i].price);
                    modelReportCrystal.NumRow = i + 1;
                    lstOrderDetail.Add(modelReportCrystal);

                    SumPrice = SumPrice + modelReportCrystal.SumAllPrice;
                }
            }

            // For a delivered order the address parts default to a single space and are replaced
            // by non-null values. The area name comes from the nested area first, else from the
            // flat area_name. For other orders all three are null.
            if (is_sendVar == "Y")
            {
                PostalCode = " ";
                Address = " ";
                AreaName = " ";
                if (jsonOrder.address != null)
                {
                   
                    if (jsonOrder.address.address != null)
                    {
                        Address = jsonOrder.address.address;
                    }
                    if (jsonOrder.address.area != null)
                    {
                        AreaName = jsonOrder.address.area.area_name;

                    }else if(!string.IsNullOrEmpty(jsonOrder.address.area_name))
                    {
                        AreaName = jsonOrder.address.area_name;
                    }
                    if (jsonOrder.address.postal_code != null)
                    {
                        PostalCode = jsonOrder.address.postal_code;
                    }
                }
            }
            else
            {
                PostalCode = null;
                Address = null;
                AreaName = null;
            }

            // payment_id is used unless it is zero, in which case payment_type is used. Codes 1 to
            // 6 each map to a label, with 5 and 6 sharing one; any other code leaves the label
            // empty.
            PaymentType = (jsonOrder.payment_id  != 0) ? jsonOrder.payment_id  : jsonOrder.payment_type;
            if (PaymentType == 1)
            {
                TypePayment = "اینترنتی";
            }
            else if (PaymentType == 2)
            {
                TypePayment = "نقدی";
            }
            else if (PaymentType == 3)
            {
                TypePayment = "کارتخوان";
            }
            else if (PaymentType == 4)
            {
                TypePayment = "اعتباری";
            }
            else if(PaymentType == 5 || PaymentType == 6)
            {
                TypePayment = "نسیه";
            }

            Date = fixedNull(jsonOrder.created_date);
            Time = fixedNull(jsonOrder.created_time);

            // A non-zero must_pay overrides total_price after delivery and tax are removed.
            // Example: must_pay 60000, area_price 5000 and tax 3000 give 52000. The printed total
            // is then (52000+5000+3000)×10 = 600000, and the discount is SumPrice minus 520000.
            SumAllPriceMustPayment = jsonOrder.total_price;
            
            if (jsonOrder.must_pay != 0)
            {
                SumAllPriceMustPayment = jsonOrder.must_pay - jsonOrder.area_price - jsonOrder.tax;
            }

            Discount = addReial(addCommaToNumber(SumPrice - changeToRealNumber(SumAllPriceMustPayment)));
            SumAllPrice = addReial(addCommaToNumber(changeToRealNumber(SumAllPriceMustPayment) + changeToRealNumber(jsonOrder.area_price) + changeToRealNumber(jsonOrder.tax)));

            // A zero delivery price prints a fixed free label instead of an amount.
            if (jsonOrder.area_price == 0)
            {
                AreaPrice = "رایگان";
            }
            else
            {
                AreaPrice = addReial(addCommaToNumber(changeToRealNumber(jsonOrder.area_price)));
            }


            // Each known constant name fills one header field. Unknown names are skipped, and for
            // a repeated name the last one wins. For ttli, two profile URL prefixes are stripped
            // and the rest of the link is kept.
            Constant constant = new Constant();
            if (allConstant != null)
            {
                for (int i = 0; i < allConstant.Count; i++)
                {
                    if (allConstant[i].name == "ttls")
                    {
                        constant.sup_number = allConstant[i].value;
                    }
                    else if (allConstant[i].name == "ttl1")
                    {
                        constant.order_number = allConstant[i].value;
                    }
                    else if (allConstant[i].name == "ttl2")
                    {
                        constant.order_number2 = allConstant[i].value;
                    }
                    else if (allConstant[i].name == "ttlm")
                    {
                        constant.manager_number = allConstant[i].value;
                    }
                    else if (allConstant[i].name == "site")
                    {
                        constant.site = allConstant[i].value;
                    }
                    else if (allConstant[i].name == "ttli")
                    {
                        string strInsta = allConstant[i].value;
                        strInsta = strInsta.Replace("https://www.instagram.com/", "");
                        strInsta = strInsta.Replace("https://ig.me/", "");
                        constant.insta = strInsta;
                    }
                }
            }
            
            HtmlInfoModel htmlInfoModel = new HtmlInfoModel();
            User user = new User();
            user.PostalCode = PostalCode;
            user.Address = Address;
            user.AreaName = AreaName;
            // Customer data comes from order_user when present, else from user. The phone block
            // adds a second line only for a non-empty second number.
            if (jsonOrder.order_user != null)
            {
                user.Name = jsonOrder.order_user.user_name;
                user.Family = jsonOrder.order_user.user_family;
                user.PhoneNumber1 = jsonOrder.order_user.mobile;
                user.PhoneNumber2 = fixedNull(jsonOrder.order_user.second_tel);

                string tempPhoneNumbers = " شماره تلفن " + user.PhoneNumber1;
                if (user.PhoneNumber2 != null && user.PhoneNumber2 != "")
                {
                    tempPhoneNumbers = tempPhoneNumbers + "\n شماره تلفن " + user.PhoneNumber2;
                }
                user.PhoneNumbers = tempPhoneNumbers;
            }
            else if (jsonOrder.user != null)
            {
                user.Name = jsonOrder.user.name;
                user.Family = jsonOrder.user.lname;
                user.PhoneNumber1 = jsonOrder.user.mobile;
                user.PhoneNumber2 = fixedNull(jsonOrder.user.second_tel);

                string tempPhoneNumbers = " شماره تلفن " + user.PhoneNumber1;
                if (user.PhoneNumber2 != null && user.PhoneNumber2 != "")
                {
                    tempPhoneNumbers = tempPhoneNumbers + "\n شماره تلفن " + user.PhoneNumber2;
                }
                user.PhoneNumbers = tempPhoneNumbers;
            }

            // An EDIT_ORDER with a non-zero order_id gets a new cancel record for that id, marked
            // as coming from an offline order. Otherwise the order's own cancel_order, which may
            // be null, is used.
            CancelOrder cancelOrder = null;
            if (jsonOrder.order_id != 0)
            {
                if(jsonOrder.type_order == "EDIT_ORDER")
                {
                    cancelOrder = new CancelOrder()
                    {
                        id = jsonOrder.order_id,
                        is_send = is_sendVar,
                        fromOfflineOrder = true,
                    };
                }
            }

            Order order = new Order();
            order.AreaPrice = AreaPrice;
            order.Tax = addReial(addCommaToNumber(changeToRealNumber(jsonOrder.tax)));
            order.Discount = Discount;
            // The operator falls back to secretary_name when operator_name is null or empty. The
            // order id falls back to offline_order_id when id is zero; an order with neither gets
            // no QR code from createQrCode.
            order.OperatorName = string.IsNullOrEmpty(jsonOrder.operator_name) ? jsonOrder.secretary_name : jsonOrder.operator_name;
            order.OrderId = (jsonOrder.id != 0) ? jsonOrder.id : jsonOrder.offline_order_id;
            order.SumAllPriceMustPayment = SumAllPrice;
            order.Time = Time;
            order.Date = Date;
            order.TimeRecive = jsonOrder.time_recive;
            order.TimeSaveOrder = jsonOrder.time_save_order;
            order.TimeToDeliveryMan = jsonOrder.time_to_delivery_man;
            order.BranchId = jsonOrder.branch_id;

            // The branch name comes from the saved printer entry first. Otherwise the cached
            // branch list is scanned without stopping, so a repeated id takes its last name. With
            // neither source, BranchName stays unset.
            if(allLocalBranchPrinters != null && allLocalBranchPrinters.ContainsKey(jsonOrder.branch_id))
            {
                order.BranchName = allLocalBranchPrinters[jsonOrder.branch_id].branchName;
            }
            else if(allBranchs != null)
            {
                for (int i = 0; i < allBranchs.Count; i++)
                {
                    if(allBranchs[i].id == jsonOrder.branch_id)
                    {
                        order.BranchName = allBranchs[i].name;
                    }
                }
            }

            order.TypePayment = TypePayment;
            order.cancelOrder = cancelOrder != null ? cancelOrder : jsonOrder.cancel_order;
            order.Description = jsonOrder.description;

            Project project = new Project();
            // createQrCode stores its images under this temp path.
            project.CurrentDir = CurrentDir;

            htmlInfoModel.Constant = constant;
            htmlInfoModel.User = user;
            htmlInfoModel.Order = order;
            htmlInfoModel.Project = project;
            htmlInfoModel.OrderItems = lstOrderDetail;

            return htmlInfoModel;
        }

        /// <summary>
        /// Scales a server amount by ten; for example, 12500 becomes 125000. Inputs above about 214
        /// million exceed the int range, and in the default unchecked context the result wraps.
        /// </summary>
        private int changeToRealNumber(int i)
        {
            return  i * 10;
        }

        /// <summary>
        /// Encodes the order id as a QR bitmap at scale 8 and saves it as &lt;id&gt;.jpg in the
        /// temp subfolder, then returns that path; an order id of 0 returns an empty string. An
        /// existing file is kept and its path reused. Files remain until Form1_Load deletes the
        /// folder at the next start.
        /// </summary>
        private string createQrCode(HtmlInfoModel htmlModel)
        {
            if (htmlModel.Order.OrderId == 0)
            {
                return "";
            }
            else
            {
                QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                qrCodeEncoder.QRCodeScale = 8;
                Bitmap bt = qrCodeEncoder.Encode(htmlModel.Order.OrderId.ToString());

                if (!System.IO.Directory.Exists(htmlModel.Project.CurrentDir + folder_name))
                {
                    System.IO.Directory.CreateDirectory(htmlModel.Project.CurrentDir + folder_name);
                }

                string pic_qrcode_path = htmlModel.Project.CurrentDir + folder_name +"\\"+ htmlModel.Order.OrderId + ".jpg";
                if (!System.IO.File.Exists(pic_qrcode_path))
                {
                    bt.Save(pic_qrcode_path);
                }
                // The bitmap is disposed whether or not it was saved; only the path is returned.
                bt.Dispose();
                return pic_qrcode_path;
            }
        }
    }
}
