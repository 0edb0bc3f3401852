/*
 * Drives an Iran Kish card terminal through the Total driver at a configured IP and port.
 * InitiateService reads the connection settings, starts the service and saves whether it succeeded
 * in a persisted auto-init flag. SendPriceToPos starts a sale on a background task without
 * awaiting it. The JSON reply is parsed, mapped to a GridPosIranKish row, stored in
 * gridPosIranKish and inserted at the top of the form's grid on the UI thread. setForm must be
 * called before rows can appear; without a form the result is only stored.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Kiccc.Ing.PcPos.TotalPOS;

namespace printer_rest.utility.POS
{
    class IranKish
    {
        Total _tcpDriver = null;
        Form1 form = null;


        public GridPosIranKish gridPosIranKish;

        public void Init()
        {
            _tcpDriver = new Total();
        }

        public void InitiateService(bool showError)
        {
            // Creates the driver on demand, so this method works even if Init was never called.
            if (_tcpDriver == null)
                Init();

            try
            {

                string serialNo = Properties.Settings.Default.pos_irankish_serialno;
                string acceptorId = Properties.Settings.Default.pos_irankish_acceptor_id;
                string terminalId = Properties.Settings.Default.pos_irankish_terminal_id;
                string posIp = Properties.Settings.Default.pos_irankish_ip;
                // A non-numeric port setting makes int.Parse throw, which falls into the catch
                // below and clears the auto-init flag.
                int posPort = int.Parse(Properties.Settings.Default.pos_irankish_port);



                _tcpDriver.InitiateService(serialNo, acceptorId, terminalId, posIp, posPort, 200);
                // The flag is written only after the driver call returns without throwing.
                Properties.Settings.Default.pos_irankish_auto_init = true;
                Properties.Settings.Default.Save();

            }
           
            catch (Exception ex)
            {
                Properties.Settings.Default.pos_irankish_auto_init = false;
                Properties.Settings.Default.Save();

                // Callers that retry quietly pass false, so a failure only clears the flag and
                // shows nothing.
                if (showError)
                    MessageBox.Show(string.Format("Exception : {0}\r\nInner Exception : {1}", ex.Message, ex.InnerException != null ? ex.InnerException.Message : string.Empty));

            }
        }

        public void setForm(Form1 form) {
            this.form = form;
        }

        public void SendPriceToPos(SendValuesToPos svtp) {
            // The returned task is not awaited, so this returns at once; SendAmountAsync catches
            // its own errors.
            SendAmountAsync(svtp);
        }

        #region Others

        public async Task SendAmountAsync(SendValuesToPos stp)
        {
            try
            {
                await Task.Run(() =>
                {
                    // Runs on a thread-pool thread, so responseReceivedJson below also runs off
                    // the UI thread.
                    string result = _tcpDriver.Sale(stp.amount.ToString());

                    responseReceivedJson(result, stp);

                    return result;
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Exception : {0}\r\nInner Exception : {1}", ex.Message,
                 ex.InnerException != null ? ex.InnerException.Message : string.Empty));
            }

        }

        public void responseReceivedJson(string json, SendValuesToPos stp)
        {
            GetFromIranKish getFI = Newtonsoft.Json.JsonConvert.DeserializeObject<GetFromIranKish>(json);

            // A reply without a Result object is dropped, so no row is stored or shown.
            if (getFI.Result != null)
            {
                // Stored in the public field as well, so the most recent mapped reply stays
                // readable after the call.
                GridPosIranKish pos = this.gridPosIranKish = IrankishToPos(getFI, stp);

                if (form != null)
                {
                    // This method is reached from the pool thread, so BeginInvoke queues the grid
                    // update on the form's thread.
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke((MethodInvoker)delegate ()
                        {
                            setDataGridView(pos);
                        });
                    }
                    else
                        setDataGridView(pos);
                }
            }

        }

        private GridPosIranKish IrankishToPos(GetFromIranKish response, SendValuesToPos stp)
        {
            // Status is true only when RespCode equals "0" after Helper.DeleteZeroAtFirst; RRN,
            // date, time and card number pass through unchanged.
            return new GridPosIranKish(
                stp.orderCode,
                Helper.DeleteZeroAtFirst(response.Result.RespCode) == "0",
                response.Result.RRN,
                Helper.DeleteZeroAtFirst(response.Result.TraceNo),
                Helper.DeleteZeroAtFirst(response.Result.Amount),
                Helper.DeleteZeroAtFirst(response.Result.TerminalId),
                Helper.DeleteZeroAtFirst(response.Result.SerialNo),
                response.Result.TransactionDate,
                response.Result.TransactionTime,
                response.Result.Pan
                );
        }

        private void setDataGridView(GridPosIranKish pos)
        {
            // Inserting at index 0 puts the newest transaction first; the cell order must match
            // the grid's column order.
            this.form.getIrankishDGV().Rows.Insert(0, new object[] {
                    pos.orderCode,
                    pos.status,
                    pos.trackingID,
                    pos.reference,
                    Helper.NumberWithComma(pos.amount),
                    pos.terminalID,
                    pos.serialNo,
                    pos.date,
                    pos.time,
                    pos.cardNumber
                });
        }
        #endregion
    }
}
