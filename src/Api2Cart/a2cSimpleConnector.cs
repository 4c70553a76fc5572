/*
 * Sends GET requests to the remote cart API and returns the raw reply text. Each request builds a
 * URL of the form base + method + "." + format + "?" + encoded parameters, with the API and store
 * keys added to every call. It then unpacks packed attributes or tracking_numbers parameters, logs
 * the query with both keys masked, and reads the whole response line by line. The built query is
 * kept in the Query field, which writeLog reads later, so writeLog must follow at least one
 * initRequest.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Web;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace WebOrderModule.Api2Cart
{
    public class a2cSimpleConnector
    {
        private static string APICART_URL { get { return WebOrderModule.Settings.WelvoliaSettings.Default.Api2CartUrl; } }


        /// <summary>
        /// Set once by the constructor. DataFormat is lower-cased and becomes the URL suffix, json
        /// unless another format is given.
        /// </summary>
        private string StoreKey, ApiKey, DataFormat;
        private WebRequest Client;
        private StringBuilder Query;

        
        private const String fileLog = "logs.csv";

        public a2cSimpleConnector(string StoreKey, string ApiKey, string DataFormat = "json")
        {
            this.StoreKey = StoreKey;
            this.ApiKey = ApiKey;
            this.DataFormat = DataFormat.ToLower();
        }


        /// <summary>
        /// When the pull-only setting is on, returns an empty StringBuilder without any network
        /// call for methods containing .add or .update. Otherwise, failures from WebRequest, such
        /// as a non-success HTTP status, propagate as exceptions.
        /// </summary>
        public StringBuilder initRequest(String MethodName, Dictionary<String, String> arguments = null)
        {
            System.Console.WriteLine(">>> Start Init Request...");
            
            if (WebOrderModule.Settings.WelvoliaSettings.Default.a2cPullFromWebsiteOnly)
            {
                if (MethodName.Contains(".add") || MethodName.Contains(".update")) return new StringBuilder();
            }

            BuildQueryString(MethodName.ToLower(), arguments);
            String sQuery = Query.ToString();
            // Packed values arrive percent-encoded from BuildQueryString, and this restores them
            // so their inner & and = split into separate parameters. The variant-add step then
            // drops the outer key, so attributes=attributes[Color][Red]=0 becomes
            // attributes[Color][Red]=0.
            if (sQuery.Contains("attributes=attributes") | sQuery.Contains("tracking_numbers=tracking_numbers")) sQuery = decodePackedParams(sQuery);
            if(sQuery.Contains("product.variant.add")) sQuery = sQuery.Replace("attributes=attributes", "attributes");

            System.Console.WriteLine("QUERY_STRING:");
            System.Console.WriteLine("\n{0}\n", maskKeys(sQuery));
            
            cDebug.log_WelvoliaLogRawRequest("Api2Cart request", maskKeys(sQuery));
            
            Client = WebRequest.Create(sQuery);

            WebResponse response = Client.GetResponse();

            // Get the stream containing content returned by the server.
            Stream dataStream = response.GetResponseStream();

            // Open the stream using a StreamReader for easy access.
            StreamReader reader = new StreamReader(dataStream);

            // Read the content.
            String responseFromServer;
            StringBuilder sbReturn = new StringBuilder();
            System.Console.WriteLine(">>> Build Response Body...\n");
            // ReadLine strips line endings and AppendLine adds the environment's newline, so the
            // result is the reply with normalized line breaks and a trailing newline.
            while ((responseFromServer = reader.ReadLine()) != null)
            {
                sbReturn.AppendLine(responseFromServer);
            }
            response.Close();

            cDebug.log_WelvoliaLogRawRequest("Api2Cart result", sbReturn);

            return sbReturn;
        }



        private void BuildQueryString(String method, Dictionary<String, String> arguments)
        {
            System.Console.WriteLine(">>> Start Build QUERY_STRING...");
            Query = new StringBuilder();
            // No separator is added between the configured base URL and the method. For method
            // cart.info and format json, the prefix is the base URL followed directly by
            // cart.info.json?.
            Query.Append(APICART_URL).Append(method).Append('.').Append(DataFormat).Append('?');

            // ParseQueryString on an empty string returns a collection whose ToString URL-encodes
            // keys and values and joins them with &.
            NameValueCollection requestParams = HttpUtility.ParseQueryString(String.Empty);
            requestParams["api_key"] = ApiKey;
            requestParams["store_key"] = StoreKey;

            if (arguments != null)
            {
                foreach (KeyValuePair<String, String> pair in arguments)
                {
                    // Arguments are applied after the keys, so an argument named api_key or
                    // store_key would replace them.
                    requestParams[pair.Key] = pair.Value;
                }
            }
            Query.Append(requestParams.ToString());
        }

        private String decodePackedParams(String query)
        {
            String[] parts = query.Split('&');
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].StartsWith("attributes=attributes") || parts[i].StartsWith("tracking_numbers=tracking_numbers"))
                    parts[i] = Uri.UnescapeDataString(parts[i]);
            }
            return String.Join("&", parts);
        }

        /// <summary>
        /// Replaces every occurrence of each key's text, including inside other values. Empty keys
        /// are skipped because String.Replace throws on an empty search string.
        /// </summary>
        private String maskKeys(String text)
        {
            if (text == null) return text;
            if (!String.IsNullOrEmpty(ApiKey)) text = text.Replace(ApiKey, "***");
            if (!String.IsNullOrEmpty(StoreKey)) text = text.Replace(StoreKey, "***");
            return text;
        }

        /// <summary>
        /// Appends code, message, local time and the masked last query as one comma-separated line
        /// to logs.csv, a relative path resolved against the current working directory.
        /// </summary>
        public void writeLog(int code = 0, String msg = "OK")
        {
            String date = DateTime.Now.ToString();

            FileInfo objFileInfo = new FileInfo(fileLog);
            StreamWriter objWriter = objFileInfo.AppendText();
            String line = code.ToString() + "," + msg + "," + date + "," + maskKeys(Query.ToString());
            objWriter.WriteLine(line);
            objWriter.Close();
        }

        /// <summary>
        /// Overwrites the log file so it holds only its header row.
        /// </summary>
        public void clearLog()
        {
            StreamWriter objWriter = new StreamWriter(fileLog, false);
            objWriter.WriteLine("code,message,date,reuest");
            objWriter.Close();
        }

        public String getDataFormat
        {
            get { return this.DataFormat; }
        }
    }
}
