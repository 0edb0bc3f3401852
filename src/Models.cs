/*
 * Plain data shapes for the ordering program: orders with their foods, addresses and customers,
 * cancellations, grid rows, receipt data, login and branch info, caller-ID line state and
 * card-terminal results. AllOrderInfo holds an order with its nested item, address and customer
 * types. OfflineOrderBody extends it with four more fields, and CancelOrder reuses its OrderFood
 * for the cancelled items. HtmlInfoModel gathers a Constant, User, Order, Project and a list of
 * ModelReportCrystal rows into one object. Nearly every member is an auto-property with no logic;
 * apart from constructors and the line_status initializer, the only derived value is
 * ModelReportCrystal.SumAllPrice.
 */
using System;
using System.Collections.Generic;

namespace printer_rest
{
    /// <summary>
    /// An order as the server sends it (new_order_*) and as the local panel saves it offline.
    /// </summary>
    public class AllOrderInfo
    {
        /// <summary>
        /// Three separate ids, none derived from another; each reads 0 when never set, so a 0
        /// cannot be told apart from a missing id.
        /// </summary>
        public int id { get; set; }
        public int offline_order_id { get; set; }
        public int order_id { get; set; }
        public int branch_id { get; set; }
        /// <summary>
        /// These flags are strings, not bools, so tests on them are text comparisons, and they are
        /// null when never set.
        /// </summary>
        public string status { get; set; }
        public string send_for_printer { get; set; }
        public string type_order { get; set; }
        public string is_send { get; set; }
        public string type_address { get; set; }
        public int payment_id { get; set; }
        public int payment_type { get; set; }
        /// <summary>
        /// Amounts are ints here, while OfflineOrder and Order hold the same kinds of amounts as
        /// strings, so moving a value between them needs formatting or parsing.
        /// </summary>
        public int total_price { get; set; }
        public int must_pay { get; set; }
        public int area_price { get; set; }
        public int tax { get; set; }
        /// <summary>
        /// Dates and times stay as text; nothing in this class parses or checks them.
        /// </summary>
        public string created_date { get; set; }
        public string created_time { get; set; }
        public string time_recive { get; set; }
        public string time_save_order { get; set; }
        public string time_to_delivery_man { get; set; }
        public string operator_name { get; set; }
        public string secretary_name { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Two item lists with different shapes: OrderFood nests its name and printer in a Food,
        /// while OrderItem holds them flat as product_name and product_printer. Code that reads one
        /// list sees nothing placed in the other, and either list is null when unset.
        /// </summary>
        public List<OrderFood> order_foods { get; set; }
        public List<OrderItem> order_items { get; set; }
        /// <summary>
        /// The area name can sit in two places, OrderAddress.area_name and
        /// OrderAddress.area.area_name, and nothing keeps them equal.
        /// </summary>
        public OrderAddress address { get; set; }
        /// <summary>
        /// order_user and user hold the same four kinds of customer values under different property
        /// names, so filling one leaves the other empty.
        /// </summary>
        public OrderUser order_user { get; set; }
        public OrderUserInfo user { get; set; }
        public CancelOrder cancel_order { get; set; }

        public class OrderFood
        {
            /// <summary>
            /// A null food leaves this entry with a count and price but no name or printer.
            /// </summary>
            public Food food { get; set; }
            public int count { get; set; }
            public int price { get; set; }
        }

        public class Food
        {
            public string name { get; set; }
            public string printer { get; set; }
        }

        public class OrderItem
        {
            public string product_name { get; set; }
            public string product_printer { get; set; }
            public int count { get; set; }
            public int price { get; set; }
        }

        public class OrderAddress
        {
            public string address { get; set; }
            public string postal_code { get; set; }
            public string area_name { get; set; }
            public Area area { get; set; }
        }

        public class Area
        {
            public string area_name { get; set; }
        }

        public class OrderUser
        {
            public string user_name { get; set; }
            public string user_family { get; set; }
            public string mobile { get; set; }
            public string second_tel { get; set; }
        }

        public class OrderUserInfo
        {
            public string name { get; set; }
            public string lname { get; set; }
            public string mobile { get; set; }
            public string second_tel { get; set; }
        }
    }

    /// <summary>
    /// An order the local panel posts to /saveOrder.
    /// </summary>
    public class OfflineOrderBody : AllOrderInfo
    {
        /// <summary>
        /// Because it derives from AllOrderInfo, an instance can go wherever an AllOrderInfo is
        /// expected and carries every order field besides these four.
        /// </summary>
        public string type_payment_name { get; set; }
        public string branch_name { get; set; }
        /// <summary>
        /// The discount text and the discount amount are set separately, and nothing ties one to
        /// the other.
        /// </summary>
        public string discount_from_clerk_txt { get; set; }
        public int discount_from_clerk { get; set; }
    }

    /// <summary>
    /// A row of the offline and registered order grids.
    /// </summary>
    public class OfflineOrder
    {
        /// <summary>
        /// Unsigned 32-bit, from 0 to 4294967295, unlike the int ids elsewhere, so assigning
        /// between this and orderIdServer or any int id needs a cast.
        /// </summary>
        public UInt32 order_id { get; set; }
        public int orderIdServer { get; set; }
        public string message { get; set; }
        public string type_payment_name { get; set; }
        public string branch_name { get; set; }
        public string user_number { get; set; }
        public string user_name { get; set; }
        public string secretary_name { get; set; }
        public string address { get; set; }
        /// <summary>
        /// The grid holds amounts as display strings, not numbers.
        /// </summary>
        public string disocunt_txt { get; set; }
        public string disocunt_amount { get; set; }
        public string area_price { get; set; }
        public string tax { get; set; }
        public string must_pay { get; set; }
        public string created_date { get; set; }
        public string created_time { get; set; }
        /// <summary>
        /// All foods of the row are one string, not a list.
        /// </summary>
        public string foods { get; set; }
    }

    public class CancelOrder
    {
        public int id { get; set; }
        public int branch_id { get; set; }
        public string is_send { get; set; }
        public string send_for_printer { get; set; }
        public string created_date { get; set; }
        public string created_time { get; set; }
        /// <summary>
        /// Defaults to false, so a CancelOrder that is built without setting it counts as not
        /// coming from an offline order.
        /// </summary>
        public bool fromOfflineOrder { get; set; }
        /// <summary>
        /// Reuses AllOrderInfo.OrderFood, so cancelled items have the same food, count and price
        /// shape as the items of an order.
        /// </summary>
        public List<AllOrderInfo.OrderFood> order_foods { get; set; }
    }

    public class HtmlInfoModel
    {
        public Constant Constant { get; set; }
        public User User { get; set; }
        public Order Order { get; set; }
        public Project Project { get; set; }
        public List<ModelReportCrystal> OrderItems { get; set; }
    }

    public class Constant
    {
        public string sup_number { get; set; }
        public string order_number { get; set; }
        public string order_number2 { get; set; }
        public string manager_number { get; set; }
        public string site { get; set; }
        public string insta { get; set; }
    }

    public class User
    {
        public string Name { get; set; }
        public string Family { get; set; }
        public string PhoneNumber1 { get; set; }
        public string PhoneNumber2 { get; set; }
        /// <summary>
        /// PhoneNumbers is a separate value, not computed from PhoneNumber1 and PhoneNumber2;
        /// whoever fills User must set it too.
        /// </summary>
        public string PhoneNumbers { get; set; }
        public string Address { get; set; }
        public string AreaName { get; set; }
        public string PostalCode { get; set; }
    }

    public class Order
    {
        public int OrderId { get; set; }
        public int BranchId { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Amounts are strings here, unlike the int amounts of AllOrderInfo.
        /// </summary>
        public string AreaPrice { get; set; }
        public string Tax { get; set; }
        public string Discount { get; set; }
        public string SumAllPriceMustPayment { get; set; }
        public string OperatorName { get; set; }
        public string TypePayment { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string TimeRecive { get; set; }
        public string TimeSaveOrder { get; set; }
        public string TimeToDeliveryMan { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Null unless a cancellation is attached to the order.
        /// </summary>
        public CancelOrder cancelOrder { get; set; }
    }

    public class Project
    {
        public string CurrentDir { get; set; }
    }

    /// <summary>
    /// A row of a receipt or kitchen ticket.
    /// </summary>
    public class ModelReportCrystal
    {
        public int NumRow { get; set; }
        public string Name { get; set; }
        public string Printer { get; set; }
        public int Count { get; set; }
        public int Price { get; set; }
        /// <summary>
        /// Read-only and computed on every read, so it always follows Count and Price: Count 3 and
        /// Price 45000 give 135000. In C#'s default unchecked context, a product above int.MaxValue
        /// wraps to a negative number.
        /// </summary>
        public int SumAllPrice { get { return Count * Price; } }
    }

    public class NameValue
    {
        /// <summary>
        /// Declaring the two-argument constructor stops C# from generating a parameterless one, so
        /// this empty constructor is what keeps new NameValue() and object initializers compiling.
        /// </summary>
        public NameValue()
        {
        }

        public NameValue(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string name { get; set; }
        public string value { get; set; }
    }

    public class BranchInfo
    {
        /// <summary>
        /// Needed for the same reason as the empty NameValue constructor: without it, new
        /// BranchInfo() no longer compiles.
        /// </summary>
        public BranchInfo()
        {
        }

        public BranchInfo(int id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public int id { get; set; }
        public string name { get; set; }
    }

    public class LocalBranchPrinters
    {
        /// <summary>
        /// One set of four printer names for a single branch; the test setup stores these as an
        /// object keyed by the branch id as text.
        /// </summary>
        public int branchId { get; set; }
        public string branchName { get; set; }
        public string senderPrinter { get; set; }
        public string selfCommingPrinter { get; set; }
        public string kitchen1Printer { get; set; }
        public string kitchen2Printer { get; set; }
    }

    public class UserPrinter
    {
        public string phone_number { get; set; }
        public string national_code { get; set; }
        public string password { get; set; }
    }

    public class Val
    {
        public string val { get; set; }
    }

    /// <summary>
    /// A release of the offline panel: its version, version code and the address of its ZIP.
    /// </summary>
    public class SecretaryVersion
    {
        public string version { get; set; }
        public int version_code { get; set; }
        public string file_url { get; set; }
    }

    public class SaveOfflineOrder
    {
        public string key { get; set; }
        public int order_id { get; set; }
        public string message { get; set; }
    }

    public class GetInfologinSecretary
    {
        /// <summary>
        /// status and msg sit beside the payload; info, branches, constant and version are null
        /// when the sender leaves them out.
        /// </summary>
        public bool status { get; set; }
        public string msg { get; set; }
        public SecretaryInfo info { get; set; }
        public List<BranchInfo> branches { get; set; }
        public List<NameValue> constant { get; set; }
        public SecretaryVersion version { get; set; }
    }

    public class SecretaryInfo
    {
        public int id { get; set; }
        public string name { get; set; }
        public string family { get; set; }
        public string mobile { get; set; }
    }

    public class AllInfoFormUserSecretaryPanel
    {
        public SecretaryInfo user_info { get; set; }
    }

    public class KeyOrders
    {
        public string key { get; set; }
        /// <summary>
        /// The order is held as a string, not as an AllOrderInfo.
        /// </summary>
        public string order { get; set; }
    }

    /// <summary>
    /// The state of one caller-ID line, served on /callerid.
    /// </summary>
    public class CallerId
    {
        public int device_id { get; set; }
        public int line_id { get; set; }
        public string phone_number { get; set; }
        public string tel_status { get; set; }
        public int sec_pickup_tel { get; set; }
        public string dialing { get; set; }
        public string count_ring { get; set; }
        /// <summary>
        /// Starts true, so a new CallerId reports its line as up until something sets it false.
        /// </summary>
        public bool line_status { get; set; } = true;
    }

    public class ResponseLocalServer
    {
        public bool status { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Same unsigned type as OfflineOrder.order_id, while SendValuesToPos and the terminal
        /// grids carry orderCode as a string.
        /// </summary>
        public UInt32 orderCode { get; set; }
    }

    public class SendValuesToPos
    {
        public SendValuesToPos()
        {
        }

        /// <summary>
        /// Copies only amount and orderCode, so a property added later must be added here as well.
        /// A null argument throws NullReferenceException.
        /// </summary>
        public SendValuesToPos(SendValuesToPos other)
        {
            amount = other.amount;
            orderCode = other.orderCode;
        }

        public int amount { get; set; }
        public string orderCode { get; set; }
    }

    public class GridPosAp
    {
        public string orderCode { get; set; }
        public bool status { get; set; }
        public string trackingID { get; set; }
        public string reference { get; set; }
        public string amount { get; set; }
        public string terminalID { get; set; }
        public string res_msg { get; set; }
        public string date { get; set; }
        public string time { get; set; }
    }

    public class GridPosIranKish
    {
        /// <summary>
        /// The parameters are all positional and mostly strings: reference comes third and
        /// trackingID fourth, the reverse of GridPosAp's property order. Swapping them still
        /// compiles.
        /// </summary>
        public GridPosIranKish(string orderCode, bool status, string reference, string trackingID, string amount, string terminalID, string serialNo, string date, string time, string cardNumber)
        {
            this.orderCode = orderCode;
            this.status = status;
            this.reference = reference;
            this.trackingID = trackingID;
            this.amount = amount;
            this.terminalID = terminalID;
            this.serialNo = serialNo;
            this.date = date;
            this.time = time;
            this.cardNumber = cardNumber;
        }

        public string orderCode { get; set; }
        public bool status { get; set; }
        public string reference { get; set; }
        public string trackingID { get; set; }
        public string amount { get; set; }
        public string terminalID { get; set; }
        public string serialNo { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public string cardNumber { get; set; }
    }

    public class GetFromIranKish
    {
        /// <summary>
        /// The nesting, an outer Result that holds the sale fields, matches the object that
        /// Total.Sale serializes in this program.
        /// </summary>
        public IranKishResult Result { get; set; }

        public class IranKishResult
        {
            public string RespCode { get; set; }
            public string RRN { get; set; }
            public string TraceNo { get; set; }
            public string Amount { get; set; }
            public string TerminalId { get; set; }
            public string SerialNo { get; set; }
            public string TransactionDate { get; set; }
            public string TransactionTime { get; set; }
            public string Pan { get; set; }
        }
    }
}
