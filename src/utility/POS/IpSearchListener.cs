/*
 * Declares a callback that receives the local-network IP address strings when a search finishes.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace printer_rest.utility.POS {
    interface IpSearchListener {
        void searchCompeleted(List<string> localAreaIps);
    }
}
