/*
 * Calls the remote cart's cart.info and cart.list methods with params=force_all and collects the
 * carriers nested under result.stores_info[].store_info[].carrier_info[] into one flat list. Both
 * methods follow the same path: send the request, deserialize the JSON through a2cInterface,
 * record any response errors through a2cError, then walk each nested level and skip it when null.
 * Exceptions from deserializing or walking the reply are swallowed, so the caller gets whatever
 * carriers were gathered before the failure.
 */
using System;
using System.Collections.Generic;

namespace WebOrderModule.Api2Cart
{
    public class a2cCart
    {
        /// <summary>
        /// Returns an empty list, never null, when the reply has no result, no stores or no
        /// carriers. Carriers from several stores are appended in reply order, and duplicates are
        /// kept.
        /// </summary>
        public static List<Json.Carrier_Info> info(a2cSimpleConnector api)
        {
            String result = "";
            List<Json.Carrier_Info> carrierInfo = new List<Json.Carrier_Info>();
            Dictionary<String, String> param1 = new Dictionary<String, String>();
            param1["params"] = "force_all";
            
            // The request is sent before the try block, so a network or HTTP failure inside
            // initRequest reaches the caller instead of producing an empty list.
            String sResult = api.initRequest("cart.info", param1).ToString();
            try
            {
                    String hold = sResult;
                Json.response result1 = a2cInterface.Deserialize<Json.response>(sResult, api);
                if(result1 != null)
                {
                    // Response-level errors are recorded before the walk starts, even when the
                    // result part is still present and usable.
                    a2cError.RecordError(result1);

                    if (result1.result != null) 
                    {  
                        if (result1.result.stores_info != null) 
                        {
                            foreach (Json.Stores_Info informem in result1.result.stores_info) 
                            {
                                if (informem.store_info != null) 
                                {
                                    foreach (Json.Store_Info store_info in informem.store_info )
                                    {
                                        if(store_info.carrier_info != null) 
                                        {
                                            foreach (Json.Carrier_Info carrier_info1 in store_info.carrier_info)
                                            {
                                                carrierInfo.Add(carrier_info1);
                                            }
                                        }
                                    }
                                }
                            }       
                        }
                    }
                }
            }
            catch
            {
            }

            return carrierInfo;
        }

        /// <summary>
        /// Uses the same walk as info, but against cart.list. Carriers are read only from the
        /// result.stores_info path, so a reply shaped any other way yields an empty list.
        /// </summary>
        public static List<Json.Carrier_Info> list(a2cSimpleConnector api)
        {
            String result = "";
            List<Json.Carrier_Info> carrierInfo = new List<Json.Carrier_Info>();
            Dictionary<String, String> param1 = new Dictionary<String, String>();
            param1["params"] = "force_all";
            
            String sResult = api.initRequest("cart.list", param1).ToString();
            try
            {
                String hold = sResult;
                Json.response result1 = a2cInterface.Deserialize<Json.response>(sResult, api);
                if(result1 != null)
                {
                    a2cError.RecordError(result1);

                    if (result1.result != null) 
                    {  
                        if (result1.result.stores_info != null) 
                        {
                            foreach (Json.Stores_Info informem in result1.result.stores_info) 
                            {
                                if (informem.store_info != null) 
                                {
                                    foreach (Json.Store_Info store_info in informem.store_info )
                                    {
                                        if(store_info.carrier_info != null) 
                                        {
                                            foreach (Json.Carrier_Info carrier_info1 in store_info.carrier_info)
                                            {
                                                carrierInfo.Add(carrier_info1);
                                            }
                                        }
                                    }
                                }
                            }       
                        }
                    }
                }
            }
            catch
            {
            }

            return carrierInfo;
        }
    }
}
