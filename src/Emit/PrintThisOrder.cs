/*
 * Holds an order id and user id together as two settable integers.
 */
namespace printer_rest.Emit
{
    class PrintThisOrder
    {
        public int order_id { get; set; }
        public int user_id { get; set; }
    }

}
