/*
 * Maps a user row for OrmLite: the class and columns carry table and column aliases, and [Ignore]
 * properties have no column and are neither read nor written.
 */
using ServiceStack.DataAnnotations;
using SelroLor.WinRecepcia.Data.Interfaces;

namespace SelroLor.WinRecepcia.Model
{
  [Alias("tbl_user")]
  public class User : IUser
  {
    [Ignore]
    public string Email { get; set; }

    [Alias("txt_meno")]
    public string FirstName { get; set; }

    [Ignore]
    public string HomePhone { get; set; }

    [PrimaryKey]
    [Alias("id_user")]
    public int Id { get; set; }

    [Alias("txt_priezv")]
    public string LastName { get; set; }

    [Ignore]
    public string Mobile { get; set; }

    [Alias("txt_pwd")]
    public string Password { get; set; }

    [Ignore]
    public string TitleAfter { get; set; }

    [Ignore]
    public string TitleBefore { get; set; }

    [Ignore]
    public string WorkPhone { get; set; }

    /// <summary>
    /// Only outer spaces are trimmed, so an empty first name leaves two spaces between the
    /// remaining parts.
    /// </summary>
    [Ignore]
    public string FullNameTitled => (TitleBefore + " " + FirstName + " " + LastName + " " + TitleAfter).Trim();

    [Ignore]
    public string LogInfo => $"id:{Id},lastName:\"{LastName}\",firstName:\"{FirstName}\"";
  }
}
