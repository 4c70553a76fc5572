using System;
using System.Collections.Generic;

namespace WebOrderModule.Api2Cart
{
    /// <summary>
    /// One failed cart-service call, kept in xMainForm.a2cErrorList and shown in the Api2Cart Error List.
    /// </summary>
    public class a2cError
    {
        public a2cError(int code, string message)
        {
            return_code = code;
            return_message = message;
            timeStamp = DateTime.Now;
        }

        public int return_code { get; set; }
        public string return_message { get; set; }
        public DateTime timeStamp { get; set; }

        /// <summary>Records the reply when its return_code is not 0.</summary>
        public static void RecordError(Json.response response)
        {
            if (response != null && response.return_code != 0) Add(new a2cError(response.return_code, response.return_message));
        }

        public static void RecordError(Xml.response response)
        {
            if (response != null && response.return_code != 0) Add(new a2cError(response.return_code, response.return_message));
        }

        /// <summary>Records an exception raised while reading a reply, with return_code -1.</summary>
        public static void RecordError(Exception ex)
        {
            Add(new a2cError(-1, ex.Message));
        }

        // Replies are read on background workers too, so additions are locked.
        private static readonly object listLock = new object();

        private static void Add(a2cError error)
        {
            lock (listLock)
            {
                if (xMainForm.a2cErrorList == null) xMainForm.a2cErrorList = new List<a2cError>();
                xMainForm.a2cErrorList.Add(error);
            }
        }
    }
}
