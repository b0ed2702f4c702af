/*
 * Reply DTO of the ERecept request, carrying one string.
 */
namespace SelroLor.Utils.RabbitMq.Models
{
    public class EReceptResponse
    {
        public string PodpisaneXml { get; set; }
    }
}
