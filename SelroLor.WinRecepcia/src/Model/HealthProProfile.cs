/*
 * Plain data holder for a working profile, with LogInfo building a one-line trace string. Example:
 * Id 5, ACode A1, PCode P1, UserId 9 and both ids null give
 * id:5,aCode:"A1",pCode:"P1",userId:9,oupzsJruzId:"",zPrJruzId:"".
 */
namespace SelroLor.WinRecepcia.Model
{
    public class HealthProProfile
    {
        public string ACode { get; set; }
        public int Id { get; set; }
        public bool IsForAction { get; set; }
        public bool IsRoot { get; set; }
        public string PCode { get; set; }
        public string ShortName { get; set; }
        public HealthProSpecialization Specialization { get; set; }
        public int UserId { get; set; }
        public string OupzsJruzId { get; set; }
        public string ZPrJruzId { get; set; }

        public string LogInfo { get => $"id:{Id},aCode:\"{ACode}\",pCode:\"{PCode}\",userId:{UserId},oupzsJruzId:\"{OupzsJruzId}\"," +
                                       $"zPrJruzId:\"{ZPrJruzId}\"";
        }
    }
}
