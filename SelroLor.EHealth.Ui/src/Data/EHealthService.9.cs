/*
 * Wraps calls on the eHealth client in Task-returning methods: one searches the caller's own
 * record restrictions, others search vaccination records, planned vaccinations and examination
 * records. Each method hands EhCallAsync lambdas that start the client call with the search
 * criteria and a state value, attach and detach the matching completed-event handler, and read
 * Result from the event arguments. Errors are logged through the optional Logger and rethrown
 * unchanged. Most methods also trace BEGIN and END; list-returning methods turn a missing result
 * into an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using NLog;

using SelroLor.EHealth.Params;
using SelroLor.EHealth.Api;



namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        /// <summary>
        /// Returns the client's result object exactly as received, with no reshaping.
        /// </summary>
        public async Task<VyhladajMojeRestrikcieZaznamovVystup> VyhladajMojeRestrikcieZaznamovAsync( VyhladajMojeRestrikcieZaznamovVstup searchCriteria )
        {
            Logger?.Trace( $"{nameof( VyhladajMojeRestrikcieZaznamovAsync )} BEGIN" );

            try
            {
                // The last lambda turns the action supplied by EhCallAsync into the delegate used
                // for the completed event, so the same handler instance is both added and removed.
                var res = await this.Client.EhCallAsync( e => e.Result, ( c, v ) => c.VyhladajMojeRestrikcieZaznamovAsync( searchCriteria, v ), ( c, h ) => c.VyhladajMojeRestrikcieZaznamovCompletedEvent += h, ( c, h ) => c.VyhladajMojeRestrikcieZaznamovCompletedEvent -= h, a => ( s, e ) => a( s, e ) );

                return ( res );
            }
            catch ( Exception ex )
            {
                Logger?.Error( ex, $"{nameof( VyhladajMojeRestrikcieZaznamovAsync )} THROW" );
                // A bare throw keeps the original stack trace, so callers see the client's
                // exception and not a new one from this wrapper.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so every BEGIN trace has a matching END.
                Logger?.Trace( $"{nameof( VyhladajMojeRestrikcieZaznamovAsync )} END" );
            }
        }


        public async Task<IList<OckovaciZaznam>> VyhladajOckovacieZaznamyAsync( VyhladajOckovaniaPacientaVstup searchCriteria )
        {
            Logger?.Trace( $"{nameof( VyhladajOckovacieZaznamyAsync )} BEGIN" );

            try
            {

                var res = await this.Client.EhCallAsync( e => e.Result, ( c, v ) => c.VyhladajOckovaniaPacientaAsync( searchCriteria, v ), ( c, h ) => c.VyhladajOckovaniaPacientaCompletedEvent += h, ( c, h ) => c.VyhladajOckovaniaPacientaCompletedEvent -= h, a => ( s, e ) => a( s, e ) );

                // A null response or a null OckovaniaPacienta collection both give a new empty
                // list, so callers can enumerate without a null check.
                return ( res?.OckovaniaPacienta ?? new List<OckovaciZaznam>() );
            }
            catch ( Exception ex )
            {
                Logger?.Error( ex, $"{nameof( VyhladajOckovacieZaznamyAsync )} THROW" );
                throw;
            }
            finally
            {
                Logger?.Trace( $"{nameof( VyhladajOckovacieZaznamyAsync )} END" );
            }
        }

        public async Task<IList<PlanovaneOckovanie>> VyhladajPlanovaneOckovaniaAsync( VyhladajPlanovaneOckovaniaPacientaVstup searchCriteria )
        {
            Logger?.Trace( $"{nameof( VyhladajPlanovaneOckovaniaAsync )} BEGIN" );

            try
            {
                var res = await this.Client.EhCallAsync( e => e.Result, ( c, v ) => c.VyhladajPlanovaneOckovaniaPacientaAsync( searchCriteria, v ), ( c, h ) => c.VyhladajPlanovaneOckovaniaPacientaCompletedEvent += h, ( c, h ) => c.VyhladajPlanovaneOckovaniaPacientaCompletedEvent -= h, a => ( s, e ) => a( s, e ) );
                // Same null handling as for vaccination records: a missing response or a missing
                // PlanovaneOckovania collection gives an empty list.
                return ( res?.PlanovaneOckovania ?? new List<PlanovaneOckovanie>() );
            }
            catch ( Exception ex )
            {
                Logger?.Error( ex, $"{nameof( VyhladajPlanovaneOckovaniaAsync )} THROW" );
                throw;
            }
            finally
            {
                Logger?.Trace( $"{nameof( VyhladajPlanovaneOckovaniaAsync )} END" );
            }
        }


        public async Task<VyhladajZaznamyOVysetreniachVystup> VyhladajZaznamyOVysetreniPreZiadatelaAsync( VyhladajZaznamyOVysetreniPreZiadatelaVstup searchCriteria )
        {
            Logger?.Trace( $"{nameof( VyhladajZaznamyOVysetreniPreZiadatelaAsync )} BEGIN" );

            try
            {
                var resRaw = await this.Client.EhCallAsync( e => e.Result, ( c, v ) => c.VyhladajZaznamyOVysetreniPreZiadatelaAsync( searchCriteria, v ), ( c, h ) => c.VyhladajZaznamyOVysetreniPreZiadatelaCompletedEvent += h, ( c, h ) => c.VyhladajZaznamyOVysetreniPreZiadatelaCompletedEvent -= h, a => ( s, e ) => a( s, e ) );
                // Copies only ResponseMessage and ZaznamyOVysetreniach into a
                // VyhladajZaznamyOVysetreniachVystup, so both overloads of this method return the
                // same type.
                var res = new VyhladajZaznamyOVysetreniachVystup() { ResponseMessage = resRaw.ResponseMessage, ZaznamyOVysetreniach = resRaw.ZaznamyOVysetreniach };
                return ( res );
            }
            catch ( Exception ex )
            {
                Logger?.Error( ex, $"{nameof( VyhladajZaznamyOVysetreniPreZiadatelaAsync )} THROW" );
                throw;
            }
            finally
            {
                Logger?.Trace( $"{nameof( VyhladajZaznamyOVysetreniPreZiadatelaAsync )} END" );
            }
        }


        /// <summary>
        /// This overload takes VyhladajZaznamyOVysetreniachVstup and calls the client's
        /// VyhladajZaznamyOVysetreniachAsync. It returns that response as it stands and writes no
        /// BEGIN or END trace, only an error log.
        /// </summary>
        public async Task<VyhladajZaznamyOVysetreniachVystup> VyhladajZaznamyOVysetreniPreZiadatelaAsync( VyhladajZaznamyOVysetreniachVstup searchCriteria )
        {
            try
            {
                var res = await this.Client.EhCallAsync( e => e.Result, ( c, v ) => c.VyhladajZaznamyOVysetreniachAsync( searchCriteria, v ), ( c, h ) => c.VyhladajZaznamyOVysetreniachCompletedEvent += h, ( c, h ) => c.VyhladajZaznamyOVysetreniachCompletedEvent -= h, a => ( s, e ) => a( s, e ) );
                return ( res );
            }
            catch ( Exception ex )
            {
                // The log entry uses the shared method name, so a failure in either overload is
                // recorded under the same label.
                Logger?.Error( ex, $"{nameof( VyhladajZaznamyOVysetreniPreZiadatelaAsync )} THROW" );
                throw;
            }
            return ( null );
        }

    }
}
