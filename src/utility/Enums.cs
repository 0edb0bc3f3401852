/*
 * Groups string constants whose values equal their own names, one set for caller-ID phone line
 * states and one for installer or archive file kinds.
 */
namespace printer_rest.utility
{
    public static class Enums
    {


        public static class CALLERID_TEL_STATUS
        {
            public const string HOLD_UP = "HOLD_UP";
            public const string HOLD_DOWN = "HOLD_DOWN";
            public const string ANSWERING = "ANSWERING";
            public const string NOT_ANSWER = "NOT_ANSWER";
            public const string RINGING = "RINGING";
        }

        public static class FILE_TYPE
        {
            public const string MSI = "MSI";
            public const string ZIP = "ZIP";
        }
    }

}
