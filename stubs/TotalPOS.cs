// Stand-in for the Iran Kish card terminal driver (Kiccc.Ing.PcPos.TotalPOS), a device: every sale
// is approved and its JSON answer is built from the call's own values (the amount, the serial and
// terminal it was started with, the time, a running trace number).
using System;
using System.Threading;
using Newtonsoft.Json;

namespace Kiccc.Ing.PcPos.TotalPOS
{
    public class Total
    {
        private static int trace;
        private string serialNo, terminalId;

        public void InitiateService(string serialNo, string acceptorId, string terminalId, string ip, int port, int timeout)
        {
            this.serialNo = serialNo;
            this.terminalId = terminalId;
        }

        public string Sale(string amount)
        {
            if (serialNo == null)
            {
                throw new InvalidOperationException("The terminal service is not started.");
            }
            int traceNo = Interlocked.Increment(ref trace);
            DateTime now = DateTime.Now;
            return JsonConvert.SerializeObject(new
            {
                Result = new
                {
                    RespCode = "00",
                    RRN = now.ToString("yyMMdd") + traceNo.ToString("D6"),
                    TraceNo = traceNo.ToString("D6"),
                    Amount = amount,
                    TerminalId = terminalId,
                    SerialNo = serialNo,
                    TransactionDate = now.ToString("yyyy/MM/dd"),
                    TransactionTime = now.ToString("HH:mm:ss"),
                    Pan = "6037********" + traceNo.ToString("D4")
                }
            });
        }
    }
}
