/*
 * A user record with numeric id, name, titles, email and work phone, all read-write.
 */
namespace SelroLor.WinRecepcia.Data.Interfaces
{
    public interface IUser
    {
        int Id { get; set; }
        string Email { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string TitleAfter { get; set; }
        string TitleBefore { get; set; }
        string WorkPhone { get; set; }
    }
}
