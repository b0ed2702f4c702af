/*
 * Plain data holder for the specialization a profile refers to, with no behavior of its own.
 */
namespace SelroLor.WinRecepcia.Model
{
    public class HealthProSpecialization
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public string Abbr { get; set; }
        public string Tags { get; set; }
    }
}
