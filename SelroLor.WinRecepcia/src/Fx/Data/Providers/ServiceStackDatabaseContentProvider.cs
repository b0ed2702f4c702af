/*
 * Gives OrmLite-based providers a stored dialect and connection string, from which a connection
 * factory is built on first use. The connection string comes either from a settings array or, when
 * copying another provider, from the application's configured connection strings under the name
 * held in Parameters. Initialize has to run before either Open method, since the factory is cached
 * with whatever connection string is current at that moment.
 */
using System;
using System.Configuration;
using System.Data;
using System.Threading.Tasks;
using ServiceStack.OrmLite;
using SelroLor.WinRecepcia.Fx.Data.Interfaces;

namespace SelroLor.WinRecepcia.Fx.Data.Providers
{
  /// <summary>
  /// Predik pre vsetky providery pouzivajuce ServiceStack-ov OrmLite
  /// </summary>
  public class ServiceStackDatabaseContentProvider : DatabaseContentProvider
  {
    private const string ConnectionStringParameterKey = "connectionString";

    /// <summary>
    /// Specific database implementation provider
    /// </summary>
    public IOrmLiteDialectProvider DialectProvider { get; private set; }
    /// <summary>
    ///  Connection factory to connect to db
    /// </summary>
    public OrmLiteConnectionFactory Factory { get; protected set; }

    /// <summary>
    /// Konstruktor. Nastavi OrmLite dilecta (dialect) providera
    /// </summary>
    public ServiceStackDatabaseContentProvider(IOrmLiteDialectProvider dialectProvider)
    {
      DialectProvider = dialectProvider;
    }

    public ServiceStackDatabaseContentProvider(IOrmLiteDialectProvider dialectProvider, long id, string abbreviation, string name, string connectionString, string description = "", bool isActive = true, bool isPrimary = false)
      : this(dialectProvider)
    {
      // Entry 0 is only a label; Initialize needs at least five entries and reads entries 1 to 4.
      Initialize(new[] { "ServiceStackDatabaseContentProvider", abbreviation, name, connectionString, description }, id);
      IsActive = isActive;
      IsPrimary = isPrimary;
    }

    public virtual IDbConnection OpenDbConnection()
    {
      if (Factory == null)
      {
        // Created once and reused by later calls, so changing ConnectionString afterwards does not
        // affect connections opened from this factory.
        Factory = new OrmLiteConnectionFactory(ConnectionString, DialectProvider);
        if (Factory == null)
        {
          throw new NullReferenceException("Nepodarilo sa nastaviť databázu (connectionString = '" + ConnectionString + "')!");
        }
      }

      return Factory.OpenDbConnection();
    }
    
    public virtual async Task<IDbConnection> OpenDbConnectionAsync()
    {
      if (Factory == null)
      {
        // Shares the same lazily built Factory as OpenDbConnection, whichever call comes first.
        Factory = new OrmLiteConnectionFactory(ConnectionString, DialectProvider);
        if (Factory == null)
        {
          throw new NullReferenceException("Nepodarilo sa nastaviť databázu (connectionString = '" + ConnectionString + "')!");
        }
      }

      return await Factory.OpenDbConnectionAsync();
    }

    public override void Initialize(string[] settings, long id)
    {
      if (settings == null || settings.Length < 5)
      {
        throw new ArgumentException("ServiceStackDatabaseContentProvider.Initialize(): Prazdne alebo malo parametrov.", nameof(settings));
      }

      Abbreviation = settings[1];
      Name = settings[2];
      // Taken as given here; unlike the IContentProvider overload, no configuration lookup is
      // done.
      ConnectionString = settings[3];
      Description = settings[4];
      Id = id;
    }

    public override void Initialize(IContentProvider provider)
    {
      base.Initialize(provider);
      if (Parameters == null || Parameters.Count < 1)
      {
        throw new ArgumentException("ServiceStackDatabaseContentProvider.Initialize(): Prazdne alebo malo parametrov.", "settings");
      }

      if (!Parameters.ContainsKey(ConnectionStringParameterKey) || string.IsNullOrWhiteSpace(Parameters[ConnectionStringParameterKey]))
      {
        throw new ArgumentException("ServiceStackDatabaseContentProvider.Initialize(): Parameter 'ConnectionString' je prazdny alebo nie je zadany.", "settings");
      }

      // The parameter holds a configuration entry name, not a connection string; an unknown name
      // yields no entry, so reading its ConnectionString fails.
      ConnectionString = ConfigurationManager.ConnectionStrings[Parameters[ConnectionStringParameterKey]].ConnectionString;
    }
  }
}
