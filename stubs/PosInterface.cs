// Stand-in for the AP card terminal driver (PosInterface), a device: every payment is approved and
// its result is built from the call's own values (the amount, the time, a running trace number).
using System;
using System.Threading;

namespace PosInterface
{
    public class PaymentResult
    {
        public string DateTime;
        public long RRN;
        public int ErrorCode;
        public long TerminalId;
        public long Stan;
        public string ErrorMsg;
    }

    public class SendInfo
    {
        private static int trace;
        private bool initialized;

        public string IpAdressStr { get; set; }
        public int PortNumber { get; set; }

        public void InitializeLANSend(string ip, int port)
        {
            IpAdressStr = ip;
            PortNumber = port;
            initialized = true;
        }

        /// <summary>The terminal's number is the port it was started on.</summary>
        public PaymentResult DoPayment(int amount, string payerId, DateTime date)
        {
            if (!initialized)
            {
                return new PaymentResult { DateTime = "00000000000000", ErrorCode = 1, ErrorMsg = "not connected" };
            }
            long stan = Interlocked.Increment(ref trace);
            DateTime now = System.DateTime.Now;
            return new PaymentResult
            {
                DateTime = now.ToString("yyyyMMddHHmmss"),
                RRN = long.Parse(now.ToString("yyMMdd")) * 1000000 + stan,
                ErrorCode = 0,
                TerminalId = PortNumber,
                Stan = stan,
                ErrorMsg = "approved " + amount
            };
        }
    }
}
