using System.Data;
using System.Threading.Tasks;
using Dapper;
using ServiceStack.OrmLite;

namespace SelroLor.EHealth.Data.Providers
{
    public abstract partial class EHealthCodingSchemeDataProviderBase
    {
        /// <summary>
        /// Najvyššia verzia číselníka <paramref name="oid"/> v tabuľke konverzií (CiselnikKonverzia);
        /// 0, ak číselník nemá žiadny riadok. Konverzná tabuľka drží len platné (načítané) verzie,
        /// preto <paramref name="validOnly"/> výber nemení.
        /// </summary>
        public async Task<int> GetMaxCodingSchemeVersionAsync(string oid, bool validOnly = true)
        {
            using (IDbConnection connection = ConnectionFactory.OpenDbConnection())
            {
                var version = await connection
                    .ExecuteScalarAsync<int?>("SELECT MAX(cisJruzVersion) FROM CiselnikKonverzia WHERE cisOid = @oid", new { oid })
                    .ConfigureAwait(false);

                return version ?? 0;
            }
        }
    }
}
