/*
 * Static helpers shared by the local server and the POS code. They cover number formatting, small
 * file reads and writes, and recursive folder deletion. They also turn an incoming offline order
 * body into the flat OfflineOrder shown in the grid. Nested classes hold the string and index
 * constants used elsewhere for POS choice, order states, printers and grid columns. The class has
 * no fields, so no state is shared between calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;
using printer_rest;

namespace printer_rest.utility
{
    public static class Helper
    {
        /// <summary>
        /// Receives each offline order saved through the local server. The server calls
        /// NewOfflineOrderToGrid with the converted order, then NewOfflineOrderToPrint with the raw
        /// JSON body and the same order number.
        /// </summary>
        public interface OfflineOrderInterFace
        {
            void NewOfflineOrderToGrid(OfflineOrder info);

            void NewOfflineOrderToPrint(string body, UInt32 orderID);
        }
        /// <summary>
        /// "{0:n0}" groups digits with the current culture's separator, and then commas are swapped
        /// out. Under a culture that uses commas, 1234567 with "." gives "1.234.567".
        /// </summary>
        public static string separatorNumWith(long number, string seperator)
        {
            return string.Format("{0:n0}", number).Replace(",", seperator);
        }

        /// <summary>
        /// UseShellExecute lets a document path open in its associated program. Disposing the
        /// Process object only releases its handle and leaves the started program running.
        /// </summary>
        public static void openFile(String filePath)
        {
            var p = new Process();
            p.StartInfo = new ProcessStartInfo(filePath)
            {
                UseShellExecute = true
            };
            p.Start();
            p.Dispose();
        }

        /// <summary>
        /// Only Program.cachePath is created here, not the folder of path, so path must lie in that
        /// cache folder or in a folder that already exists.
        /// </summary>
        public static void saveJsonToFile(String path, String json)
        {
            if (!Directory.Exists(Program.cachePath))
            {
                Directory.CreateDirectory(Program.cachePath);
            }

            File.WriteAllText(path, json);
        }

        public static void AppendToFile(String path, String json)
        {
            File.AppendAllText(path, json);
        }

        /// <summary>
        /// A missing file yields an empty string instead of an exception; the local server returns
        /// that as an empty response body.
        /// </summary>
        public static String getTextFromFile(String path)
        {
            if (File.Exists(path))
                return File.ReadAllText(path);
            else
                return "";
        }

        /// <summary>
        /// The value is round-tripped through Int32, so "007" becomes "7" and " 12" becomes "12".
        /// Text that is not an integer, or that exceeds the Int32 range, comes back unchanged.
        /// </summary>
        public static String DeleteZeroAtFirst(String val)
        {
            int number;
            if (Int32.TryParse(val, out number))
            {
                return "" + number;
            }
            return val;
        }

        /// <summary>
        /// Attributes are reset first because File.Delete refuses read-only files. Subfolders are
        /// cleared recursively before the now-empty folder is removed. A failure of that last
        /// delete is ignored, while a failing file delete still throws.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            try
            {
                Directory.Delete(target_dir, false);
            }
            catch (Exception)
            {
            }
        }

        public static String NumberWithComma(int number)
        {
            return string.Format("{0:n0}", number);
        }

        /// <summary>
        /// Anything that does not parse as Int32, including null or empty input, is shown as "0".
        /// Under a comma culture, "1500" gives "1,500".
        /// </summary>
        public static String NumberWithComma(String number)
        {
            int val;
            if (Int32.TryParse(number, out val))
            {
                return NumberWithComma(val);
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns null when the id is not a valid unsigned 32-bit number, for example "-1" or
        /// "abc".
        /// </summary>
        public static OfflineOrder CreateOfflineOrder(OfflineOrderBody offlineOrderBody, String strOrderId)
        {
            UInt32 val;
            if (UInt32.TryParse(strOrderId, out val))
            {
                return CreateOfflineOrder(offlineOrderBody, val);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Extension method: "09121234567" with 3 gives "567", and a count at least as long as the
        /// string returns the whole string. A null source or a negative count throws.
        /// </summary>
        public static String GetLastCharectorOfString(this String source, int numberOfChars)
        {
            if (numberOfChars >= source.Length)
            {
                return source;
            }

            return source.Substring(source.Length - numberOfChars);
        }

        public static OfflineOrder CreateOfflineOrder(OfflineOrderBody offlineOrderBody, UInt32 orderId)
        {
            OfflineOrder offlineOrder = new OfflineOrder();
            offlineOrder.order_id = orderId;
            offlineOrder.type_payment_name = offlineOrderBody.type_payment_name;
            offlineOrder.branch_name = offlineOrderBody.branch_name;
            offlineOrder.user_number = offlineOrderBody.user != null ? offlineOrderBody.user.mobile : "";
            offlineOrder.user_name = offlineOrderBody.user != null ? offlineOrderBody.user.name + " " + offlineOrderBody.user.lname : "";
            offlineOrder.secretary_name = offlineOrderBody.secretary_name;

            // If there is no usable address line, a type_address of "COME" gets a fixed label and
            // any other type gets an empty string. Otherwise the address is followed by the postal
            // code label and code when a code is present.
            offlineOrder.address =
                offlineOrderBody.address == null || String.IsNullOrEmpty(offlineOrderBody.address.address) ?
                offlineOrderBody.type_address == "COME" ? "حضوری" : "" :
                offlineOrderBody.address.address + (String.IsNullOrEmpty(offlineOrderBody.address.postal_code) ? "" : " کد پستی: " + offlineOrderBody.address.postal_code);

            offlineOrder.disocunt_txt = offlineOrderBody.discount_from_clerk_txt;
            offlineOrder.disocunt_amount = NumberWithComma(offlineOrderBody.discount_from_clerk);
            offlineOrder.area_price = NumberWithComma(offlineOrderBody.area_price);
            offlineOrder.tax = NumberWithComma(offlineOrderBody.tax);
            offlineOrder.must_pay = NumberWithComma(offlineOrderBody.must_pay);
            offlineOrder.created_date = offlineOrderBody.created_date;
            offlineOrder.created_time = offlineOrderBody.created_time;
            offlineOrder.foods = "";

            // Items are joined one per line as name(count), so two items give "A(2)\nB(1)" with no
            // trailing newline. A null list leaves foods empty.
            if (offlineOrderBody.order_items != null)
            {
                for (int i = 0; i < offlineOrderBody.order_items.Count; i++)
                {
                    if (i != 0)
                        offlineOrder.foods += "\n";

                    offlineOrder.foods += offlineOrderBody.order_items[i].product_name + "(" + offlineOrderBody.order_items[i].count + ")";
                }
            }

            return offlineOrder;
        }

        public static class AllPos
        {
            public const String AP = "AP";
            public const String IRAN_KISH = "IRAN_KISH";
        }

        public static class OrderStatus
        {
            public const string ACCEPTED = "ACCEPTED";
            public const string SENDING = "SENDING";
            public const string DELIVERED = "DELIVERED";
            public const string FAILED = "FAILED";
            public const string EDITED = "EDITED";
            public const string CANCELLED = "CANCELLED";
            public const string SETTLED = "SETTLED";
        }

        public static class PrinterFoods
        {
            public const string SECRETARY = "SECRETARY";
            public const string KITCHEN1 = "KITCHEN1";
            public const string KITCHEN2 = "KITCHEN2";
        }

        /// <summary>
        /// Column positions in the printer grid; these must match the grid's actual column order.
        /// </summary>
        public static class PrinterGridColumnIndex
        {
            public const int BRANCH_NAME = 0;
            public const int SEND_ORDER = 1;
            public const int SELF_COMMING = 2;
            public const int KITCHEN1 = 3;
            public const int KITCHEN2 = 4;
            public const int BRANCH_ID = 5;
        }

        public static class SendInfoForPrinter
        {
            public const string ALL = "ALL";
            public const string SECRETARY = "SECRETARY";
            public const string PROVIDER = "PROVIDER";
            public const string NONE = "NONE";
        }

        public static class TypeOfOldOrder
        {
            public const String DEFFULT = "DEFFULT";
            public const String CANCELLED = "CANCELLED";
            public const String EDITED = "EDITED";
        }
    }

}
