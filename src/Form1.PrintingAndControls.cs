/*
 * Prints customer receipts, kitchen tickets and cancel or edit slips with Crystal Reports, and
 * handles the rest of the form's controls. For each print job it picks the Windows printer that
 * the branch has mapped in a LocalBranchPrinters entry, and picks a 72 mm or standard report from
 * that printer's printable width. An empty printer name skips that job, and the kitchen routines
 * loop over the two kitchen codes and print only the foods that belong to each kitchen. The
 * printer map, the caller-ID IP list and the registered offline orders live in form fields or
 * Program lists, and each change is written to a JSON file in Program.cachePath, while most other
 * controls save straight to application settings. Logout, clearing the printer table and toggling
 * internet use all detach the socket and close the form with ExitApplication false, so the closing
 * handler skips its confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using MessagingToolkit.Barcode;
using Quobject.SocketIoClientDotNet.Client;
using Newtonsoft.Json;
using printer_rest.Emit;
using printer_rest.collection;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.IO;
using System.Net.Mime;
using Microsoft.Owin.Hosting;
using Owin;
using printer_rest.utility;

namespace printer_rest
{
    public partial class Form1 : Form,printer_rest.utility.Helper.OfflineOrderInterFace
    {
        /// <summary>
        /// Builds a QR code of the order id and returns the path of its JPEG, or an empty string
        /// when the id is 0, so no image is made for an order without an id.
        /// </summary>
        private string createBarCode(HtmlInfoModel htmlModel)
        {
            if (htmlModel.Order.OrderId == 0)
            {
                return "";
            }
            BarcodeEncoder encoder = new BarcodeEncoder();
            // The code is encoded even when the file already exists below; only the save is
            // skipped in that case.
            encoder.Encode(BarcodeFormat.QRCode, htmlModel.Order.OrderId.ToString());


            // The folder sits under the project's CurrentDir; creating it first lets SaveImage
            // write without a missing-directory error.
            if (!System.IO.Directory.Exists(htmlModel.Project.CurrentDir+folder_name))
            {
                System.IO.Directory.CreateDirectory(htmlModel.Project.CurrentDir + folder_name);
            }


            // One file per order id, e.g. order 1532 becomes "1532.jpg" inside that folder, so the
            // same id always maps to the same path.
            string path = htmlModel.Project.CurrentDir + folder_name + "\\" + htmlModel.Order.OrderId + ".jpg";

            // An existing file is reused as it is, so the image for an id is written only the
            // first time that id is seen.
            if (!System.IO.File.Exists(path))
            {
                encoder.SaveImage(path, SaveOptions.Default);
            }
         

            return path;
        }
        /// <summary>
        /// True when the text starts with a lowercase Latin letter or ends with uppercase Latin
        /// letters, because the alternation splits the pattern into ^[a-z] and [A-Z]+$; "abc" and
        /// "12 ABC" match, "Abc" does not. PrintSecretery uses it to choose newline or dash
        /// separators for the address.
        /// </summary>
        internal bool HasEnglishCharacters(string text)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(text, @"^[a-z]|[A-Z]+$");
        }

        /// <summary>
        /// True when any character lies in the Arabic block, the Arabic Supplement or the listed
        /// parts of the two presentation-form blocks; one such character anywhere is enough, since
        /// the pattern is not anchored.
        /// </summary>
        internal Boolean HasArabicCharacters(String text)
        {
            Regex arabicChar = new Regex("[\u0600-\u06FF]|[\u0750-\u077F]|[\uFB50-\uFC3F]|[\uFE70-\uFEFC]");
            return arabicChar.IsMatch(text);
        }

        /// <summary>
        /// Prints one cancel slip for a whole order on the branch's walk-in or delivery printer,
        /// using the same width test as the other print routines.
        /// </summary>
        private void PrintCancelOrderSecretery(CancelOrder cancelOrder, LocalBranchPrinters localBranchPrinters)
        {
            ReportClass report;
            string selectPringer = "";
            PrinterSettings printersetting = new PrinterSettings();
            // is_send "N" routes to the walk-in printer; any other value, null included, routes to
            // the delivery printer.
            if (cancelOrder.is_send == "N")
            {
                selectPringer = localBranchPrinters.selfCommingPrinter;
            }
            else
            {
                selectPringer = localBranchPrinters.senderPrinter;
            }

           

            // With no printer mapped for that route, the cancel slip is dropped silently; nothing
            // is queued or reported.
            if (selectPringer == null || selectPringer =="")
            {

                return;

            }
            printersetting.PrinterName = selectPringer;
            PageSettings pageSettings = printersetting.DefaultPageSettings;

            float width = 0;

            if (pageSettings != null)
            {
                // PrintableArea is in hundredths of an inch, so dividing by 100 gives inches; a
                // missing page setting leaves 0, which falls to the standard report.
                width = pageSettings.PrintableArea.Width/100;
            }

            // 2.83–2.85 in brackets 72 mm (72 / 25.4 ≈ 2.835 in) and 3.14–3.16 in brackets 80 mm
            // (≈ 3.150 in). The 80 mm band and every other width get the same standard report, so
            // only a 72 mm roll changes the layout; the other print methods repeat this test.
            if (width > 2.83 && width < 2.85)
            {
                report = this.kitchen_report_cancel_72mm1;

            }
            else if (width > 3.14 && width < 3.16)
            {
                report = this.kitchen_report_cancel1;

            }
            else
            {

                report = this.kitchen_report_cancel1;
            }
            // Order id 0 with isEditOrder false selects the cancel layout, which shows only the
            // cancelled id.
            SetCancelOrderParameterPrinter(0,cancelOrder, report, false);
            report.PrintToPrinter(printersetting, pageSettings, false);

        }
        /// <summary>
        /// Prints the customer receipt on the walk-in or delivery printer, preceded by an edit slip
        /// when the order replaces a cancelled one, and then tells the server over the socket that
        /// the order was printed.
        /// </summary>
        private void PrintSecretery(String path_qrcode, HtmlInfoModel ValueForSecretary, LocalBranchPrinters localBranchPrinters)
        {
            bool selfComming = true;
            string address = "";
            string type_of_sending_food = "";

            // A null address marks a walk-in order; any address, even an empty string, makes it a
            // delivery order and routes it to senderPrinter below.
            if (ValueForSecretary.User.Address == null)
            {
                address = "";
                type_of_sending_food = "حضوری";
            }
            else
            {

                // Latin-script addresses put area, address and postal code on separate lines;
                // other addresses join the area, the address and the labelled postal code with " -
                // " on one line.
                if (HasEnglishCharacters(ValueForSecretary.User.Address))
                {
                    address = ValueForSecretary.User.AreaName + "\n" + ValueForSecretary.User.Address;

                    if (ValueForSecretary.User.PostalCode != null && ValueForSecretary.User.PostalCode != "")
                    {
                        address = address + "\n" + " کد پستی " + ValueForSecretary.User.PostalCode;
                    }
                }
                else
                {
                    address = ValueForSecretary.User.AreaName + " - " + ValueForSecretary.User.Address;

                    if (ValueForSecretary.User.PostalCode != null && ValueForSecretary.User.PostalCode != "")
                    {
                        address = address + " - " + " کد پستی " + ValueForSecretary.User.PostalCode;
                    }
                }

                type_of_sending_food = "ارسالی";
                selfComming = false;
            }


            ReportClass report_secretary;
            ReportClass report_cancel;

            string selectPringer = "";
            PrinterSettings printersetting = new PrinterSettings();



            // Same routing rule as the cancel path: a walk-in order uses selfCommingPrinter and a
            // delivery order uses senderPrinter.
            if (selfComming)
            {
                selectPringer = localBranchPrinters.selfCommingPrinter;
               
            }
            else
            {
                selectPringer = localBranchPrinters.senderPrinter;
             
            }

            // Without a mapped printer, both the edit slip and the receipt are skipped, and no
            // print_this_order is emitted.
            if (selectPringer == null || selectPringer == "")
            {

                return;

            }

            printersetting.PrinterName = selectPringer;
            PageSettings pageSettings = printersetting.DefaultPageSettings;

            float width = 0;

            if (pageSettings != null)
            {
                width = pageSettings.PrintableArea.Width / 100;
            }

            // The two reports are chosen together, so the edit slip and the receipt share one
            // paper width.
            if (width > 2.83 && width < 2.85)
            {
                report_secretary = this.secretary_report_72mm1;
                report_cancel = this.kitchen_report_cancel_72mm1;



            }
            else if (width > 3.14 && width < 3.16)
            {
                report_secretary =this.secretary_report;
                report_cancel= this.kitchen_report_cancel1;


            }
            else
            {

                report_secretary = this.secretary_report;
                report_cancel = this.kitchen_report_cancel1;


            }

            // The edit slip prints first, with the new order id and isEditOrder true, so it shows
            // both the old and the new id.
            if(ValueForSecretary.Order.cancelOrder!=null)
            {
                SetCancelOrderParameterPrinter(ValueForSecretary.Order.OrderId, ValueForSecretary.Order.cancelOrder, report_cancel, true);
                report_cancel.PrintToPrinter(printersetting, pageSettings, false);
            }

            // An order with no items prints no receipt and sends no print_this_order, even if an
            // edit slip was printed above.
            if (ValueForSecretary.OrderItems.Count != 0) { 
            
                report_secretary.SetDataSource(ValueForSecretary.OrderItems);
                // fixedNull turns null strings into "", so every string parameter gets a value;
                // pOrderNumber is an int and is passed directly. pNameFamily here holds only
                // Family, while the kitchen ticket joins Name and Family.
                report_secretary.SetParameterValue("pNameFamily", fixedNull(ValueForSecretary.User.Family));
                report_secretary.SetParameterValue("pOrderNumber", ValueForSecretary.Order.OrderId);
                report_secretary.SetParameterValue("pAddress", fixedNull(address));
                report_secretary.SetParameterValue("pBranchName", fixedNull(ValueForSecretary.Order.BranchName));
                report_secretary.SetParameterValue("pSelfComming", fixedNull(type_of_sending_food));
                report_secretary.SetParameterValue("pCreatorOrder", fixedNull(ValueForSecretary.Order.OperatorName));
                report_secretary.SetParameterValue("pPhoneNumber", fixedNull(ValueForSecretary.User.PhoneNumbers));

                report_secretary.SetParameterValue("pTypePayment", fixedNull(ValueForSecretary.Order.TypePayment));
                report_secretary.SetParameterValue("pDate", fixedNull(ValueForSecretary.Order.Date));
                report_secretary.SetParameterValue("pAreaPrice", fixedNull(ValueForSecretary.Order.AreaPrice));
                report_secretary.SetParameterValue("pTax", fixedNull(ValueForSecretary.Order.Tax));
                report_secretary.SetParameterValue("pDiscount", fixedNull(ValueForSecretary.Order.Discount));
                report_secretary.SetParameterValue("pAll", fixedNull(ValueForSecretary.Order.SumAllPriceMustPayment));
                // The two order numbers are joined with " - " even when one is empty, giving e.g.
                // "123 - ".
                report_secretary.SetParameterValue("pPhoneNumber1", fixedNull(ValueForSecretary.Constant.order_number) + " - " + fixedNull(ValueForSecretary.Constant.order_number2));
                report_secretary.SetParameterValue("pPhoneNumberManager", fixedNull(ValueForSecretary.Constant.manager_number));
                report_secretary.SetParameterValue("pPhoneNumberSupport", fixedNull(ValueForSecretary.Constant.sup_number));
                report_secretary.SetParameterValue("pSiteUrl", fixedNull(ValueForSecretary.Constant.site));
                report_secretary.SetParameterValue("pDescription", fixedNull(ValueForSecretary.Order.Description));
                report_secretary.SetParameterValue("pOrderIdBarCode", fixedNull(path_qrcode));
                report_secretary.SetParameterValue("pTimeSaveOrder", fixedNull(ValueForSecretary.Order.TimeSaveOrder));
                report_secretary.SetParameterValue("pTimeToDeliveryMan", fixedNull(ValueForSecretary.Order.TimeToDeliveryMan));
                report_secretary.SetParameterValue("pTimeRecive", fixedNull(ValueForSecretary.Order.TimeRecive));
                report_secretary.PrintToPrinter(printersetting, pageSettings, false);

                // print_this_order goes out only after PrintToPrinter returns and carries the
                // order id and this user's creatorId as JSON; with no socket the receipt still
                // prints.
                if (socket != null)
                {
                    PrintThisOrder printThisOrder = new PrintThisOrder();
                    printThisOrder.order_id = ValueForSecretary.Order.OrderId;
                    printThisOrder.user_id = creatorId;
                    string str_print_this_order = JsonConvert.SerializeObject(printThisOrder);
                    socket.Emit("print_this_order", str_print_this_order);
                }
            }

          
           
        }

        /// <summary>
        /// Fills a cancel report in one of two layouts. For an edit it adds two name/value rows
        /// with the previous and new ids and leaves pText empty; for a cancel it adds no rows and
        /// puts the old id in pText. The report objects are shared form fields, so callers print
        /// right after this call, before another call overwrites the values.
        /// </summary>
        private void SetCancelOrderParameterPrinter(int newOrderId, CancelOrder cancelOrder,ReportClass reporter_cancel,bool isEditOrder)
        {
            List<NameValue> nameValues = new List<NameValue>();

            string title = "";
            string text = "";
            // created_date and created_time go through fixedNull, so the date and time parameters
            // are never null.
            string dataTimeSend = fixedNull(cancelOrder.created_date);
            string timeSend = fixedNull(cancelOrder.created_time);
            if (isEditOrder)
            {
               
                title = "ویرایش شده";
                // Example: cancelled order 100 replaced by order 101 gives one row for the
                // previous order and one for the new order, each value passed through
                // Helper.separatorNumWith with " - ".
                nameValues.Add(new NameValue("سفارش قبلی", printer_rest.utility.Helper.separatorNumWith(cancelOrder.id, " - ")));
                nameValues.Add(new NameValue("سفارش جدید", printer_rest.utility.Helper.separatorNumWith(newOrderId, " - ")));

            }
            else
            {
                title = "لغو شده";
                text = printer_rest.utility.Helper.separatorNumWith(cancelOrder.id, " - ");
            }

            // SetDataSource runs in both cases; for a cancel it gets an empty list, so rows from
            // an earlier edit slip are not reused.
            reporter_cancel.SetDataSource(nameValues);
            reporter_cancel.SetParameterValue("pTitle", title);
            reporter_cancel.SetParameterValue("pText", text);
            reporter_cancel.SetParameterValue("pDate", dataTimeSend);
            reporter_cancel.SetParameterValue("pTime", timeSend);
        }

        /// <summary>
        /// Maps null to "" and returns any other string unchanged, whitespace included.
        /// </summary>
        internal string fixedNull(string s)
        {
            if (s == null)
            {
                return "";
            }
            else
            {
                return s;
            }
        }

        /// <summary>
        /// Sends a cancel slip to each kitchen that had a food in the cancelled order; a kitchen
        /// without a mapped printer is skipped.
        /// </summary>
        private void PrintCancelOrderKitchen(CancelOrder cancelOrder,LocalBranchPrinters localBranchPrinters)
        {
            PageSettings pageSettings = null;
            // KITCHEN1 is handled before KITCHEN2. This order matters for the offline case below,
            // where only the first kitchen that has a printer gets a slip.
            List<string> kitchens = new List<string>();
            kitchens.Add(Helper.PrinterFoods.KITCHEN1);
            kitchens.Add(Helper.PrinterFoods.KITCHEN2);

            for (int i = 0; i < kitchens.Count; i++)
            {
                PrinterSettings printersetting = new PrinterSettings();
                string selectPringer = "";
                // The kitchen code selects which printer field is read; an empty field leaves
                // selectPringer "" and triggers the skip below.
                if (kitchens[i] == Helper.PrinterFoods.KITCHEN1 && !string.IsNullOrEmpty(localBranchPrinters.kitchen1Printer))
                {
                    selectPringer = localBranchPrinters.kitchen1Printer;
                    
                }
                else if (kitchens[i] == Helper.PrinterFoods.KITCHEN2 && !string.IsNullOrEmpty(localBranchPrinters.kitchen2Printer))
                {
                    selectPringer = localBranchPrinters.kitchen2Printer;
                }

                if (selectPringer == null || selectPringer == "")
                {

                    // A kitchen whose printer is not configured is skipped.
                    continue;
                }
                printersetting.PrinterName = selectPringer;
                pageSettings = printersetting.DefaultPageSettings;

                float width = 0;

                if (pageSettings != null)
                {
                    width = pageSettings.PrintableArea.Width / 100;
                }

                ReportClass report;

                if (width > 2.83 && width < 2.85)
                {
                    report = this.kitchen_report_cancel_72mm1;

                }
                else if (width > 3.14 && width < 3.16)
                {
                    report = this.kitchen_report_cancel1;

                }
                else
                {

                    report = this.kitchen_report_cancel1;
                }


                // A null cancelOrder prints nothing, but the printer settings are still read for
                // each kitchen.
                if (cancelOrder != null)
                {
                    if (cancelOrder.order_foods != null)
                    {
                        for (int j = 0; j < cancelOrder.order_foods.Count; j++)
                        {
                            // Each cancelled food names the kitchen code it prints on. The first
                            // match prints one slip and break stops further copies, so a kitchen
                            // with three cancelled foods still gets one slip.
                            if (kitchens[i] == cancelOrder.order_foods[j].food.printer)
                            {
                                SetCancelOrderParameterPrinter(0, cancelOrder, report, false);
                                report.PrintToPrinter(printersetting, pageSettings, false);
                                break;
                            }
                        }
                    }
                    else if (cancelOrder.fromOfflineOrder)
                    {
                        // Offline cancellations carry no food list. The slip goes to the first
                        // kitchen that has a printer, and the return below ends the loop, so the
                        // second kitchen gets nothing.
                        SetCancelOrderParameterPrinter(0, cancelOrder, report, false);
                        report.PrintToPrinter(printersetting, pageSettings, false);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Prints one ticket per kitchen that lists only that kitchen's foods, plus an edit slip
        /// for the replaced order when there is one, on the kitchen printers in
        /// localBranchPrinters.
        /// </summary>
        private void PrintKitchen(HtmlInfoModel ValueForKitchen, LocalBranchPrinters localBranchPrinters)
        {

            PageSettings pageSettings = null;

            List<string> kitchens = new List<string>();
            kitchens.Add(Helper.PrinterFoods.KITCHEN1);
            kitchens.Add(Helper.PrinterFoods.KITCHEN2);


            for (int i = 0; i < kitchens.Count; i++)
            {
                // The split happens before the printer check, so even a skipped kitchen renumbers
                // its items' NumRow in the shared OrderItems list.
                KitchenInfo kitchenInfo = createKitchenFood(kitchens[i], ValueForKitchen.OrderItems);
                PrinterSettings printersetting = new PrinterSettings();
                string selectPringer = "";
                // Same printer selection as PrintCancelOrderKitchen, written with explicit null
                // and "" checks.
                if (kitchens[i] == Helper.PrinterFoods.KITCHEN1 && localBranchPrinters.kitchen1Printer != null && localBranchPrinters.kitchen1Printer != "")
                {
                    selectPringer = localBranchPrinters.kitchen1Printer;
              
                }
                else if(kitchens[i] == Helper.PrinterFoods.KITCHEN2 && localBranchPrinters.kitchen2Printer != null && localBranchPrinters.kitchen2Printer != "")
                {
                    selectPringer = localBranchPrinters.kitchen2Printer;
              
                }

                if (selectPringer == null || selectPringer == "")
                {

                    continue;
                }
                printersetting.PrinterName = selectPringer;
                pageSettings = printersetting.DefaultPageSettings;

                float width = 0;

                if (pageSettings != null)
                {
                    width = pageSettings.PrintableArea.Width/100;
                }

                ReportClass report;
                ReportClass report_cancel; 

                if (width > 2.83 && width < 2.85)
                {
                    report = this.kitchen_report_72mm1;
                    report_cancel = this.kitchen_report_cancel_72mm1;

                }else if (width > 3.14 && width < 3.16)
                {
                    report = this.kitchen_report;
                    report_cancel = this.kitchen_report_cancel1;

                }
                else
                {
                    
                    report = this.kitchen_report;
                    report_cancel = this.kitchen_report_cancel1;
                    

                }
                // The edit slip precedes the ticket on the same printer; for an online cancel it
                // prints once for each kitchen that had a cancelled food.
                if (ValueForKitchen.Order.cancelOrder != null)
                {
                    if (ValueForKitchen.Order.cancelOrder.order_foods != null)
                    {
                        for (int j = 0; j < ValueForKitchen.Order.cancelOrder.order_foods.Count;j++)
                        {
                            if (kitchens[i] == ValueForKitchen.Order.cancelOrder.order_foods[j].food.printer)
                            {
                                SetCancelOrderParameterPrinter(ValueForKitchen.Order.OrderId,ValueForKitchen.Order.cancelOrder, report_cancel,true);
                                report_cancel.PrintToPrinter(printersetting, pageSettings, false);
                                break;
                            }
                        }
                    }

                    else if (ValueForKitchen.Order.cancelOrder.fromOfflineOrder)
                    {
                        // Unlike PrintCancelOrderKitchen there is no return here, so an offline
                        // edit slip prints on every kitchen that has a printer.
                        SetCancelOrderParameterPrinter(ValueForKitchen.Order.OrderId, ValueForKitchen.Order.cancelOrder, report_cancel, true);
                        report_cancel.PrintToPrinter(printersetting, pageSettings, false);

                    }
                } 
                // A kitchen with no foods in this order gets no ticket, though it may have
                // received an edit slip above.
                if (kitchenInfo.foods.Count != 0)
                {
                    string type_of_sending_food = "";

                    // Walk-in or delivery is decided by a null address, as in PrintSecretery.
                    if (ValueForKitchen.User.Address == null)
                    {

                        type_of_sending_food = "حضوری";
                    }
                    else
                    {

                        type_of_sending_food = "ارسالی";

                    }

                    report.SetDataSource(kitchenInfo.foods);

                    report.SetParameterValue("pNameFamily",  fixedNull(ValueForKitchen.User.Name)+" "+fixedNull(ValueForKitchen.User.Family));
                    report.SetParameterValue("pOrderNumber", ValueForKitchen.Order.OrderId);
                    report.SetParameterValue("pDate", fixedNull(ValueForKitchen.Order.Date));
                    report.SetParameterValue("pTime", fixedNull(ValueForKitchen.Order.Time));
                    report.SetParameterValue("pSelfComming", fixedNull(type_of_sending_food));
                    // The kitchen label ends with i + 1, so KITCHEN1 prints as 1 and KITCHEN2 as
                    // 2, following the list order above.
                    report.SetParameterValue("pNameKitchen", "آشپزخانه " + (i + 1));
                    report.SetParameterValue("pDescription", fixedNull(ValueForKitchen.Order.Description));
                    // pOtherFood holds the names of the order's foods that are not on this ticket.
                    report.SetParameterValue("pOtherFood", fixedNull(kitchenInfo.otherFoods));

                    report.PrintToPrinter(printersetting, pageSettings, false);
                }
            }
        }


        /// <summary>
        /// Splits OrderItems into the foods for one kitchen and a " - "-joined string of the rest,
        /// numbering the kept foods from 1. Example: A(KITCHEN1), B(KITCHEN2), C(KITCHEN1) for
        /// KITCHEN1 gives A as row 1, C as row 2 and "B"; for KITCHEN2 it gives B as row 1 and "A -
        /// C".
        /// </summary>
        private KitchenInfo createKitchenFood(string kitchen, List<ModelReportCrystal> OrderItems)
        {
            string otherFoods = "";
            int Row = 0;
            List<ModelReportCrystal> myfoods = new List<ModelReportCrystal>();
            for (int i = 0; i < OrderItems.Count; i++)
            {
                if (kitchen == OrderItems[i].Printer)
                {
                    Row++;
                    // NumRow is written on the caller's objects, so the call for the second
                    // kitchen leaves the first kitchen's numbers in place, and any later user of
                    // OrderItems sees them.
                    OrderItems[i].NumRow = Row;
                    myfoods.Add(OrderItems[i]);
                }
                else
                {

                    // Items whose Printer matches neither kitchen land in otherFoods for both
                    // kitchens and on no ticket.
                    if (otherFoods == "")
                    {
                        otherFoods = OrderItems[i].Name;
                    }
                    else
                    {
                        otherFoods = otherFoods + " - " + OrderItems[i].Name;
                    }

                }
            }
            return new KitchenInfo
            {
                foods = myfoods,
                otherFoods = otherFoods
            };
        }

       
        /// <summary>
        /// Encodes through ASCII, so any non-ASCII character, Persian text included, becomes '?'
        /// before encoding and cannot be recovered by Base64Decode.
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.ASCII.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Throws FormatException for text that is not valid Base64; decoded bytes above 127 come
        /// back as '?'.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.ASCII.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Appends a space and the rial unit word to the given text; the number itself is not
        /// formatted here.
        /// </summary>
        private String addReial(String s)
        {
            return s + " ریال";
        }

        /// <summary>
        /// "n0" groups thousands by the current culture and drops decimals; under an English
        /// culture 1500000 gives "1,500,000".
        /// </summary>
        private String addCommaToNumber(int number)
        {
            return String.Format("{0:n0}", number);
        }
   


        /// <summary>
        /// Restores the form from the tray menu and raises it above other windows.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// Application.Exit raises FormClosing, so this exit still goes through the confirmation in
        /// Form1_FormClosing while ExitApplication is true.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void Form1_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking the tray icon shows the form but, unlike the menu item, does not bring
        /// it to the front.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
        }


        /// <summary>
        /// A true ExitApplication asks for confirmation. Yes stops the local panel server and ends
        /// the UI thread's message loop; No cancels the close. No other answer can come from YesNo
        /// buttons.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ExitApplication)
            {
                DialogResult dialogResult = MessageBox.Show("آیا از خروج اطمینان دارید؟", "خروج", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    Program.isClose = true;
                    StopNuxtServer();
                    Application.ExitThread();

                }else if (dialogResult == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
              
                }

            }

            // The flag is reset after every close attempt, so a programmatic close that set it
            // false skips the prompt only once, and later closes ask again.
            ExitApplication = true;

        }



        public void initCallerId( IntPtr DeviceIndex,  IntPtr LineIndex)
        {
            if(!callerIdInfos.ContainsKey(DeviceIndex.ToString()+"-"+LineIndex.ToString()))
            {
                callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()] = new CallerId();
                // IntPtr.ToInt32 throws OverflowException on a 64-bit process when the value is
                // outside int range.
                callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].line_id = LineIndex.ToInt32();
                callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].device_id = DeviceIndex.ToInt32();
                callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].phone_number = "";
                // A new line starts in HOLD_DOWN with an empty number.
                callerIdInfos[DeviceIndex.ToString() + "-" + LineIndex.ToString()].tel_status = Enums.CALLERID_TEL_STATUS.HOLD_DOWN;
            }

        }
        /// <summary>
        /// Normalises a number to an 11-digit form with a leading 0. A number starting with "9"
        /// gains a 0, a "+98" or "0098" prefix is replaced by 0, and any result that is not 11
        /// characters long gets "086" in front. Examples: "9121234567" → "09121234567",
        /// "+989121234567" → "09121234567", "12345678" → "08612345678". A null input throws at
        /// StartsWith.
        /// </summary>
        public static string fixPhoneNumber(string phone_number)
        {
            if (phone_number.StartsWith("9"))
            {
                phone_number = "0" + phone_number;
            }else if (phone_number.StartsWith("+98"))
            {
                phone_number = "0" + phone_number.Substring(3);
            }else if (phone_number.StartsWith("0098"))
            {
                phone_number = "0" + phone_number.Substring(4);
            }

            // The length test runs once, after the prefix rewrite, so a 5-digit input becomes 8
            // characters and is returned as it is.
            if(phone_number.Length != 11)
            {
                phone_number = "086" + phone_number;
            }
            return phone_number;
        }
        /// <summary>
        /// Each tick hands control to the local server's caller-ID elapsed handling.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Program.localServer.callerIdElapsed();
        }
        
        /// <summary>
        /// Logs out by clearing the saved credentials and auto-login, closing the socket, then
        /// closing and disposing the form; ExitApplication false makes Form1_FormClosing skip its
        /// prompt.
        /// </summary>
        private void btn_logout_Click(object sender, EventArgs e)
        {
            offSocket();
            printer_rest.Properties.Settings.Default.password = "";
            printer_rest.Properties.Settings.Default.mobile ="";
            printer_rest.Properties.Settings.Default.is_active_auto_login = false;
            printer_rest.Properties.Settings.Default.Save();
            Program.isClose = false;
            ExitApplication = false;
            Close();
            Dispose();
        }

        /// <summary>
        /// Detaches every listener named here and then disconnects and closes the socket.
        /// Per-branch events are detached by names built from the branch ids now in
        /// allLocalBranchPrinters, e.g. "new_order_7" and "cancel_order_7" for branch 7.
        /// </summary>
        private void offSocket()
        {

            if (socket != null)
            {
                socket.Off(Socket.EVENT_CONNECT);
                socket.Off(Socket.EVENT_CONNECT_ERROR);
                socket.Off(Socket.EVENT_CONNECT_TIMEOUT);
                socket.Off("res_get_user_info_login_in_printer");
                socket.Off("res_save_offline_order");
                socket.Off("ok_connection_printer");
                socket.Off("has_new_version");
                if (this.allLocalBranchPrinters != null)
                {
                    foreach (KeyValuePair<int, LocalBranchPrinters> entry in this.allLocalBranchPrinters)
                    {

                        socket.Off("new_order_" + entry.Value.branchId);
                        socket.Off("cancel_order_" + entry.Value.branchId);
                    }
                }
               
                socket.Disconnect();
                socket.Close();
            }
        }
        /// <summary>
        /// Login needs an 11-character mobile number and a password longer than 5 characters; the
        /// button is disabled and the credentials are saved to settings before the request is sent
        /// over the socket.
        /// </summary>
        private void btn_login_Click(object sender, EventArgs e)
        {
            if (textBoxLogin.Text.Length == 11 && textBoxPassword.Text.Length > 5)
            {
                setEnableInvoker(btn_login, false);
                UserPrinter user = new UserPrinter();
                user.password = textBoxPassword.Text;
                user.phone_number = textBoxLogin.Text;
                // The credentials are stored before the server replies, so they stay saved
                // whatever the reply is.
                printer_rest.Properties.Settings.Default.password = textBoxPassword.Text;
                printer_rest.Properties.Settings.Default.mobile = textBoxLogin.Text;
                printer_rest.Properties.Settings.Default.Save();
                string str_user = JsonConvert.SerializeObject(user);
                socket.Emit("get_user_info_login_in_printer", str_user);
            }
            else
            {
                // Invalid input only shows a message; no request is sent and the button stays
                // enabled.
                setTextLableInvoker(labelLoginStatus, "لطفا فیلدهای بالا را درست وارد کنید.");
            }
        }
        private void comboBoxDeliveryMan_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enter in the login box runs the same checks as clicking the login button.
        /// </summary>
        private void textBoxLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_login.PerformClick();
            }
        }
        /// <summary>
        /// Saved on every toggle, whether or not a login has succeeded.
        /// </summary>
        private void cb_is_active_auto_login_CheckedChanged(object sender, EventArgs e)
        {
            printer_rest.Properties.Settings.Default.is_active_auto_login = cb_is_active_auto_login.Checked;
            printer_rest.Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Keeps allLocalBranchPrinters in step with the printer grid. A change in a combo-box cell
        /// of a data row updates one printer field of that row's branch, and the whole map is
        /// rewritten to the JSON printer-settings file.
        /// </summary>
        private void dgv_brach_printing_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int idTryParse;
            // RowIndex -1 is the header row; columns that are not combo boxes, such as the branch
            // id and name, are ignored.
            if (e.RowIndex >= 0 && dgv_brach_printing.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // A row whose id cell does not parse as an integer is ignored entirely, so nothing
                // is saved for it.
                if (Int32.TryParse(dgv_brach_printing.Rows[e.RowIndex].Cells[Helper.PrinterGridColumnIndex.BRANCH_ID].Value.ToString(), out idTryParse))
                {
                    if (allLocalBranchPrinters == null)
                    {
                        allLocalBranchPrinters = new Dictionary<int, LocalBranchPrinters>();
                    }
                    // An entry is created on the first edit of a branch; its id and name are
                    // refreshed on every edit.
                    if (!allLocalBranchPrinters.ContainsKey(idTryParse))
                    {
                        allLocalBranchPrinters[idTryParse] = new LocalBranchPrinters();

                    }
                    allLocalBranchPrinters[idTryParse].branchId = idTryParse;
                    allLocalBranchPrinters[idTryParse].branchName = dgv_brach_printing.Rows[e.RowIndex].Cells[Helper.PrinterGridColumnIndex.BRANCH_NAME].Value.ToString();
                    string value = "";
                    // A cleared cell stores "", which the print methods treat as no printer, so
                    // that route stops printing.
                    if (dgv_brach_printing.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        value = dgv_brach_printing.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    }
                    if (e.ColumnIndex == Helper.PrinterGridColumnIndex.SEND_ORDER)
                    {
                        allLocalBranchPrinters[idTryParse].senderPrinter = value;
                    }
                    else if (e.ColumnIndex == Helper.PrinterGridColumnIndex.SELF_COMMING)
                    {
                        allLocalBranchPrinters[idTryParse].selfCommingPrinter = value;
                    }
                    else if (e.ColumnIndex == Helper.PrinterGridColumnIndex.KITCHEN1)
                    {
                        allLocalBranchPrinters[idTryParse].kitchen1Printer = value;
                    }
                    else if (e.ColumnIndex == Helper.PrinterGridColumnIndex.KITCHEN2)
                    {
                        allLocalBranchPrinters[idTryParse].kitchen2Printer = value;
                    }

                    // The full dictionary is serialised each time, keyed by branch id, so the file
                    // mirrors the map held in memory.
                    string json_all_printers_setting = JsonConvert.SerializeObject(allLocalBranchPrinters);
                    printer_rest.utility.Helper.saveJsonToFile(Program.cachePath + Program.jsonAllPrinterSetting, json_all_printers_setting);
                }
            }
        }

        /// <summary>
        /// After confirmation, replaces the saved printer map with an empty JSON object and closes
        /// the form without the exit prompt; the map in memory is not cleared here.
        /// </summary>
        private void delete_printer_info_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("آیا از پاک کردن جدول اطمینان دارید؟", "پاک کردن", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // offSocket runs first, while allLocalBranchPrinters still lists the branches
                // whose events it must detach.
                offSocket();
                string json_all_printers_setting = "{}";
                printer_rest.utility.Helper.saveJsonToFile(Program.cachePath + Program.jsonAllPrinterSetting, json_all_printers_setting);
                Program.isClose = false;
                ExitApplication = false;
                Close();
                Dispose();
            }


        }

        /// <summary>
        /// The comparison makes assigning the already-saved value a no-op; only a real change saves
        /// the setting, detaches the socket and closes the form without the exit prompt.
        /// </summary>
        private void cb_connectToInternet_CheckedChanged(object sender, EventArgs e)
        {
            if (printer_rest.Properties.Settings.Default.connect_internet != cb_connectToInternet.Checked)
            {
                printer_rest.Properties.Settings.Default.connect_internet = cb_connectToInternet.Checked;
                printer_rest.Properties.Settings.Default.Save();
                offSocket();
                Program.isClose = false;
                ExitApplication = false;
                Close();
                Dispose();
            }
        }

        /// <summary>
        /// Removes the selected IP from Program.listCallerIdIP and from the list box, first match
        /// only, then saves the list. With no selection nothing is removed, but the file is still
        /// rewritten.
        /// </summary>
        private void listBoxCallerIdIp_DoubleClick(object sender, EventArgs e)
        {
            for (int i=0;i< Program.listCallerIdIP.Count; i++)
            {
                if( Program.listCallerIdIP[i].Equals(((ListBox)sender).SelectedItem))
                {
                    Program.listCallerIdIP.RemoveAt(i);
                    ((ListBox)sender).Items.Remove(((ListBox)sender).SelectedItem);
                    break;
                }
            }
            saveCallerIdIpSelection();
        }

        /// <summary>
        /// Writes Program.listCallerIdIP as a JSON array, creating the cache folder first so
        /// WriteAllText does not fail on a missing directory.
        /// </summary>
        private void  saveCallerIdIpSelection()
        {
            if(!(Directory.Exists(Program.cachePath)))
            {
                Directory.CreateDirectory(Program.cachePath);
            }
            String path = Program.cachePath + Program.jsonCallerIdIpPath;
            string jsonFoodCategories = JsonConvert.SerializeObject (Program.listCallerIdIP.ToArray());
            File.WriteAllText(path, jsonFoodCategories);
        }
        /// <summary>
        /// The text is added as typed, empty or duplicate included, to both the list and the box,
        /// and then saved.
        /// </summary>
        private void btn_addToListBoxCallerIdIp_Click(object sender, EventArgs e)
        {
            Program.listCallerIdIP.Add(tb_addIpToCallerId.Text);
            listBoxCallerIdIp.Items.Add(tb_addIpToCallerId.Text);
            tb_addIpToCallerId.Text = "";
            saveCallerIdIpSelection();
        }

        /// <summary>
        /// Copies the selected caller number to the clipboard in the form that fixPhoneNumber gives
        /// it.
        /// </summary>
        private void listBoxCallerId_DoubleClick(object sender, EventArgs e)
        {
            if (((ListBox)sender).SelectedItem != null)
                Clipboard.SetText(fixPhoneNumber(((ListBox)sender).SelectedItem.ToString()));
        }
        /// <summary>
        /// The "runas" verb needs UseShellExecute true and asks Windows for elevation; if the user
        /// declines, Start throws Win32Exception.
        /// </summary>
        public void ExecuteAsAdmin(string fileName)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = fileName;
            proc.StartInfo.UseShellExecute = true;
            proc.StartInfo.Verb = "runas";
            proc.Start();
        }

        /// <summary>
        /// Starts http-server through cmd.exe to serve Program.localNuxtServer on port 60126, with
        /// all three streams redirected and no shell, then marks the server as running.
        /// </summary>
        public void StartNuxtServer()
        {

          

            Program.processStartNuxt.StartInfo.WorkingDirectory = Program.localNuxtServer;
            Program.processStartNuxt.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Program.processStartNuxt.StartInfo.UseShellExecute = false;
            Program.processStartNuxt.StartInfo.CreateNoWindow = false;
            Program.processStartNuxt.StartInfo.RedirectStandardOutput = true;
            Program.processStartNuxt.StartInfo.RedirectStandardError = true;
            Program.processStartNuxt.StartInfo.RedirectStandardInput = true;
            Program.processStartNuxt.StartInfo.FileName = "cmd.exe";
            // /c makes cmd exit when http-server ends, so the started process lives as long as the
            // server.
            Program.processStartNuxt.StartInfo.Arguments = "/c http-server ./ --port 60126";
            Program.processStartNuxt.Start();
            // The server writes a line for each request; unread, the pipes fill and stop it.
            Program.processStartNuxt.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            Program.processStartNuxt.StandardError.BaseStream.CopyToAsync(Stream.Null);

            // The flag is set right after Start returns, without checking that the server bound
            // the port.
            setStartTextBtnForServer(btn_runOfflineSystem, ref isNuxtServerRun);
        }

        /// <summary>
        /// Marks the server stopped and puts the start label on the button; the flag is set at once
        /// on the calling thread, while the text change is queued to the UI thread.
        /// </summary>
        private void setStopTextBtnForServer(System.Windows.Forms.Button btn, ref bool isServerRun)
        {
            if (btn.InvokeRequired)
            {
                btn.BeginInvoke(new MethodInvoker(delegate ()
                {
                    btn.Text = "اجرا سرور";
                }));
                // A ref parameter cannot be captured in an anonymous method, so the flag is
                // written outside the BeginInvoke delegate.
                isServerRun = false;
                return;
            }
            btn.Text = "اجرا سرور";
            isServerRun = false;
        }

        /// <summary>
        /// Mirror of setStopTextBtnForServer: sets the flag true and puts the stop label on the
        /// button.
        /// </summary>
        private void setStartTextBtnForServer(System.Windows.Forms.Button btn, ref bool isServerRun)
        {
            if (btn.InvokeRequired)
            {
                btn.BeginInvoke(new MethodInvoker(delegate ()
                {
                    btn.Text = "توقف سرور";
                }));
                isServerRun = true;
                return;
            }
            btn.Text = "توقف سرور";
            isServerRun = true;
        }

        /// <summary>
        /// Only a server this form started is killed. Kill errors, such as a process that already
        /// exited, are swallowed, and the flag and button are reset either way.
        /// </summary>
        public void StopNuxtServer()
        {
            if (isNuxtServerRun)
            {
                try
                {
                    // The killed process is the cmd.exe that StartNuxtServer started.
                    Program.processStartNuxt.Kill();
                }
                catch (Exception)
                {
                }
            }
            setStopTextBtnForServer(btn_runOfflineSystem, ref isNuxtServerRun);
        }

        /// <summary>
        /// Toggles the local panel server by the isNuxtServerRun flag, not by the real state of the
        /// process.
        /// </summary>
        private void btn_runOfflineSystem_Click(object sender, EventArgs e)
        {
            if (isNuxtServerRun)
            {
                StopNuxtServer();
            }
            else
            {
                StartNuxtServer();
            }
        }

        /// <summary>
        /// The Node route of btn_runOfflineSystem is open only where node runs.
        /// </summary>
        private bool isNodeJsInstalled()
        {
            // A missing node executable makes Process.Start throw Win32Exception, which the catch
            // turns into a disabled button.
            try
            {
                Process node = Process.Start(new ProcessStartInfo("node", "--version") { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true });
                // Blocks the calling thread until node exits; only exit code 0 enables the button.
                node.WaitForExit();
                btn_runOfflineSystem.Enabled = node.ExitCode == 0;
            }
            catch (Exception)
            {
                btn_runOfflineSystem.Enabled = false;
            }
            return btn_runOfflineSystem.Enabled;
        }

        /// <summary>
        /// Downloads the ZIP of laseSecretaryReleaseKnow, extracts it into the panel folder, keeps its
        /// version and serves the new panel.
        /// </summary>
        public void AutoDownloadAndInstallSecretaryPanel()
        {
            // Re-posts itself to the UI thread, so the labels and progress bar below are touched
            // only there; the off-thread caller returns at once.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)AutoDownloadAndInstallSecretaryPanel);
                return;
            }
            // Copied to a local so the settings written after the download use the version this
            // download began with, even if laseSecretaryReleaseKnow changes meanwhile.
            SecretaryVersion version = laseSecretaryReleaseKnow;
            lbl_autoInstallerOfflineOrder.Text = "در حال دریافت نسخه " + version.version;
            // The file name is the text after the last '/', e.g. ".../panel-2.zip" gives
            // "panel-2.zip"; a URL without '/' gives the whole string, because LastIndexOf returns
            // -1.
            string zipName = version.file_url.Substring(version.file_url.LastIndexOf("/") + 1);
            // The ZIP goes to folder_name inside the temp path; Program.localNuxtServer, the same
            // folder StartNuxtServer serves, is passed as the install target.
            DownloadFile downloadFile = new DownloadFile(version.file_url, Path.GetTempPath() + folder_name + "\\", zipName, utility.Enums.FILE_TYPE.ZIP, Program.localNuxtServer);
            downloadFile.progressBar = progressBar_download;
            // The version settings, the auto-start flag and the labels change only in this
            // callback, so nothing is recorded unless DownloadFile runs it.
            downloadFile.downloadActions = () =>
            {
                Properties.Settings.Default.secretary_release_version_code = version.version_code;
                Properties.Settings.Default.secretary_release_version = version.version;
                Properties.Settings.Default.isRunOWINServerAtStart = true;
                Properties.Settings.Default.Save();
                lbl_dist_version.Text = version.version;
                lbl_autoInstallerOfflineOrder.Text = "نسخه " + version.version + " نصب شد";
                // Starts serving the newly installed panel through ServeStaticFile.
                new ServeStaticFile().Start();
            };
            downloadFile.startDownload();
        }

        /// <summary>
        /// Unlocks the manual installation tab.
        /// </summary>
        private void btn_active_manual_installation_Click(object sender, EventArgs e)
        {
            tabPage_installationOffline.Enabled = true;
        }

        private void btn_manual_installation_Click(object sender, EventArgs e)
        {
            // Before a login or has_new_version the server has named no file to install.
            if (laseSecretaryReleaseKnow.file_url == null)
            {
                lbl_autoInstallerOfflineOrder.Text = "نسخه ای برای نصب دریافت نشده است";
                return;
            }
            AutoDownloadAndInstallSecretaryPanel();
        }

        /// <summary>
        /// The argument order must match the grid's column order, because Rows.Add fills cells by
        /// position.
        /// </summary>
        public void NewOfflineOrderToGrid(OfflineOrder info)
        {
            addRowInvoker(dataGridView_offlineOrder, info.order_id, info.branch_name, info.user_name, info.user_number, info.address, info.foods, info.type_payment_name,
                info.disocunt_txt, info.disocunt_amount, info.area_price, info.tax, info.must_pay, info.secretary_name, info.created_date, info.created_time);
        }

        /// <summary>
        /// Prints an order saved by the local panel like an online one, under its new offline code.
        /// </summary>
        public void NewOfflineOrderToPrint(string body, UInt32 orderID)
        {
            AllOrderInfo order = JsonConvert.DeserializeObject<AllOrderInfo>(body);
            // The UInt32-to-int cast is unchecked unless the project enables overflow checking, so
            // ids above int.MaxValue turn negative, e.g. 4294967295 becomes -1.
            order.offline_order_id = (int)orderID;
            // The offline id is set before printValue runs, so the print carries it.
            printValue(order);
        }

        /// <summary>
        /// Same positional rule as NewOfflineOrderToGrid, applied to the registered-orders grid.
        /// </summary>
        public void NewRegisteredOrder(OfflineOrder info)
        {
            addRowInvoker(dataGridView_registeredOrder, info.order_id, info.orderIdServer, info.message, info.branch_name, info.user_name, info.user_number, info.foods,
                info.must_pay, info.created_date, info.created_time);
        }

        /// <summary>
        /// Creates the list on first use, appends the order, rewrites the whole list to the
        /// registered-orders JSON file and only then shows the row.
        /// </summary>
        public void AddOfflineOrderToRegisteredOrder(OfflineOrder info)
        {
            if (offlineOrderRegistered == null)
            {
                offlineOrderRegistered = new List<OfflineOrder>();
            }
            offlineOrderRegistered.Add(info);
            Helper.saveJsonToFile(Program.cachePath + Program.jsonOfflineOrderRegistered, JsonConvert.SerializeObject(offlineOrderRegistered));
            NewRegisteredOrder(info);
        }

        /// <summary>
        /// Removes one order from the pending file, which holds "key" : {order} pairs joined by
        /// commas without the outer braces.
        /// </summary>
        public void DeleteFromOfflineOrderJson(string key)
        {
            // Example: file text "a":{...},"b":{...} is wrapped to {"a":{...},"b":{...}}, "a" is
            // removed, and {"b":{...}} is saved as "b":{...}. An empty file parses as an empty
            // object, and a key that is not present is ignored while the file is rewritten with
            // the same entries.
            Dictionary<string, object> orders = JsonConvert.DeserializeObject<Dictionary<string, object>>("{" + Helper.getTextFromFile(Program.cachePath + Program.jsonSaveOrder) + "}");
            orders.Remove(key);
            string json = JsonConvert.SerializeObject(orders);
            // Stripping the first and last characters removes the outer braces; removing the last
            // order turns "{}" into an empty file.
            Helper.saveJsonToFile(Program.cachePath + Program.jsonSaveOrder, json.Substring(1, json.Length - 2));
        }

        /// <summary>
        /// A row added from another thread is queued with BeginInvoke and appears after this method
        /// returns.
        /// </summary>
        private void addRowInvoker(DataGridView grid, params object[] cells)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    grid.Rows.Add(cells);
                }));
            }
            else
            {
                grid.Rows.Add(cells);
            }
        }

        /// <summary>
        /// Exposes dgv_pos_ap to code outside the form.
        /// </summary>
        public DataGridView getApDGV()
        {
            return dgv_pos_ap;
        }

        public DataGridView getIrankishDGV()
        {
            return dgv_pos_irankish;
        }

        /// <summary>
        /// CheckedChanged also fires on the radio button being unchecked, so only the newly checked
        /// one writes pos_activited.
        /// </summary>
        private void rb_active_pos_ap_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_active_pos_ap.Checked)
            {
                Properties.Settings.Default.pos_activited = Helper.AllPos.AP;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Same rule as the AP button: only the checked state saves.
        /// </summary>
        private void rb_active_pos_irankish_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_active_pos_irankish.Checked)
            {
                Properties.Settings.Default.pos_activited = Helper.AllPos.IRAN_KISH;
                Properties.Settings.Default.Save();
            }
        }

        private void tb_AP_IP_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pos_ap_ip = tb_AP_IP.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Text that is not an integer is ignored, so the last valid port stays saved while the box
        /// holds an invalid value.
        /// </summary>
        private void tb_AP_Port_TextChanged(object sender, EventArgs e)
        {
            int port;
            if (int.TryParse(tb_AP_Port.Text, out port))
            {
                Properties.Settings.Default.pos_ap_port = port;
                Properties.Settings.Default.Save();
            }
        }

        private void btn_start_ap_Click(object sender, EventArgs e)
        {
            Program.localServer.aP.InitiateService();
        }

        private void tb_irankish_SerialNo_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pos_irankish_serialno = tb_irankish_SerialNo.Text;
            Properties.Settings.Default.Save();
        }

        private void tb_irankish_TerminalId_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pos_irankish_terminal_id = tb_irankish_TerminalId.Text;
            Properties.Settings.Default.Save();
        }

        private void tb_irankish_AcceptorId_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pos_irankish_acceptor_id = tb_irankish_AcceptorId.Text;
            Properties.Settings.Default.Save();
        }

        private void tb_irankish_IP_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pos_irankish_ip = tb_irankish_IP.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Unlike the AP port, this port is stored as text without validation.
        /// </summary>
        private void tb_irankish_Port_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pos_irankish_port = tb_irankish_Port.Text;
            Properties.Settings.Default.Save();
        }

        private void btn_start_irankish_Click(object sender, EventArgs e)
        {
            Program.localServer.iranKish.InitiateService(true);
        }

        /// <summary>
        /// Speaks the number in the box; non-numeric text does nothing.
        /// </summary>
        private void btn_playPagerVoice_Click(object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(tb_numberPagerVoice.Text, out number))
            {
                playVoicePager.Speak(number, btn_playPagerVoice, btn_playPagerVoicePlus1);
            }
        }

        /// <summary>
        /// A non-numeric box counts as 0, so the next number is 1; e.g. "41" becomes "42". Setting
        /// Text fires tb_numberPagerVoice_TextChanged, which saves the new number before it is
        /// spoken.
        /// </summary>
        private void btn_playPagerVoicePlus1_Click(object sender, EventArgs e)
        {
            int number;
            int.TryParse(tb_numberPagerVoice.Text, out number);
            tb_numberPagerVoice.Text = (number + 1).ToString();
            btn_playPagerVoice_Click(sender, e);
        }

        /// <summary>
        /// Saved on every keystroke, including the increment made by the plus-one button.
        /// </summary>
        private void tb_numberPagerVoice_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pager_number = tb_numberPagerVoice.Text;
            Properties.Settings.Default.Save();
        }

        private void cb_playNumberSound_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pager_play_number_sound = cb_playNumberSound.Checked;
            Properties.Settings.Default.Save();
        }

        private void cb_hereYouAreAtLast_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pager_play_here_you_are_at_last = cb_hereYouAreAtLast.Checked;
            Properties.Settings.Default.Save();
        }

        private void cb_2secSpaceAtEnd_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pager_play2sec_space_at_end = cb_2secSpaceAtEnd.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stores the text of the selected item rather than its index.
        /// </summary>
        private void cb_selectPagerAlarmDingAtFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pager_select_sound_ding_at_first = cb_selectPagerAlarmDingAtFirst.Text;
            Properties.Settings.Default.Save();
        }

        private void cb_selectVoiceDeliveryMan_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.pager_notif_sound_name = cb_selectVoiceDeliveryMan.Text;
            Properties.Settings.Default.Save();
        }
    }
}
