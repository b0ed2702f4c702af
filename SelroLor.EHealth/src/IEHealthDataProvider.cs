/*
 * Declares the contract of the client's local store: a queue of requests, each addressed by a
 * request id together with its author, and a cache that pairs JRÚZ entities with an IS PZS id.
 * UpgradeDatabase is the only synchronous member, and every other call is asynchronous.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SelroLor.EHealth.Database;
using RequestState = SelroLor.EHealth.Api.RequestState;

namespace SelroLor.EHealth
{
    /// <summary>
    /// Lokálna databáza klienta: fronta požiadaviek (eh_Requests) a cache JRÚZ identifikátorov.
    /// </summary>
    public interface IEHealthDataProvider
    {
        void UpgradeDatabase();

        /// <summary>
        /// Every per-request member takes both requestId and author.
        /// </summary>
        Task<bool> DeleteRequestAsync(string requestId, string author);
        Task<bool> HasRequestAsync(string requestId, string author);
        Task<EhRequestDbPoco> LoadRequestAsync(string requestId, string author);
        /// <summary>
        /// Returns all requests of one author, with no request id to narrow the result.
        /// </summary>
        Task<IList<EhRequestDbPoco>> LoadRequestsAsync(string author);
        /// <summary>
        /// Takes no separate id or author; the whole record is passed.
        /// </summary>
        Task<bool> SaveRequestAsync(EhRequestDbPoco request);
        /// <summary>
        /// Each Update member changes one value of a single request: its state, or its response,
        /// error or optional parameters, which are passed as strings.
        /// </summary>
        Task<bool> UpdateRequestStateAsync(string requestId, string author, RequestState requestState);
        Task<bool> UpdateRequestResponseParamsAsync(string requestId, string author, string responseParams);
        Task<bool> UpdateRequestErrorParamsAsync(string requestId, string author, string errorParams);
        Task<bool> UpdateRequestOptionalParamsAsync(string requestId, string author, string optionalParams);
        /// <summary>
        /// Works on all requests of an author rather than on one. ignoreRequestId defaults to null,
        /// so callers may leave it out.
        /// </summary>
        Task<bool> UpdateUnhandledRequestsAsync(string author, string ignoreRequestId = null);

        /// <summary>
        /// The cache can be looked up by OID or by JruzType, each within one isPzsId. The nullable
        /// result type allows null to come back.
        /// </summary>
        Task<Api.JruzEntity?> GetJruzEntityFromCacheAsync(string oid, string isPzsId);
        Task<Api.JruzEntity?> GetJruzEntityFromCacheAsync(JruzType type, string isPzsId);
        /// <summary>
        /// Works the other way from the getters above: it takes an entity and returns an isPzsId.
        /// </summary>
        Task<string> GetIsPzsIdFromCacheAsync(Api.JruzEntity entity);
        /// <summary>
        /// Stores the entity and isPzsId pairing that the getters above read.
        /// </summary>
        Task<bool> SetJruzEntityToCacheAsync(Api.JruzEntity entity, string isPzsId);
    }
}
