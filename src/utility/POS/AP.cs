/*
 * Drives a card terminal over the network through PosInterface.SendInfo. InitiateService sets the
 * terminal address from settings and must run before SendPriceToPos, because sendInfo is created
 * only there or in Init. SendPriceToPos runs one payment at a time on a background task and
 * converts the result into a GridPosAp row. Once setForm has supplied a form, that row is inserted
 * at the top of the form's grid on the UI thread.
 */
using PosInterface;

using printer_rest.Properties;

using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace printer_rest.utility.POS
{
    class AP
    {
        private SendInfo sendInfo;
        private Form1 form;
        /// <summary>
        /// While this is true, further SendPriceToPos calls return at once and the request is
        /// dropped, not queued.
        /// </summary>
        private bool itsInUse = false;

        public void Init()
        {
            sendInfo = new SendInfo();
        }

        public void InitiateService()
        {
            if (sendInfo == null)
            {
                Init();
            }
            sendInfo.InitializeLANSend(Settings.Default.pos_ap_ip, Settings.Default.pos_ap_port);
            sendInfo.IpAdressStr = Settings.Default.pos_ap_ip;
            sendInfo.PortNumber = Settings.Default.pos_ap_port;
        }

        public void setForm(Form1 form)
        {
            this.form = form;
        }

        public void SendPriceToPos(SendValuesToPos svtp)
        {
            if (!itsInUse)
            {
                this.itsInUse = true;
                var t = new Task(() =>
                {
                    SendValuesToPos svtpNew = new SendValuesToPos(svtp);
                    var result = sendInfo.DoPayment(svtpNew.amount, "", default(DateTime));
                    // The flag is cleared as soon as the terminal answers, before the grid update,
                    // so a new payment may start in the meantime.
                    this.itsInUse = false;

                    if (result != null)
                    {

                        GridPosAp gridPosAp = this.ConvertToGrid(result, svtp);

                        if (this.form != null)
                        {
                            if (this.form.InvokeRequired)
                            {
                                // The task runs off the UI thread, so the grid change is posted to
                                // the form's thread.
                                this.form.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    setDataGridView(gridPosAp);
                                });
                            }
                            else
                            {
                                setDataGridView(gridPosAp);
                            }
                        }
                    }

                    // Set after every attempt, whatever the result, so the LocalServer constructor
                    // starts the AP service on the next launch while AP is selected.
                    Settings.Default.pos_ap_auto_start = true;
                    Settings.Default.Save();


                });
                t.Start();
            }
        }

        private GridPosAp ConvertToGrid(PaymentResult result, SendValuesToPos stp)
        {
            GridPosAp gridPosAp = new GridPosAp();

            String format = "yyyyMMddHHmmss";

            DateTime datetime;
            // A value containing seven zeros in a row is treated as having no timestamp, and the
            // local current time is used. Any other value must match the format exactly, or
            // ParseExact throws.
            if (!result.DateTime.Contains("0000000"))
            {
                datetime = DateTime.ParseExact(result.DateTime, format, null);
            }
            else
            {
                datetime = DateTime.Now;
            }

            gridPosAp.date = datetime.ToString("yyyy/MM/dd");
            gridPosAp.time = datetime.ToString("HH:mm:ss");
            // Uses the amount as passed in, which LocalServer has already multiplied by ten.
            gridPosAp.amount = Helper.NumberWithComma(stp.amount);
            gridPosAp.orderCode = stp.orderCode;


            gridPosAp.reference = Helper.DeleteZeroAtFirst(result.RRN.ToString());

            // A payment counts as successful only when the error code is 0. Leading zeros are
            // stripped from the numeric identifiers for display.
            gridPosAp.status = result.ErrorCode == 0;

            gridPosAp.terminalID = Helper.DeleteZeroAtFirst(result.TerminalId.ToString());

            gridPosAp.trackingID = Helper.DeleteZeroAtFirst(result.Stan.ToString());

            gridPosAp.res_msg = Helper.DeleteZeroAtFirst(result.ErrorMsg.ToString());

            return gridPosAp;
        }

        private void setDataGridView(GridPosAp pos)
        {
            // Inserting at row 0 puts the newest payment first; the order of values must match the
            // grid's column order.
            form.getApDGV().Rows.Insert(0, new object[] { pos.orderCode, pos.status, pos.trackingID, pos.reference, pos.amount, pos.terminalID, pos.res_msg, pos.date, pos.time });
        }
    }
}
