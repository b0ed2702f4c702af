/*
 * Shared base for the JSON COVID-19 requests. The constructor tags the input with a fresh request
 * id and the configured system id, SerializeRequest fills RequestJson, and DeserializeResponse
 * reads ResponseJson into ResponseParams. ResponseJson must be set before DeserializeResponse is
 * called.
 */
using System;
using Newtonsoft.Json;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Service.Covid;

namespace SelroLor.EHealth.Requests
{
    internal abstract class CovidRequestBase<TReq, TRes>
        where TReq : CovidRequestParamsBase
        where TRes : CovidResponseParamsBase, new()
    {
        public abstract String Url { get; }

        public abstract String MessageClassName { get; }

        public abstract String ReadableName { get; }

        internal CovidRequestBase(TReq vstup)
        {
            RequestId = Guid.NewGuid();
            RequestParams = vstup;
            // Overwrites any EhrSystem the caller set. It stays null when no system id is
            // configured, and SerializeRequest then omits it.
            RequestParams.EhrSystem = EHealthClient.GlobalConfiguration.EhSystemUid?.Value;
        }

        public void SerializeRequest()
        {
            RequestJson = JsonConvert.SerializeObject(RequestParams, new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore,
                DateFormatString = "yyyy-MM-dd",
            });
        }

        public void DeserializeResponse()
        {
            var response = JsonConvert.DeserializeObject<CovidResponse<TRes>>(ResponseJson);

            if (response != null)
            {
                // An empty TRes stands in for a missing payload, which is why TRes needs new().
                // The errors, warnings and info are still returned. If the whole document
                // deserializes to null, ResponseParams keeps its old value.
                ResponseParams = response.Payload ?? new TRes();
                ResponseParams.Errors = response.Errors;
                ResponseParams.Warnings = response.Warnings;
                ResponseParams.Info = response.Info;
            }
        }

        public Guid RequestId { get; set; }

        public Object CallerParams { get; set; }

        public TReq RequestParams { get; set; }

        public String RequestJson { get; set; }

        public TRes ResponseParams { get; set; }

        public String ResponseJson { get; set; }

        /// <summary>
        /// True whenever Error has been assigned.
        /// </summary>
        public Boolean HasError => Error != null;

        public EhException Error { get; set; }
    }
}
