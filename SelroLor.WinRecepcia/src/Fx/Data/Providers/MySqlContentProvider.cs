/*
 * Ties the ServiceStack provider base to OrmLite's MySQL dialect; both constructors only pass that
 * dialect, plus any given identity and connection string, on to the base.
 */
using ServiceStack.OrmLite;

namespace SelroLor.WinRecepcia.Fx.Data.Providers
{
  /// <summary>
  /// Parent providera pre MySQL databazu
  /// </summary>
  public abstract class MySqlContentProvider : ServiceStackDatabaseContentProvider
  {
    public MySqlContentProvider() : base(MySqlDialect.Provider)
    {
    }

    public MySqlContentProvider(long id, string abbreviation, string name, string connectionString, string description = "", bool isActive = true, bool isPrimary = false) : base(MySqlDialect.Provider, id, abbreviation, name, connectionString, description, isActive, isPrimary)
    {
    }
  }
}
