/*
 * Describes a role by id, display name and type, with its permission names and shortcuts for the
 * doctor and sister role groups.
 */
namespace SelroLor.WinRecepcia.Model
{
  public class Role
  {
    public string DisplayName { get; set; }

    public int Id { get; set; }

    public bool IsInternal { get; set; }

    public RoleType RoleType { get; set; }

    public string[] Permissions { get; set; }

    public Role(int id, string displayName, RoleType roleType, bool isInternal = false, string[] permissions = null)
    {
      Id = id;
      DisplayName = displayName;
      RoleType = roleType;
      IsInternal = isInternal;
      // A null permissions argument becomes an empty array, so a new Role starts with a non-null
      // array.
      Permissions = permissions ?? new string[] { };
    }

    public bool IsDoctor => RoleType == RoleType.Doctor || RoleType == RoleType.SupplyingDoctor; 
    public bool IsSister => RoleType == RoleType.Sister || RoleType == RoleType.SupplyingSister;

    public string LogInfo => $"id:{Id},displayName:\"{DisplayName}\",roleType:\"{RoleType}\"";
  }
}
