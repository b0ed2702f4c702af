/*
 * Ties the ServiceStack provider base to OrmLite's PostgreSQL dialect; both constructors only pass
 * that dialect, plus any given identity and connection string, on to the base.
 */
using ServiceStack.OrmLite;

namespace SelroLor.WinRecepcia.Fx.Data.Providers
{
  /// <summary>
  /// Parent providera pre PostgreSQL databazu
  /// </summary>
  public abstract class PostgreSqlContentProvider : ServiceStackDatabaseContentProvider
  {
    public PostgreSqlContentProvider() : base(PostgreSqlDialect.Provider)
    {
    }

    public PostgreSqlContentProvider(long id, string abbreviation, string name, string connectionString, string description = "", bool isActive = true, bool isPrimary = false) : base(PostgreSqlDialect.Provider, id, abbreviation, name, connectionString, description, isActive, isPrimary)
    {
    }
  }
}
