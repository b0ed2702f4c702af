/*
 * Five async wrappers send a request through Client and hand back its result, logging a BEGIN
 * trace, an END trace in finally, and any exception before rethrowing it. The two cancellation
 * methods call EhQueueableCallAsync and return the whole RequestCompletedEventArgs. The other
 * three call EhCallAsync with a selector that keeps only Vystup. The two search methods then turn
 * a missing result or list into an empty list.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using NLog;
using CommunityToolkit.Mvvm.Messaging;
using SelroLor.EHealth.Bl.Vaccination;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.Utils;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using SelroLor.EHealth.Ui.ViewModels;
using Iam.Client.CryptoController;
using CommunityToolkit.Mvvm;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        public async Task<RequestCompletedEventArgs<StornujOckovaciZaznamVystup>> StornujOckovaciZaznamAsync(StornujOckovaciZaznamVstup input, CancelVaccinationInfoData info)
        {
            // The null-conditional Logger means that with no logger set, every log line is skipped
            // while the client call still runs.
            Logger?.Trace("StornujOckovaciZaznamAsync BEGIN");
            try
            {
                // Both input and info go into the lambda that Client runs, and the three trailing
                // arguments are passed as null. The caller gets the whole event args and must read
                // the outcome from them.
                var result = await Client.EhQueueableCallAsync(x => x.StornujOckovaciZaznamAsync(input, info), null, null, null); ;
                return result;
            }
            catch (Exception ex)
            {
                // The exception is logged here and then rethrown with a bare throw, which keeps
                // its original stack trace. The finally block still writes END on both the success
                // and the failure path.
                Logger?.Error(ex, "StornujOckovaciZaznamAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("StornujOckovaciZaznamAsync END");
            }
        }


        public async Task<RequestCompletedEventArgs<StornujReakciuNaOckovanieVystup>> StornujReakciuNaOckovanieAsync(StornujReakciuNaOckovanieVstup input, CancelVaccinationReactionInfoData info)
        {
            Logger?.Trace("StornujReakciuNaOckovanieAsync BEGIN");
            try
            {
                // This follows the same pattern as the record cancellation above, but with the
                // reaction input and its info object.
                var result = await Client.EhQueueableCallAsync(x => x.StornujReakciuNaOckovanieAsync(input, info), null, null, null); ;
                return result;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "StornujReakciuNaOckovanieAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("StornujReakciuNaOckovanieAsync END");
            }
        }
             
        public async Task<AktualizujZiadostNaVysetrenieCovid19Vystup> UpdateCovidFormAsync(AktualizujZiadostNaVysetrenieCovid19Vstup apiCovidForm)
        {
            Logger?.Trace("UpdateCovidFormAsync BEGIN");
            try
            {
                // The selector q => q.Vystup makes EhCallAsync return only the Vystup part of the
                // response, so this method returns it without further unwrapping.
                var result = await Client.EhCallAsync(x => x.AktualizujZiadostNaVysetrenieCovid19Async(apiCovidForm), q => q.Vystup, null, null);
                return result;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "UpdateCovidFormAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("UpdateCovidFormAsync END");
            }
        }

        public async Task<IList<Api.CovidCertifikatMetadata>> VyhladajCovidCertifikatyAsync(VyhladajCovidCertifikatyVstup input)
        {
            Logger?.Trace("VyhladajCovidCertifikatyAsync BEGIN");
            try
            {
                var result = await Client.EhCallAsync(x => x.VyhladajCovidCertifikatyAsync(input), q => q.Vystup, null, null);
                // If either result or its Certifikaty is null, a new empty list is returned. For
                // example, a null result gives Count 0, so callers can loop without a null check.
                return result?.Certifikaty ?? new List<Api.CovidCertifikatMetadata>();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajCovidCertifikatyAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajCovidCertifikatyAsync END");
            }
        }

        public async Task<IList<Api.MedikacnyZaznam>> VyhladajMedikacneZaznamyAsync(VyhladajMedikacneZaznamyVstup searchCriteria)
        {
            Logger?.Trace("VyhladajMedikacneZaznamyAsync BEGIN");
            try
            {
                var result = await Client.EhCallAsync(x => x.VyhladajMedikacneZaznamyAsync(searchCriteria), q => q.Vystup, null, null);
                // A null result or a null MedikacneZaznamy gives a fresh empty list instead of
                // null.
                return result?.MedikacneZaznamy ?? new List<Api.MedikacnyZaznam>();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "VyhladajMedikacneZaznamyAsync THROW");
                throw;
            }
            finally
            {
                Logger?.Trace("VyhladajMedikacneZaznamyAsync END");
            }
        }
    }
}
