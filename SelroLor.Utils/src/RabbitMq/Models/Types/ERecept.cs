/*
 * ServiceStack request DTO carrying one string, typed to return EReceptResponse.
 */
using ServiceStack;
using SelroLor.Utils.RabbitMq.Models;

namespace SelroLor.Utils.RabbitMq.Models.Types
{
    public class ERecept : IReturn<EReceptResponse>
    {
        public string XmlNaPodpis { get; set; }
    }
}
