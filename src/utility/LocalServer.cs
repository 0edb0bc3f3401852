/*
 * Runs an HTTP endpoint on localhost port 60124 that reads caller ID state, forwards a price to
 * the selected POS terminal, saves offline orders, and stores or returns cached user and branch
 * JSON. callerIdElapsed polls the caller ID hardware for events and keeps one CallerId entry per
 * device and line in callerIdInfos; the /callerid route serializes that dictionary. The
 * constructor initialises the POS objects, creates the cache folder and starts listening.
 * ProcessRequest routes each request and re-arms the listener only after writing the response, so
 * requests are handled one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using printer_rest.utility;
using printer_rest.utility.POS;

namespace printer_rest.utility
{
    class LocalServer
    {
        public HttpListener _listener;

        public Dictionary<String, CallerId> callerIdInfos;

        /// <summary>
        /// When this is null, saved orders are still written to disk but are neither shown nor
        /// printed.
        /// </summary>
        public Helper.OfflineOrderInterFace offlineOrderInterface = null;

        public System.Windows.Forms.ListBox listBoxCallerId;

        public IranKish iranKish;
        public AP aP;

        // The offline panel's pages, served on port 60126, are the only web pages that may call this server.
        private static readonly String[] panelOrigins = { "http://127.0.0.1:60126", "http://localhost:60126" };

        public LocalServer()
        {
            iranKish = new IranKish();
            aP = new AP();

            // A POS service starts at launch only when its auto-start flag is set and it is the
            // selected POS. AP.SendPriceToPos sets the AP flag after a payment attempt.
            if (Properties.Settings.Default.pos_ap_auto_start && Properties.Settings.Default.pos_activited == Helper.AllPos.AP)
            {
                aP.InitiateService();
            }

            if (Properties.Settings.Default.pos_irankish_auto_init && Properties.Settings.Default.pos_activited == Helper.AllPos.IRAN_KISH)
            {
                iranKish.InitiateService(false);
            }

            if (!System.IO.Directory.Exists(Program.cachePath))
            {
                System.IO.Directory.CreateDirectory(Program.cachePath);
            }

            this.callerIdInfos = new Dictionary<String, CallerId>();

            this._listener = new HttpListener();

            String uriPrefix = "http://localhost:60124/";

            this._listener.Prefixes.Add(uriPrefix);
            this._listener.Start(); // Starting the HttpListener

            // This accepts only the first request; ProcessRequest calls BeginGetContext again when
            // it finishes.
            this._listener.BeginGetContext(ProcessRequest, null);
        }

        /// <summary>
        /// Adds a default entry only when the key is missing. Every handler below can then index
        /// callerIdInfos without a KeyNotFoundException, and an existing entry keeps its state.
        /// </summary>
        public void initCallerId(IntPtr DeviceIndex, IntPtr LineIndex)
        {
            if (!this.callerIdInfos.ContainsKey(DeviceIndex.ToString() + "-" + LineIndex.ToString()))
            {
                this.callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()] = new CallerId();
                this.callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].line_id = LineIndex.ToInt32();
                this.callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].device_id = DeviceIndex.ToInt32();
                this.callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].phone_number = "";
                this.callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].tel_status = Enums.CALLERID_TEL_STATUS.HOLD_DOWN;
            }
        }

        /// <summary>
        /// Runs after every poll, including polls with no new event, and pushes the last command to
        /// each address in Program.listCallerIdIP.
        /// </summary>
        public void sendToNetWork()
        {
            for (int i = 0; i < Program.listCallerIdIP.Count; i++)
            {
                Program.SendLastCommandToNetwork(Program.listCallerIdIP[i]);
            }
        }

        /// <summary>
        /// Reads at most one pending event per call. The code returned by GetNewAnswer selects
        /// which getter fetches that event's device, line and data; 0 means there is no event.
        /// </summary>
        public void callerIdElapsed()
        {
            Int16 NewIndex = Program.GetNewAnswer(new byte[300]);

            IntPtr deviceIndex, lineIndex, ringCount;

            int secPickupTel = 0;

            byte[] dialNumber = new byte[300];

            if (NewIndex != 0)
            {
                if (NewIndex == 1)//Answer call
                {
                    Program.GetAnswer(out deviceIndex, out lineIndex);
                    this.initCallerId(deviceIndex, lineIndex);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].tel_status = Enums.CALLERID_TEL_STATUS.ANSWERING;
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].sec_pickup_tel = 0;
                }
                if (NewIndex == 2)//Caller ID Check
                {
                    byte[] callerNumber = new byte[300];

                    Program.GetCallerID(out deviceIndex, out lineIndex, callerNumber);
                    this.initCallerId(deviceIndex, lineIndex);

                    // The 300-byte buffer is zero-filled after the number, so the NUL characters
                    // are stripped before Form1.fixPhoneNumber normalises the text.
                    String str = Encoding.Default.GetString(callerNumber).Replace("\0", string.Empty);
                    str = Form1.fixPhoneNumber(str);

                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].phone_number = str;
                    if (listBoxCallerId != null)
                        listBoxCallerId.Items.Add(str);
                }
                if (NewIndex == 3)//Hock On
                {
                    Program.GetHockOn(out deviceIndex, out lineIndex, out secPickupTel);
                    this.initCallerId(deviceIndex, lineIndex);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].tel_status = Enums.CALLERID_TEL_STATUS.HOLD_DOWN;
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].sec_pickup_tel = secPickupTel;
                    // Clearing the number on hang-up means the next call on this line does not
                    // show the previous caller's number; sec_pickup_tel keeps the value reported
                    // by GetHockOn.
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].phone_number = "";
                }
                if (NewIndex == 4)//Hock Off
                {
                    Program.GetHockOff(out deviceIndex, out lineIndex);
                    this.initCallerId(deviceIndex, lineIndex);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].tel_status = Enums.CALLERID_TEL_STATUS.HOLD_UP;
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].sec_pickup_tel = 0;
                }
                if (NewIndex == 5)//Dial number
                {
                    Program.GetDialNumber2(out deviceIndex, out lineIndex, dialNumber);
                    this.initCallerId(deviceIndex, lineIndex);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].dialing = Encoding.Default.GetString(dialNumber).Replace("\0", string.Empty);

                }
                if (NewIndex == 6)//ring
                {
                    Program.GetRing(out deviceIndex, out lineIndex, out ringCount);
                    this.initCallerId(deviceIndex, lineIndex);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].count_ring = Convert.ToString(ringCount);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].tel_status = Enums.CALLERID_TEL_STATUS.RINGING;
                }
                if (NewIndex == 7)//Lane disconnect
                {
                    Program.GetLineDisconnect(out deviceIndex, out lineIndex);
                    this.initCallerId(deviceIndex, lineIndex);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].line_status = false;
                }
                if (NewIndex == 8)//Missed call
                {
                    Program.GetMissedCall(out deviceIndex, out lineIndex, out ringCount);
                    this.initCallerId(deviceIndex, lineIndex);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].count_ring = Convert.ToString(ringCount);
                    this.callerIdInfos[deviceIndex.ToString() + "-" + lineIndex.ToString()].tel_status = Enums.CALLERID_TEL_STATUS.NOT_ANSWER;
                }
                if (NewIndex == 9)//Device connect
                {
                    // This event is read but leaves callerIdInfos unchanged. Code 20 below
                    // likewise only reads a line disconnect, unlike code 7.
                    IntPtr baud, paritytype;
                    Program.GetDeviceConnect(out deviceIndex, out baud, out paritytype);
                }
                if (NewIndex == 10)//Dev disconnect
                {
                    Program.GetDeviceDisConnect(out deviceIndex);

                    // A device disconnect drops the entries for every line of that device.
                    deleteFromArrayCallerId(deviceIndex);
                }
                if (NewIndex == 20)//Lane disconnect
                {
                    Program.GetLineDisconnect(out deviceIndex, out lineIndex);
                }
                if (NewIndex == 21)
                {
                    IntPtr TransType, TransAmount, TransStatus, TransError, TransDate, TransTime, TransRef, TransStan;

                    Program.GetTransactionPOS(out TransType, out TransAmount, out TransStatus, out TransError, out TransDate, out TransTime, out TransRef, out TransStan);
                }
            }

            // Set Last Command To Network
            sendToNetWork();
        }

        /// <summary>
        /// Removing an item from a Dictionary inside its foreach makes the next iteration throw. So
        /// after each removal the method returns and restarts the scan by recursion, until no entry
        /// with that device_id remains; three lines of one device take four scans.
        /// </summary>
        private void deleteFromArrayCallerId(IntPtr DeviceIndex)
        {
            foreach (KeyValuePair<String, CallerId> keyValue in this.callerIdInfos)
            {
                if (this.callerIdInfos[keyValue.Key].device_id == DeviceIndex.ToInt32())
                {
                    this.callerIdInfos.Remove(keyValue.Key);
                    this.deleteFromArrayCallerId(DeviceIndex);
                    return;
                }
            }
        }

        public void ProcessRequest(IAsyncResult result)
        {
            HttpListenerContext context = _listener.EndGetContext(result);

            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;

            string responseString = "";
            // Browser preflight requests get only the CORS headers and an empty body; they are
            // never routed.
            if (request.HttpMethod == "OPTIONS")
            {
                response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Accept, X-Requested-With, authorization");
                response.AddHeader("Access-Control-Allow-Methods", "GET, POST");
                response.AddHeader("Access-Control-Max-Age", "1728000");
            }
            String origin = request.Headers["Origin"];
            // Requests without an Origin header, such as those from non-browser clients, are
            // allowed. A page from any other origin gets 403 and an empty body.
            bool allowedOrigin = origin == null || Array.IndexOf(panelOrigins, origin) >= 0;
            // The allowed origin is echoed back instead of a wildcard, so only the panel's pages
            // can read the response.
            if (origin != null && allowedOrigin)
                response.AppendHeader("Access-Control-Allow-Origin", origin);
            response.StatusCode = allowedOrigin ? (int)HttpStatusCode.OK : (int)HttpStatusCode.Forbidden;

            if (request.HttpMethod != "OPTIONS" && allowedOrigin)
            {
                responseString = routing(request, response);
            }

            // A StreamWriter over a stream writes UTF-8 without a byte order mark, so this byte
            // count matches what is written; "é" is one character but counts two bytes.
            response.ContentLength64 = Encoding.UTF8.GetByteCount(responseString);

            using (Stream s = response.OutputStream)
            using (StreamWriter writer = new StreamWriter(s))
                writer.Write(responseString);

            // The listener is re-armed only here, so the next request waits until this response
            // has been fully written.
            this._listener.BeginGetContext(ProcessRequest, null);
        }

        private string routing(HttpListenerRequest request, HttpListenerResponse response)
        {
            // Routes must match the whole raw URL exactly, so "/callerid?x=1" matches no route and
            // gets 200 with an empty body.
            String url = request.RawUrl;
            String responseString = "";
            // The body is read for every route, including GET routes that ignore it.
            String body = new StreamReader(request.InputStream).ReadToEnd();
            if (url == "/callerid")
            {
                if (this.callerIdInfos.Count == 0)
                {
                    responseString = "{}";
                }
                else
                {
                    // Each "device-line" key maps to the fields of its CallerId.
                    responseString = JsonConvert.SerializeObject(this.callerIdInfos);
                }
            }
            else if (url == "/posbank")
            {
                // Invalid JSON or an empty body yields null and a 400 reply.
                SendValuesToPos sendValuesToPosinformations = parseBody<SendValuesToPos>(body);
                if (sendValuesToPosinformations == null)
                {
                    response.StatusCode = (int)HttpStatusCode.BadRequest;
                    return createMsg(false, "اطلاعات ارسالی خالی است", 0);
                }
                // The amount is multiplied by ten before it reaches the terminal, so 5000 from the
                // panel is sent as 50000. The reply is an empty 200; with AP, the payment itself
                // runs later on a background task.
                sendValuesToPosinformations.amount *= 10;

                // If neither POS is selected, the request succeeds without contacting any
                // terminal.
                if (Properties.Settings.Default.pos_activited == Helper.AllPos.AP)
                {
                    Program.localServer.aP.SendPriceToPos(sendValuesToPosinformations);
                }
                else if (Properties.Settings.Default.pos_activited == Helper.AllPos.IRAN_KISH)
                {
                    Program.localServer.iranKish.SendPriceToPos(sendValuesToPosinformations);
                }
            }
            else if (url == "/saveOrder")
            {
                // A body that is not an order would spoil the pending orders file.
                OfflineOrderBody jsonOfflineOrder = parseBody<OfflineOrderBody>(body);
                if (jsonOfflineOrder == null)
                {
                    responseString = createMsg(false, "اطلاعات ارسالی خالی است", 0);
                    response.StatusCode = (int)HttpStatusCode.BadRequest;
                }
                else
                {
                    // The counter is incremented and saved before the file write, so a number is
                    // not handed out twice even if a later step fails.
                    Properties.Settings.Default.number_of_offline_order++;

                    Properties.Settings.Default.Save();

                    // The key joins the two settings as text, so 567 and 12 give "56712". The raw
                    // body is stored as the value, not a re-serialized object.
                    String saveToOrdersFile = "\"" + Properties.Settings.Default.first_offline_order_number + Properties.Settings.Default.number_of_offline_order + "\" : " + body;
                    // The file holds comma-separated "key" : body pairs with no enclosing braces,
                    // such as "5671" : {...},"5672" : {...}. The first pair gets no leading comma.
                    if (!File.Exists(Program.cachePath + Program.jsonSaveOrder) || File.ReadAllText(Program.cachePath + Program.jsonSaveOrder, Encoding.UTF8) == "")
                    {
                        File.AppendAllText(Program.cachePath + Program.jsonSaveOrder, saveToOrdersFile);
                    }
                    else
                    {
                        File.AppendAllText(Program.cachePath + Program.jsonSaveOrder, "," + saveToOrdersFile);
                    }

                    // Uses the same digits as the file key, so the reply, the grid and the print
                    // all carry that number. A joined value above 4294967295 makes Parse throw.
                    UInt32 orderCodeCreated = UInt32.Parse(Properties.Settings.Default.first_offline_order_number + "" + Properties.Settings.Default.number_of_offline_order);

                    if (this.offlineOrderInterface != null)
                    {
                        // The grid receives the converted order before the printer receives the
                        // raw body.
                        offlineOrderInterface.NewOfflineOrderToGrid(Helper.CreateOfflineOrder(jsonOfflineOrder, orderCodeCreated));
                        offlineOrderInterface.NewOfflineOrderToPrint(body, orderCodeCreated);
                    }
                    responseString = createMsg(true, "با موفقیت ثبت شد", orderCodeCreated);
                }
            }
            else if (url == "/userInfo")
            {
                // A missing cache file gives an empty 200 response.
                responseString = Helper.getTextFromFile(Program.cachePath + Program.jsonUserInfo);
            }
            else if (url == "/branchInfo")
            {

                responseString = Helper.getTextFromFile(Program.cachePath + Program.jsonBranchInfo);
            }
            else if (url == "/setUserInfo")
            {
                //method = post

                if (String.IsNullOrEmpty(body))
                {
                    responseString = createMsg(false, "اطلاعات ارسالی خالی است", 0);
                    response.StatusCode = (int)HttpStatusCode.BadRequest;
                }
                else
                {
                    // The raw body is saved before it is parsed, so it is stored and success is
                    // reported even when it is not valid JSON.
                    Helper.saveJsonToFile(Program.cachePath + Program.jsonUserInfo, body);
                    responseString = createMsg(true, "با موفقیت ثبت شد", 0);

                    try
                    {
                        AllInfoFormUserSecretaryPanel a = JsonConvert.DeserializeObject<AllInfoFormUserSecretaryPanel>(body);

                        int mobileInt;

                        // Unless the starting number is set manually, the last three characters of
                        // the user's mobile number become it; "09121234567" gives 567. A missing
                        // mobile makes GetLastCharectorOfString throw, which is swallowed and
                        // leaves the setting unchanged.
                        if (!Properties.Settings.Default.first_offline_order_number_manual && a.user_info != null && int.TryParse(Helper.GetLastCharectorOfString(a.user_info.mobile, 3), out mobileInt))
                        {
                            Properties.Settings.Default.first_offline_order_number = mobileInt;
                            Properties.Settings.Default.Save();
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            else if (url == "/setBranchInfo")
            {
                //method = post

                if (String.IsNullOrEmpty(body))
                {
                    responseString = createMsg(false, "اطلاعات ارسالی خالی است", 0);
                    response.StatusCode = (int)HttpStatusCode.BadRequest;
                }
                else
                {
                    // The body is stored as received, with no parsing.
                    Helper.saveJsonToFile(Program.cachePath + Program.jsonBranchInfo, body);
                    responseString = createMsg(true, "با موفقیت ثبت شد", 0);
                }
            }

            return responseString;
        }

        /// <summary>
        /// Only JsonException is caught; a body of "null" or empty text also yields null.
        /// </summary>
        private T parseBody<T>(String body) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(body);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Replies that are not about an order pass 0 as the order code.
        /// </summary>
        private string createMsg(bool status, string msg, UInt32 orderID)
        {
            ResponseLocalServer responseLocalServer = new ResponseLocalServer();
            responseLocalServer.status = status;
            responseLocalServer.message = msg;
            responseLocalServer.orderCode = orderID;
            return JsonConvert.SerializeObject(responseLocalServer);
        }
    }
}
