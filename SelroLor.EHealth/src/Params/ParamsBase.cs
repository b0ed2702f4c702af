namespace SelroLor.EHealth.Params
{
    /// <summary>
    /// An empty hierarchy whose only role is to separate request types from response types.
    /// </summary>
    public abstract class ParamsBase
    {
    }

    public abstract class EHealthRequestParamsBase : RequestParamsBase
    {
    }

    /// <summary>
    /// ResponseMessage holds the raw reply message alongside the parsed fields.
    /// </summary>
    public abstract class EHealthResponseParamsBase : ResponseParamsBase
    {
        /// <summary>
        /// Surová chybová hláška, ktorá je odpoveďou na požiadavku.
        /// </summary>
        public Utils.IMessage ResponseMessage { get; set; }
    }

    public class RequestParamsBase : ParamsBase
    {
    }

    public class ResponseParamsBase : ParamsBase
    {
    }
}
