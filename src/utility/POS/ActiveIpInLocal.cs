/*
 * Finds the hosts that answer in the machine's local network by pinging the addresses .1 to .255
 * that share its first three parts, all asynchronously. The search starts in the constructor. Each
 * completion handler records a success, and the handler that brings pingsPending to zero hands the
 * collected list to the IpSearchListener.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;

namespace printer_rest.utility.POS
{
    class ActiveIpInLocal
    {
        private IpSearchListener ipSearchListener;

        private String ipBase = "192.168.1.";

        List<string> localAreaIps = new List<string>();

        /// <summary>
        /// Equals the 255 addresses sent by the loop in searchActiveIp.
        /// </summary>
        private int pingsPending = 255;

        public ActiveIpInLocal(IpSearchListener ipSearchListener)
        {
            this.ipSearchListener = ipSearchListener;

            this.searchActiveIp();
        }

        void searchActiveIp()
        {
            String[] localIp = this.GetIP().Split('.');
            // An IPv6 address such as "fe80::1" contains no dots, so the default base is kept.
            if (localIp != null && localIp.Length >= 3)
            {
                this.ipBase = localIp[0] + "." + localIp[1] + "." + localIp[2] + ".";
            }


            for (int i = 1; i < 256; i++)
            {
                string ip = ipBase + i.ToString();

                Ping p = new Ping();
                p.PingCompleted += new PingCompletedEventHandler(p_PingCompleted);
                // Uses a 100 ms timeout, and the address is passed as user state so the handler
                // knows which host answered.
                p.SendAsync(ip, 100, ip);
            }
        }

        private void p_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            string ip = (string)e.UserState;
            ((Ping)sender).Dispose();
            if (e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                localAreaIps.Add(ip);
            }
            else if (e.Reply == null)
            {

                localAreaIps.Remove(ip);
            }

            // Interlocked lets exactly one completion see zero and fire the callback.
            if (System.Threading.Interlocked.Decrement(ref pingsPending) == 0)
            {
                ipSearchListener.searchCompeleted(localAreaIps);
            }
        }

        private String GetIP()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            var ips = host.AddressList;

            // Takes the last address the host reports, which may be IPv4 or IPv6.
            return ips[ips.Length - 1].ToString();
        }
    }
}
