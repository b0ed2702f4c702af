/*
 * Adds a connection string visible only to subclasses and a public connection object to the
 * provider base.
 */
using System.Data;

namespace SelroLor.WinRecepcia.Fx.Data.Providers
{
  public abstract class DatabaseContentProvider : ContentProviderBase
  {
    protected string ConnectionString { get; set; }

    public IDbConnection Connection { get; set; }
  }
}
