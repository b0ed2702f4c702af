/*
 * Holds the shared storage logic for eHealth requests and for the JRÚZ entity cache. Each derived
 * constructor must fill in the connection factory, the lock name and the upgrade settings.
 * UpgradeDatabase runs the embedded schema scripts whose names start with the subclass's prefix,
 * and notifies the two handlers given at construction before and after the run. Every data method
 * takes the lock named by DbName, opens a fresh connection, makes one synchronous OrmLite call and
 * disposes the connection, then returns the result through an already completed task. Exceptions
 * inside are logged and swallowed, so callers see false or null instead.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DbUp;
using DbUp.Builder;
using DbUp.Engine;
using NLog;
using ServiceStack.Data;
using ServiceStack.DataAnnotations;
using ServiceStack.OrmLite;
using SelroLor.EHealth.Database;
using SelroLor.Utils;
using static SelroLor.EHealth.EHealthClient;
using RequestState = SelroLor.EHealth.Api.RequestState;

namespace SelroLor.EHealth.Data.Providers
{
	public abstract class EHealthDataProviderBase : IEHealthDataProvider
	{
		protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Name of the lock that every data method takes; the MySQL provider sets it to the
		/// connection string and the SQLite provider to the database file name.
		/// </summary>
		protected string DbName;
		protected string ConnectionString;

		/// <summary>
		/// This class never assigns it, yet every data method opens connections through it, so
		/// derived constructors must set it before any data call.
		/// </summary>
		protected IDbConnectionFactory ConnectionFactory { get; set; }

		/// <summary>
		/// Set by derived constructors and read only by UpgradeDatabase: the prefix filters
		/// embedded resource names and the builder targets the database.
		/// </summary>
		protected string				UpgradeScriptPrefix;
		protected UpgradeEngineBuilder	UpgradeEngineBuilder;

		/// <summary>
		/// Either handler may be null, in which case its Invoke method returns at once.
		/// </summary>
		private readonly EHealthDbUpdateStartedHandler		eHealthDbUpdateStarted;
		private readonly EHealthDbUpdateCompletedHandler	eHealthDbUpdateCompleted;

		public EHealthDataProviderBase(EHealthDbUpdateStartedHandler startedHandler, EHealthDbUpdateCompletedHandler completedHandler)
		{
			eHealthDbUpdateStarted   = startedHandler;
			eHealthDbUpdateCompleted = completedHandler;
		}

		/// <summary>
		/// Runs only when DbUp reports pending scripts, otherwise neither handler is called. The
		/// completed handler receives the result whatever its outcome, because this method passes
		/// on what PerformUpgrade returns without checking it.
		/// </summary>
		public void UpgradeDatabase()
		{
			var upgrader =
				UpgradeEngineBuilder
					.WithScriptsEmbeddedInAssembly(Assembly.GetExecutingAssembly(), s => s.StartsWith(UpgradeScriptPrefix))
					.LogToTrace()
					.Build();

			if (upgrader.IsUpgradeRequired())
			{
				var scripts = string.Join("\n", upgrader.GetScriptsToExecute().Select(x => x.Name));
				Logger?.Info($"Je potrebná aktualizácia databázy. Spúšťajú sa nasledujúce skripty:\n{scripts}");
				// Handlers see the pending script list before any script runs.
				InvokeEHealthDbUpgradeStarted(upgrader.GetScriptsToExecute());

				var upgraderResult = upgrader.PerformUpgrade();

				Logger?.Info($"Aktualizácia databázy bola vykonaná. Výsledok:\n{upgraderResult}");
				InvokeEHealthDbUpgradeCompleted(upgraderResult);
			}
		}

		/// <summary>
		/// Volá eHealthDbUpdateStarted event pre každý subscribe.
		/// </summary>
		private void InvokeEHealthDbUpgradeStarted(IList<SqlScript> e)
		{
			if(eHealthDbUpdateStarted == null)
				return;

			// Calling each subscriber separately means a handler that throws is logged and skipped
			// while the rest still run; a single invoke would stop at the first exception and let
			// it escape from UpgradeDatabase.
			foreach (Delegate d in eHealthDbUpdateStarted.GetInvocationList())
			{
				var handler = d as EHealthDbUpdateStartedHandler;

				try
				{
					handler?.Invoke(this, e);
				}
				catch (Exception ex)
				{
					Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {eHealthDbUpdateStarted}.");
				}
			}
		}

		/// <summary>
		/// Volá eHealthDbUpdateCompleted event pre každý subscribe.
		/// </summary>
		private void InvokeEHealthDbUpgradeCompleted(DatabaseUpgradeResult e)
		{
			if(eHealthDbUpdateCompleted == null)
				return;

			foreach (Delegate d in eHealthDbUpdateCompleted.GetInvocationList())
			{
				var handler = d as EHealthDbUpdateCompletedHandler;

				try
				{
					handler?.Invoke(this, e);
				}
				catch (Exception ex)
				{
					Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {eHealthDbUpdateCompleted}.");
				}
			}
		}


		// IEHealthDataProvider impl

		public async Task<bool> DeleteRequestAsync(string requestId, string author)
		{
			// Stays 0 on error, so a failed delete and a missing row both return false; if two
			// rows share the RequestId and Author, Delete returns 2 and the method also reports
			// false.
			int res = 0;
			try
			{
				// A lock block cannot contain await, so the work inside is synchronous; the
				// connection is opened and disposed while the lock is held.
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					res = db.Delete<EhRequestDbPoco>(req => req.RequestId == requestId && req.Author == author);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			// Task.FromResult is already complete, so the await continues at once and the whole
			// method runs on the caller's thread.
			return await Task.FromResult(res == 1).ConfigureAwait(false);
		}

		public async Task<bool> HasRequestAsync(string requestId, string author)
		{
			bool							result = false;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.Exists<EhRequestDbPoco>(req => req.RequestId == requestId && req.Author == author);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(result).ConfigureAwait(false);
		}
		
		public async Task<EhRequestDbPoco> LoadRequestAsync(string requestId, string author)
		{
			// Single yields null when nothing matches, so null means either no such request or a
			// logged error.
			EhRequestDbPoco request = null;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					request = db.Single<EhRequestDbPoco>(req => req.RequestId == requestId && req.Author == author);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(request).ConfigureAwait(false);
		}

		public async Task<IList<EhRequestDbPoco>> LoadRequestsAsync(string author)
		{
			// Only requests already in state Responded are returned; the result stays null on
			// error, unlike the empty list returned for an author with none.
			IList<EhRequestDbPoco> requests = null;

			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					requests = db.Select<EhRequestDbPoco>(req => req.Author == author && req.RequestState == RequestState.Responded);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(requests).ConfigureAwait(false);
		}

		public async Task<bool> SaveRequestAsync(EhRequestDbPoco request)
		{
			// True only when Insert returns 1; an exception leaves 0 and so gives false.
			long result = 0;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.Insert(request);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(result == 1).ConfigureAwait(false);
		}

		public async Task<bool> UpdateRequestStateAsync(string requestId, string author, RequestState requestState)
		{
			// UpdateOnly writes only the member set in the initializer to the rows matching the
			// filter; true only when exactly one row changed. The three methods below follow the
			// same pattern for ResponseParams, ErrorParams and OptionalParams.
			int result = 0;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.UpdateOnly(() => new EhRequestDbPoco { RequestState = requestState }, req => req.RequestId == requestId && req.Author == author);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(result == 1).ConfigureAwait(false);
		}

		public async Task<bool> UpdateRequestResponseParamsAsync(string requestId, string author, string responseParams)
		{
			int result = 0;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.UpdateOnly(() => new EhRequestDbPoco { ResponseParams = responseParams }, req => req.RequestId == requestId && req.Author == author);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(result == 1).ConfigureAwait(false);
		}

		public async Task<bool> UpdateRequestErrorParamsAsync(string requestId, string author, string errorParams)
		{
			int result = 0;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.UpdateOnly(() => new EhRequestDbPoco { ErrorParams = errorParams }, req => req.RequestId == requestId && req.Author == author);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(result == 1).ConfigureAwait(false);
		}

		public async Task<bool> UpdateRequestOptionalParamsAsync(string requestId, string author, string optionalParams)
		{
			int result = 0;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.UpdateOnly(() => new EhRequestDbPoco { OptionalParams = optionalParams }, req => req.RequestId == requestId && req.Author == author);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(result == 1).ConfigureAwait(false);
		}

		public async Task<bool> UpdateUnhandledRequestsAsync(string author, string ignoreRequestId = null)
		{
			// Every request of the author that is neither Responded nor Cancelled becomes
			// Responded, except ignoreRequestId. For example, three open rows with one ignored
			// update 2 rows and give true; zero matches and errors both give false.
			long results = 0;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					results = db.UpdateOnly(() => new EhRequestDbPoco {RequestState = RequestState.Responded}, req => req.Author == author && (req.RequestState != RequestState.Responded && req.RequestState != RequestState.Cancelled) && req.RequestId != ignoreRequestId);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(results > 0).ConfigureAwait(false);
		}


		public async Task<Api.JruzEntity?> GetJruzEntityFromCacheAsync(string oid, string isPzsId)
		{
			// The cache stores only Oid and JruzValue, so the rebuilt entity gets null for its
			// other two constructor arguments; a miss or an error gives null.
			CachedJruzEntity result = null;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.Single<CachedJruzEntity>(x => x.Oid == oid && x.IsPzsValue == isPzsId);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return result == null ? null : new Api.JruzEntity?(await Task.FromResult(
				new Api.JruzEntity(result.Oid, result.JruzValue, null, null)).ConfigureAwait(false));
		}

		public async Task<Api.JruzEntity?> GetJruzEntityFromCacheAsync(JruzType type, string isPzsId)
		{
			// Maps the enum to its OID and delegates, so both overloads share one lookup and lock.
			var oid = OidConstants.GetOidFromJruzType(type);

			return await GetJruzEntityFromCacheAsync(oid, isPzsId).ConfigureAwait(false);
		}

		public async Task<string> GetIsPzsIdFromCacheAsync(Api.JruzEntity entity)
		{
			// Reverse lookup of the IsPzs value stored for an OID and JRÚZ value pair; null when
			// absent or on error.
			CachedJruzEntity result = null;
			try
			{
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					result = db.Single<CachedJruzEntity>(x => x.Oid == entity.Oid && x.JruzValue == entity.Value);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return result == null ? null : await Task.FromResult(result.IsPzsValue).ConfigureAwait(false);
		}

		public async Task<bool> SetJruzEntityToCacheAsync(Api.JruzEntity entity, string isPzsId)
		{
			// This lookup takes and releases the lock on its own, before the locked write below; a
			// lookup that failed with an error also returns null and so leads to an insert.
			Api.JruzEntity? cachedEntity = await GetJruzEntityFromCacheAsync(entity.Oid, isPzsId).ConfigureAwait(false);
			long result = 0;
			try
			{
				// Inserts a row when nothing was cached for the pair, otherwise rewrites only
				// JruzValue on the matching rows; true when at least one row was written.
				lock (SynchronizedLockingContext.AcquireNamedLock(DbName))
				using (var db = ConnectionFactory.OpenDbConnection())
					if(!cachedEntity.HasValue)
						result = db.Insert(new CachedJruzEntity { Oid = entity.Oid, JruzValue = entity.Value, IsPzsValue = isPzsId });
					else
						result = db.UpdateOnly(() => new CachedJruzEntity { JruzValue = entity.Value }, req => req.Oid == entity.Oid && req.IsPzsValue == isPzsId);
			}
			catch (Exception e)
			{
				Logger?.Error(e);
			}

			return await Task.FromResult(result > 0).ConfigureAwait(false);
		}
	}
}
