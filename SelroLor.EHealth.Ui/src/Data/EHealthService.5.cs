/*
 * Turns each remote eHealth operation of the shared Client into a method that returns a Task, by
 * passing the client's event-based call through EapToTap.EhCallAsync. Each method gives that
 * helper five delegates. One starts the client's ...Async operation with the request and a
 * userData token. One attaches and one detaches the matching ...Completed handler. One wraps a
 * handler in that operation's EHealthClient handler type, and one takes Response from the
 * completion arguments as the task's result. Around each call the optional Logger records BEGIN,
 * THROW with the exception, and END. The methods share only the Client and Logger members of the
 * partial class and keep no state of their own between calls.
 */
using Csla;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using SelroLor.Wpf;
using System;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui.Data
{
    public partial class EHealthService
    {
        /// <summary>
        /// Returns the helper's task without awaiting it, so the caller decides when to wait. The
        /// Response of VyhladajMedikacneZaznamyCompleted becomes the result, and a fault reported
        /// after the task is handed back reaches the caller only through that task.
        /// </summary>
        public Task<VyhladajMedikacneZaznamyVystup> VyhladajMedikacneZaznamy(VyhladajMedikacneZaznamyVstup searchCriteria)
        {
            // Logging is optional. With Logger unset the method behaves the same and records
            // nothing, and the same null check guards every log line in this class.
            if (Logger is not null) Logger.Trace("VyhladajMedikacneZaznamy BEGIN");
            // Nothing is awaited inside this try, so it covers only the synchronous part of
            // EhCallAsync, up to the moment that call returns its task. A request that later
            // completes with an error is not caught or logged here.
            try
            {
                // The helper receives Client and a set of delegates instead of a started call.
                // This lets it decide when the handler is attached, when the request starts and
                // which userData token goes with it. The searchCriteria captured by the call
                // lambda is passed to the client unchanged.
                return EapToTap<VyhladajMedikacneZaznamyVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<VyhladajMedikacneZaznamyVystup> e) => e.Response,
                    call: (client, userData) => client.VyhladajMedikacneZaznamyAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.VyhladajMedikacneZaznamyCompleted += handler,
                    eventRemover: (client, handler) => client.VyhladajMedikacneZaznamyCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.VyhladajMedikacneZaznamyCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // The exception is logged with the operation's name and then rethrown with a bare
                // throw, which keeps its original stack trace for the caller.
                if (Logger is not null) Logger.Error(ex, "VyhladajMedikacneZaznamy THROW"); throw;
            }
            finally
            {
                // Because the task is returned unawaited, END is written as soon as the request
                // has been set up and handed back. For example, a search the server answers with a
                // fault logs BEGIN, then END at once, and never THROW.
                if (Logger is not null) Logger.Trace("VyhladajMedikacneZaznamy END");
            }
        }

        /// <summary>
        /// Same pattern as VyhladajMedikacneZaznamy, for VyhladajOckovaniaPacientaAsync. Its result
        /// type is VyhladajOckovaniaPacientaVystup, and the output is not inspected here, so any
        /// status it carries is for the caller to check.
        /// </summary>
        public Task<VyhladajOckovaniaPacientaVystup> VyhladajOckovaniaPacienta(VyhladajOckovaniaPacientaVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("VyhladajOckovaniaPacienta BEGIN");
            try
            {
                // When copying this block for another operation, all five delegates must name the
                // same operation. The call, the adder, the remover and the handler type here all
                // refer to VyhladajOckovaniaPacienta, and a handler on another Completed event
                // would not report this request.
                return EapToTap<VyhladajOckovaniaPacientaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<VyhladajOckovaniaPacientaVystup> e) => e.Response,
                    call: (client, userData) => client.VyhladajOckovaniaPacientaAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.VyhladajOckovaniaPacientaCompleted += handler,
                    eventRemover: (client, handler) => client.VyhladajOckovaniaPacientaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.VyhladajOckovaniaPacientaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "VyhladajOckovaniaPacienta THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("VyhladajOckovaniaPacienta END");
            }
        }

        /// <summary>
        /// searchCriteria is forwarded without any check. A null request reaches
        /// VyhladajPlanovaneOckovaniaPacientaAsync as it is. Whether that fails during setup
        /// (logged below) or through the returned task depends on the client and the helper.
        /// </summary>
        public Task<VyhladajPlanovaneOckovaniaPacientaVystup> VyhladajPlanovaneOckovaniaPacienta(VyhladajPlanovaneOckovaniaPacientaVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("VyhladajPlanovaneOckovaniaPacienta BEGIN");
            try
            {
                return EapToTap<VyhladajPlanovaneOckovaniaPacientaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<VyhladajPlanovaneOckovaniaPacientaVystup> e) => e.Response,
                    call: (client, userData) => client.VyhladajPlanovaneOckovaniaPacientaAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.VyhladajPlanovaneOckovaniaPacientaCompleted += handler,
                    eventRemover: (client, handler) => client.VyhladajPlanovaneOckovaniaPacientaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.VyhladajPlanovaneOckovaniaPacientaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // Only exceptions raised while EhCallAsync prepares or starts the request arrive
                // here. Faults delivered later through the Completed event end up in the returned
                // task instead.
                if (Logger is not null) Logger.Error(ex, "VyhladajPlanovaneOckovaniaPacienta THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("VyhladajPlanovaneOckovaniaPacienta END");
            }
        }

        /// <summary>
        /// Completes with the Response of VyhladajZaznamyOVysetreniachCompleted. If the client
        /// reports completion with no response, the task's value is whatever e.Response holds,
        /// which may be null, and the caller must allow for that.
        /// </summary>
        public Task<VyhladajZaznamyOVysetreniachVystup> VyhladajZaznamyOVysetreniach(VyhladajZaznamyOVysetreniachVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("VyhladajZaznamyOVysetreniach BEGIN");
            try
            {
                // The handlerResolver lambda is the only place where the event arguments are
                // turned into the result. Changing what this method returns means changing this
                // selector and the generic type argument together.
                return EapToTap<VyhladajZaznamyOVysetreniachVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<VyhladajZaznamyOVysetreniachVystup> e) => e.Response,
                    call: (client, userData) => client.VyhladajZaznamyOVysetreniachAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.VyhladajZaznamyOVysetreniachCompleted += handler,
                    eventRemover: (client, handler) => client.VyhladajZaznamyOVysetreniachCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.VyhladajZaznamyOVysetreniachCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "VyhladajZaznamyOVysetreniach THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("VyhladajZaznamyOVysetreniach END");
            }
        }

        /// <summary>
        /// The parameter is named searchCriteria but is simply the PrevezmiVymennyListokVstup
        /// request. It goes to PrevezmiVymennyListokAsync untouched, and the completed event's
        /// Response is the result.
        /// </summary>
        public Task<PrevezmiVymennyListokVystup> PrevezmiVymennyListok(PrevezmiVymennyListokVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("PrevezmiVymennyListok BEGIN");
            try
            {
                // The handlerTypeResolver builds an
                // EHealthClient.PrevezmiVymennyListokCompletedHandler around the helper's handler.
                // The result is the delegate object that the adder and remover lambdas receive as
                // handler.
                return EapToTap<PrevezmiVymennyListokVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<PrevezmiVymennyListokVystup> e) => e.Response,
                    call: (client, userData) => client.PrevezmiVymennyListokAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.PrevezmiVymennyListokCompleted += handler,
                    eventRemover: (client, handler) => client.PrevezmiVymennyListokCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.PrevezmiVymennyListokCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "PrevezmiVymennyListok THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("PrevezmiVymennyListok END");
            }
        }

        /// <summary>
        /// Adapts VyhladajMojeRestrikcieZaznamovAsync in the same way. The request object is
        /// captured by the call lambda, so changes the caller makes to it before the helper invokes
        /// call would be part of what is sent.
        /// </summary>
        public Task<VyhladajMojeRestrikcieZaznamovVystup> VyhladajMojeRestrikcieZaznamov(VyhladajMojeRestrikcieZaznamovVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("VyhladajMojeRestrikcieZaznamov BEGIN");
            try
            {
                return EapToTap<VyhladajMojeRestrikcieZaznamovVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<VyhladajMojeRestrikcieZaznamovVystup> e) => e.Response,
                    call: (client, userData) => client.VyhladajMojeRestrikcieZaznamovAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.VyhladajMojeRestrikcieZaznamovCompleted += handler,
                    eventRemover: (client, handler) => client.VyhladajMojeRestrikcieZaznamovCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.VyhladajMojeRestrikcieZaznamovCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // Failures at this point come from setting up the call, for example from the
                // helper or from the client throwing synchronously inside
                // VyhladajMojeRestrikcieZaznamovAsync.
                if (Logger is not null) Logger.Error(ex, "VyhladajMojeRestrikcieZaznamov THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("VyhladajMojeRestrikcieZaznamov END");
            }
        }

        /// <summary>
        /// Completes with VyhladajZaznamyOVysetreniPreZiadatelaVystup. It differs from
        /// VyhladajZaznamyOVysetreniach only in the client operation, request type and result type
        /// it names.
        /// </summary>
        public Task<VyhladajZaznamyOVysetreniPreZiadatelaVystup> VyhladajZaznamyOVysetreniPreZiadatela(VyhladajZaznamyOVysetreniPreZiadatelaVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("VyhladajZaznamyOVysetreniPreZiadatela BEGIN");
            try
            {
                return EapToTap<VyhladajZaznamyOVysetreniPreZiadatelaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<VyhladajZaznamyOVysetreniPreZiadatelaVystup> e) => e.Response,
                    call: (client, userData) => client.VyhladajZaznamyOVysetreniPreZiadatelaAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.VyhladajZaznamyOVysetreniPreZiadatelaCompleted += handler,
                    eventRemover: (client, handler) => client.VyhladajZaznamyOVysetreniPreZiadatelaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.VyhladajZaznamyOVysetreniPreZiadatelaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "VyhladajZaznamyOVysetreniPreZiadatela THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("VyhladajZaznamyOVysetreniPreZiadatela END");
            }
        }

        /// <summary>
        /// Sends input through ZapisOckovanieAsync. ZapisOckovanieAsync further down in this class
        /// builds exactly the same call, so either name produces the same request and the same kind
        /// of result.
        /// </summary>
        public Task<ZapisOckovanieVystup> ZapisOckovanie(ZapisOckovanieVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisOckovanie BEGIN");
            try
            {
                // input is sent to the client as given. This method performs no checks, copying or
                // defaulting on it.
                return EapToTap<ZapisOckovanieVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisOckovanieVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisOckovanieAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisOckovanieCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisOckovanieCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisOckovanieCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisOckovanie THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisOckovanie END");
            }
        }

        /// <summary>
        /// The method name differs from the client operation it reaches. It calls
        /// DajPacientskySumarAsync and completes with DajPacientskySumarVystup taken from
        /// DajPacientskySumarCompleted.
        /// </summary>
        public Task<DajPacientskySumarVystup> NacitajPacientskySumar(DajPacientskySumarVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("NacitajPacientskySumar BEGIN");
            try
            {
                // Unlike most methods here, these call, adder and remover lambdas ignore their
                // client parameter. They act on the Client property read at the time each lambda
                // runs. The next two methods follow the same form.
                return EapToTap<DajPacientskySumarVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajPacientskySumarVystup> e) => e.Response,
                    call: (client, userData) => Client.DajPacientskySumarAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => Client.DajPacientskySumarCompleted += handler,
                    eventRemover: (client, handler) => Client.DajPacientskySumarCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajPacientskySumarCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "NacitajPacientskySumar THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("NacitajPacientskySumar END");
            }
        }

        /// <summary>
        /// Reaches DajPacientskySumarEdsAsync and returns DajPacientskySumarEdsVystup. Like
        /// NacitajPacientskySumar, its lambdas use the Client property directly rather than their
        /// client parameter.
        /// </summary>
        public Task<DajPacientskySumarEdsVystup> NacitajPacientskySumarEds(DajPacientskySumarEdsVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("NacitajPacientskySumarEds BEGIN");
            try
            {
                // Client is read again inside each lambda. If the property were replaced between
                // attaching and detaching, the adder and remover would act on different objects.
                return EapToTap<DajPacientskySumarEdsVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajPacientskySumarEdsVystup> e) => e.Response,
                    call: (client, userData) => Client.DajPacientskySumarEdsAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => Client.DajPacientskySumarEdsCompleted += handler,
                    eventRemover: (client, handler) => Client.DajPacientskySumarEdsCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajPacientskySumarEdsCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "NacitajPacientskySumarEds THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("NacitajPacientskySumarEds END");
            }
        }

        /// <summary>
        /// Reaches DajPacientskySumarKontaktneUdajeAsync under a name that puts the words in a
        /// different order. The result is DajPacientskySumarKontaktneUdajeVystup.
        /// </summary>
        public Task<DajPacientskySumarKontaktneUdajeVystup> NacitajKontaktneUdajePacientskehoSumaru(DajPacientskySumarKontaktneUdajeVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("NacitajKontaktneUdajePacientskehoSumaru BEGIN");
            try
            {
                return EapToTap<DajPacientskySumarKontaktneUdajeVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajPacientskySumarKontaktneUdajeVystup> e) => e.Response,
                    call: (client, userData) => Client.DajPacientskySumarKontaktneUdajeAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => Client.DajPacientskySumarKontaktneUdajeCompleted += handler,
                    eventRemover: (client, handler) => Client.DajPacientskySumarKontaktneUdajeCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajPacientskySumarKontaktneUdajeCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // Logged under the method's own name, NacitajKontaktneUdajePacientskehoSumaru, not
                // under the client operation's name, so searches of the log should use this name.
                if (Logger is not null) Logger.Error(ex, "NacitajKontaktneUdajePacientskehoSumaru THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("NacitajKontaktneUdajePacientskehoSumaru END");
            }
        }

        /// <summary>
        /// One of three members that reach ZapisPacientskehoSumaruKontaktneUdajeAsync. This one and
        /// the one-argument ZapisKontaktneUdajePacientskehoSumaruAsync issue identical calls, and
        /// the third also forwards a caller-supplied userData.
        /// </summary>
        public Task<ZapisPacientskehoSumaruKontaktneUdajeVystup> ZapisKontaktneUdajePacientskehoSumaru(ZapisPacientskehoSumaruKontaktneUdajeVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisKontaktneUdajePacientskehoSumaru BEGIN");
            try
            {
                // The result type ZapisPacientskehoSumaruKontaktneUdajeVystup is shared by all
                // three methods that write these contact details.
                return EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruKontaktneUdajeAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisKontaktneUdajePacientskehoSumaru THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisKontaktneUdajePacientskehoSumaru END");
            }
        }

        /// <summary>
        /// Despite the Async suffix this is not an async method. Like the unsuffixed version above,
        /// it returns the helper's task directly, so its END log likewise comes before the server
        /// answers.
        /// </summary>
        public Task<ZapisPacientskehoSumaruKontaktneUdajeVystup> ZapisKontaktneUdajePacientskehoSumaruAsync(ZapisPacientskehoSumaruKontaktneUdajeVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisKontaktneUdajePacientskehoSumaruAsync BEGIN");
            try
            {
                return EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruKontaktneUdajeAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // Both overloads of ZapisKontaktneUdajePacientskehoSumaruAsync write the same
                // THROW and END text, so the log alone does not show which overload ran.
                if (Logger is not null) Logger.Error(ex, "ZapisKontaktneUdajePacientskehoSumaruAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisKontaktneUdajePacientskehoSumaruAsync END");
            }
        }

        /// <summary>
        /// Adds a userData argument that is handed to EhCallAsync by name. The other methods leave
        /// the helper's userData parameter at whatever default it declares.
        /// </summary>
        public Task<ZapisPacientskehoSumaruKontaktneUdajeVystup> ZapisKontaktneUdajePacientskehoSumaruAsync(ZapisPacientskehoSumaruKontaktneUdajeVstup input, object userData)
        {
            if (Logger is not null) Logger.Trace("ZapisKontaktneUdajePacientskehoSumaruAsync BEGIN");
            try
            {
                // The call lambda names its token callUserData to keep it apart from this method's
                // own userData. Whether the helper passes the caller's object, or a token of its
                // own that carries it, is decided inside EhCallAsync.
                return EapToTap<ZapisPacientskehoSumaruKontaktneUdajeVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> e) => e.Response,
                    call: (client, callUserData) => client.ZapisPacientskehoSumaruKontaktneUdajeAsync(input, callUserData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler(handler),
                    userData: userData
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisKontaktneUdajePacientskehoSumaruAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisKontaktneUdajePacientskehoSumaruAsync END");
            }
        }

        /// <summary>
        /// Sends the ZrusKontaktneUdajePacientskehoSumaruVstup request through
        /// ZrusKontaktneUdajePacientskehoSumaruAsync. The operation name and result type match the
        /// method name here, unlike the Nacitaj methods above.
        /// </summary>
        public Task<ZrusKontaktneUdajePacientskehoSumaruVystup> ZrusKontaktneUdajePacientskehoSumaru(ZrusKontaktneUdajePacientskehoSumaruVstup input)
        {
            if (Logger is not null) Logger.Trace("ZrusKontaktneUdajePacientskehoSumaru BEGIN");
            try
            {
                return EapToTap<ZrusKontaktneUdajePacientskehoSumaruVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZrusKontaktneUdajePacientskehoSumaruVystup> e) => e.Response,
                    call: (client, userData) => client.ZrusKontaktneUdajePacientskehoSumaruAsync(input, userData),
                    eventAdder: (client, handler) => client.ZrusKontaktneUdajePacientskehoSumaruCompleted += handler,
                    eventRemover: (client, handler) => client.ZrusKontaktneUdajePacientskehoSumaruCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZrusKontaktneUdajePacientskehoSumaruCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // As elsewhere, the exception is logged and rethrown unchanged. No retry, wrapping
                // or translation happens at this layer.
                if (Logger is not null) Logger.Error(ex, "ZrusKontaktneUdajePacientskehoSumaru THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZrusKontaktneUdajePacientskehoSumaru END");
            }
        }

        /// <summary>
        /// The short method name maps to the longer client operation
        /// ZapisPacientskehoSumaruOsobnaAnamnezaAsync. The result is that operation's Vystup type.
        /// </summary>
        public Task<ZapisPacientskehoSumaruOsobnaAnamnezaVystup> ZapisOsobnuAnamnezu(ZapisPacientskehoSumaruOsobnaAnamnezaVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisOsobnuAnamnezu BEGIN");
            try
            {
                return EapToTap<ZapisPacientskehoSumaruOsobnaAnamnezaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruOsobnaAnamnezaVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruOsobnaAnamnezaAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisOsobnuAnamnezu THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisOsobnuAnamnezu END");
            }
        }

        /// <summary>
        /// The name StornujOckovanie maps to the client operation StornujOckovaciZaznamAsync. Its
        /// request and result types are named after the client operation, not after this method.
        /// </summary>
        public Task<StornujOckovaciZaznamVystup> StornujOckovanie(StornujOckovaciZaznamVstup input)
        {
            if (Logger is not null) Logger.Trace("StornujOckovanie BEGIN");
            try
            {
                // Like the other write operations, this returns the task without waiting. A caller
                // that needs to know whether the cancellation was accepted must await the task and
                // inspect the StornujOckovaciZaznamVystup.
                return EapToTap<StornujOckovaciZaznamVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<StornujOckovaciZaznamVystup> e) => e.Response,
                    call: (client, userData) => client.StornujOckovaciZaznamAsync(input, userData),
                    eventAdder: (client, handler) => client.StornujOckovaciZaznamCompleted += handler,
                    eventRemover: (client, handler) => client.StornujOckovaciZaznamCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.StornujOckovaciZaznamCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "StornujOckovanie THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("StornujOckovanie END");
            }
        }

        /// <summary>
        /// Reaches StornujReakciuNaOckovanieAsync with input unchanged and completes with
        /// StornujReakciuNaOckovanieVystup.
        /// </summary>
        public Task<StornujReakciuNaOckovanieVystup> StornujReakciuNaOckovanie(StornujReakciuNaOckovanieVstup input)
        {
            if (Logger is not null) Logger.Trace("StornujReakciuNaOckovanie BEGIN");
            try
            {
                return EapToTap<StornujReakciuNaOckovanieVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<StornujReakciuNaOckovanieVystup> e) => e.Response,
                    call: (client, userData) => client.StornujReakciuNaOckovanieAsync(input, userData),
                    eventAdder: (client, handler) => client.StornujReakciuNaOckovanieCompleted += handler,
                    eventRemover: (client, handler) => client.StornujReakciuNaOckovanieCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.StornujReakciuNaOckovanieCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "StornujReakciuNaOckovanie THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("StornujReakciuNaOckovanie END");
            }
        }

        /// <summary>
        /// Builds the same call as ZapisOckovanie above, including the same event and handler type.
        /// The only difference is the text written to the log.
        /// </summary>
        public Task<ZapisOckovanieVystup> ZapisOckovanieAsync(ZapisOckovanieVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisOckovanieAsync BEGIN");
            try
            {
                return EapToTap<ZapisOckovanieVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisOckovanieVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisOckovanieAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisOckovanieCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisOckovanieCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisOckovanieCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // The log entries say ZapisOckovanieAsync, which is the one way to tell this
                // method apart from ZapisOckovanie in a trace.
                if (Logger is not null) Logger.Error(ex, "ZapisOckovanieAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisOckovanieAsync END");
            }
        }

        /// <summary>
        /// Reaches ZapisReakcieNaOckovanieAsync and returns ZapisReakcieNaOckovanieVystup taken
        /// from the Completed event's Response.
        /// </summary>
        public Task<ZapisReakcieNaOckovanieVystup> ZapisReakcieNaOckovanie(ZapisReakcieNaOckovanieVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisReakcieNaOckovanie BEGIN");
            try
            {
                return EapToTap<ZapisReakcieNaOckovanieVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisReakcieNaOckovanieVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisReakcieNaOckovanieAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisReakcieNaOckovanieCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisReakcieNaOckovanieCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisReakcieNaOckovanieCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisReakcieNaOckovanie THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisReakcieNaOckovanie END");
            }
        }

        /// <summary>
        /// One of the patient-summary write methods whose name matches the client operation
        /// exactly. input goes to ZapisPacientskehoSumaruPorodnickaAnamnezaAsync as given.
        /// </summary>
        public Task<ZapisPacientskehoSumaruPorodnickaAnamnezaVystup> ZapisPacientskehoSumaruPorodnickaAnamneza(ZapisPacientskehoSumaruPorodnickaAnamnezaVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruPorodnickaAnamneza BEGIN");
            try
            {
                // The generic argument of EapToTap, the type in handlerResolver and the method's
                // return type must all agree. Here all three are
                // ZapisPacientskehoSumaruPorodnickaAnamnezaVystup.
                return EapToTap<ZapisPacientskehoSumaruPorodnickaAnamnezaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruPorodnickaAnamnezaVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisPacientskehoSumaruPorodnickaAnamneza THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruPorodnickaAnamneza END");
            }
        }

        /// <summary>
        /// Adapts ZapisPacientskehoSumaruSocialnaAnamnezaAsync in the same unawaited form as the
        /// other write methods of this group.
        /// </summary>
        public Task<ZapisPacientskehoSumaruSocialnaAnamnezaVystup> ZapisPacientskehoSumaruSocialnaAnamneza(ZapisPacientskehoSumaruSocialnaAnamnezaVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruSocialnaAnamneza BEGIN");
            try
            {
                return EapToTap<ZapisPacientskehoSumaruSocialnaAnamnezaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruSocialnaAnamnezaVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruSocialnaAnamnezaAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisPacientskehoSumaruSocialnaAnamneza THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruSocialnaAnamneza END");
            }
        }

        /// <summary>
        /// Adapts ZapisPacientskehoSumaruVarovaniaAsync. The request is captured, not copied,
        /// before the helper starts the call.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVarovaniaVystup> ZapisPacientskehoSumaruVarovania(ZapisPacientskehoSumaruVarovaniaVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruVarovania BEGIN");
            try 
            {
                return EapToTap<ZapisPacientskehoSumaruVarovaniaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruVarovaniaVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruVarovaniaAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruVarovaniaCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruVarovaniaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruVarovaniaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisPacientskehoSumaruVarovania THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruVarovania END");
            }
        }

        /// <summary>
        /// Adapts ZapisPacientskehoSumaruVysetreniaAsync and completes with
        /// ZapisPacientskehoSumaruVysetreniaVystup.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVysetreniaVystup> ZapisPacientskehoSumaruVysetrenia(ZapisPacientskehoSumaruVysetreniaVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruVysetrenia BEGIN");
            try
            {
                return EapToTap<ZapisPacientskehoSumaruVysetreniaVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruVysetreniaVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruVysetreniaAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruVysetreniaCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruVysetreniaCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruVysetreniaCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisPacientskehoSumaruVysetrenia THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruVysetrenia END");
            }
        }

        /// <summary>
        /// Adapts ZapisPacientskehoSumaruZdravotneProblemyAsync. As with the other writes, the
        /// returned task can end in a fault that this method never logs.
        /// </summary>
        public Task<ZapisPacientskehoSumaruZdravotneProblemyVystup> ZapisPacientskehoSumaruZdravotneProblemy(ZapisPacientskehoSumaruZdravotneProblemyVstup input)
        {
            if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruZdravotneProblemy BEGIN");
            try
            {
                return EapToTap<ZapisPacientskehoSumaruZdravotneProblemyVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisPacientskehoSumaruZdravotneProblemyVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisPacientskehoSumaruZdravotneProblemyAsync(input, userData),
                    eventAdder: (client, handler) => client.ZapisPacientskehoSumaruZdravotneProblemyCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisPacientskehoSumaruZdravotneProblemyCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisPacientskehoSumaruZdravotneProblemyCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisPacientskehoSumaruZdravotneProblemy THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisPacientskehoSumaruZdravotneProblemy END");
            }
        }

        /// <summary>
        /// Reaches ZrusZapisZPacientskehoSumaruAsync. Its result type
        /// ZrusZapisZPacientskehoSumaruVystup is returned unexamined.
        /// </summary>
        public Task<ZrusZapisZPacientskehoSumaruVystup> ZrusZapisZPacientskehoSumaru(ZrusZapisZPacientskehoSumaruVstup input)
        {
            if (Logger is not null) Logger.Trace("ZrusZapisZPacientskehoSumaru BEGIN");
            try
            {
                return EapToTap<ZrusZapisZPacientskehoSumaruVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZrusZapisZPacientskehoSumaruVystup> e) => e.Response,
                    call: (client, userData) => client.ZrusZapisZPacientskehoSumaruAsync(input, userData),
                    eventAdder: (client, handler) => client.ZrusZapisZPacientskehoSumaruCompleted += handler,
                    eventRemover: (client, handler) => client.ZrusZapisZPacientskehoSumaruCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZrusZapisZPacientskehoSumaruCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZrusZapisZPacientskehoSumaru THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZrusZapisZPacientskehoSumaru END");
            }
        }

        /// <summary>
        /// This method is async and awaits the helper's task. For example, when the server reports
        /// a fault the log reads BEGIN, THROW, END, and on success BEGIN then END, written only
        /// after the response arrives.
        /// </summary>
        public async Task<StornujZiadostNaVysetrenieCovid19Vystup> CancelCovidFormAsync(StornujZiadostNaVysetrenieCovid19Vstup input)
        {
            if (Logger is not null) Logger.Trace("CancelCovidFormAsync BEGIN");
            try
            {
                // If this is called from a thread with a synchronization context, such as a WPF UI
                // thread, the code after await, including the END log, resumes on that context. A
                // caller blocking that thread on the task would keep the method from finishing.
                return await EapToTap<StornujZiadostNaVysetrenieCovid19Vystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<StornujZiadostNaVysetrenieCovid19Vystup> e) => e.Response,
                    call: (client, userData) => client.StornujZiadostNaVysetrenieCovid19Async(input, userData),
                    eventAdder: (client, handler) => client.StornujZiadostNaVysetrenieCovid19Completed += handler,
                    eventRemover: (client, handler) => client.StornujZiadostNaVysetrenieCovid19Completed -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.StornujZiadostNaVysetrenieCovid19CompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // Because await rethrows the task's exception inside the try, this catch also logs
                // faults from the completed call, not only setup failures.
                if (Logger is not null) Logger.Error(ex, "CancelCovidFormAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("CancelCovidFormAsync END");
            }
        }

        /// <summary>
        /// Awaited like CancelCovidFormAsync, so a failure of ZapisZiadostNaVysetrenieCovid19Async
        /// is logged here before it reaches the caller.
        /// </summary>
        public async Task<ZapisZiadostNaVysetrenieCovid19Vystup> CreateCovidFormAsync(ZapisZiadostNaVysetrenieCovid19Vstup apiCovidForm)
        {
            if (Logger is not null) Logger.Trace("CreateCovidFormAsync BEGIN");
            try
            {
                // The task's Response is returned as this async method's result. The caller
                // receives a new task that completes only after the logging in finally has run.
                return await EapToTap<ZapisZiadostNaVysetrenieCovid19Vystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisZiadostNaVysetrenieCovid19Vystup> e) => e.Response,
                    call: (client, userData) => client.ZapisZiadostNaVysetrenieCovid19Async(apiCovidForm, userData),
                    eventAdder: (client, handler) => client.ZapisZiadostNaVysetrenieCovid19Completed += handler,
                    eventRemover: (client, handler) => client.ZapisZiadostNaVysetrenieCovid19Completed -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisZiadostNaVysetrenieCovid19CompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "CreateCovidFormAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("CreateCovidFormAsync END");
            }
        }

        /// <summary>
        /// Unlike the two methods above, this one is not async. It returns
        /// DajVysledokVysetreniaCovid19Async's adapted task directly, so its catch sees only setup
        /// failures.
        /// </summary>
        public Task<DajVysledokVysetreniaCovid19Vystup> GetCovidTestResultAsync(DajVysledokVysetreniaCovid19Vstup input)
        {
            if (Logger is not null) Logger.Trace("GetCovidTestResultAsync BEGIN");
            try
            {
                return EapToTap<DajVysledokVysetreniaCovid19Vystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajVysledokVysetreniaCovid19Vystup> e) => e.Response,
                    call: (client, userData) => client.DajVysledokVysetreniaCovid19Async(input, userData),
                    eventAdder: (client, handler) => client.DajVysledokVysetreniaCovid19Completed += handler,
                    eventRemover: (client, handler) => client.DajVysledokVysetreniaCovid19Completed -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajVysledokVysetreniaCovid19CompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "GetCovidTestResultAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("GetCovidTestResultAsync END");
            }
        }

        /// <summary>
        /// Also returned unawaited. Of the four covid form methods, only CancelCovidFormAsync and
        /// CreateCovidFormAsync await their call.
        /// </summary>
        public Task<AktualizujZiadostNaVysetrenieCovid19Vystup> UpdateCovidFormAsync(AktualizujZiadostNaVysetrenieCovid19Vstup apiCovidForm)
        {
            if (Logger is not null) Logger.Trace("UpdateCovidFormAsync BEGIN");
            try
            {
                return EapToTap<AktualizujZiadostNaVysetrenieCovid19Vystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<AktualizujZiadostNaVysetrenieCovid19Vystup> e) => e.Response,
                    call: (client, userData) => client.AktualizujZiadostNaVysetrenieCovid19Async(apiCovidForm, userData),
                    eventAdder: (client, handler) => client.AktualizujZiadostNaVysetrenieCovid19Completed += handler,
                    eventRemover: (client, handler) => client.AktualizujZiadostNaVysetrenieCovid19Completed -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.AktualizujZiadostNaVysetrenieCovid19CompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "UpdateCovidFormAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("UpdateCovidFormAsync END");
            }
        }

        /// <summary>
        /// Awaits DajCovidCertifikatAsync and returns only the PdfData bytes from the response,
        /// discarding every other part of DajCovidCertifikatVystup.
        /// </summary>
        public async Task<byte[]> GetCovidCertificatePdfAsync(DajCovidCertifikatVstup input)
        {
            if (Logger is not null) Logger.Trace("GetCovidCertificatePdfAsync BEGIN");
            try
            {
                var result = await EapToTap<DajCovidCertifikatVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajCovidCertifikatVystup> e) => e.Response,
                    call: (client, userData) => client.DajCovidCertifikatAsync(input, userData),
                    eventAdder: (client, handler) => client.DajCovidCertifikatCompleted += handler,
                    eventRemover: (client, handler) => client.DajCovidCertifikatCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajCovidCertifikatCompletedHandler(handler)
                );
                // If the response or its Data is null, this line throws NullReferenceException,
                // which the catch logs as THROW and rethrows. A null or empty PdfData is returned
                // as it is, without any check.
                return result.Data.PdfData;
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "GetCovidCertificatePdfAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("GetCovidCertificatePdfAsync END");
            }
        }

        /// <summary>
        /// Reaches VyhladajCovidCertifikatyAsync unawaited and returns the full
        /// VyhladajCovidCertifikatyVystup. Only GetCovidCertificatePdfAsync reduces a response to
        /// part of its content.
        /// </summary>
        public Task<VyhladajCovidCertifikatyVystup> SearchCovidCertificatesAsync(VyhladajCovidCertifikatyVstup input)
        {
            if (Logger is not null) Logger.Trace("SearchCovidCertificatesAsync BEGIN");
            try 
            {
                return EapToTap<VyhladajCovidCertifikatyVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<VyhladajCovidCertifikatyVystup> e) => e.Response,
                    call: (client, userData) => client.VyhladajCovidCertifikatyAsync(input, userData),
                    eventAdder: (client, handler) => client.VyhladajCovidCertifikatyCompleted += handler,
                    eventRemover: (client, handler) => client.VyhladajCovidCertifikatyCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.VyhladajCovidCertifikatyCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "SearchCovidCertificatesAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("SearchCovidCertificatesAsync END");
            }
        }

        /// <summary>
        /// Although the parameter is called searchCriteria, it is the ZapisSuhlasOsobyPrePzsVstup
        /// request sent to ZapisSuhlasOsobyPrePzsAsync. The Completed event's Response is the
        /// result.
        /// </summary>
        public Task<ZapisSuhlasOsobyPrePzsVystup> ZapisSuhlasOsobyPrePzs(ZapisSuhlasOsobyPrePzsVstup searchCriteria)
        {
            if (Logger is not null) Logger.Trace("ZapisSuhlasOsobyPrePzs BEGIN");
            try
            {
                return EapToTap<ZapisSuhlasOsobyPrePzsVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<ZapisSuhlasOsobyPrePzsVystup> e) => e.Response,
                    call: (client, userData) => client.ZapisSuhlasOsobyPrePzsAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.ZapisSuhlasOsobyPrePzsCompleted += handler,
                    eventRemover: (client, handler) => client.ZapisSuhlasOsobyPrePzsCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.ZapisSuhlasOsobyPrePzsCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "ZapisSuhlasOsobyPrePzs THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("ZapisSuhlasOsobyPrePzs END");
            }
        }

        /// <summary>
        /// Takes the birth number as a plain string and wraps it for the client.
        /// DajJruzIdentifikatorPrZs below makes the identical call under another log name.
        /// </summary>
        public Task<DajJruzIdentifikatorPrZsVystup> DajJruzIdentifikatorPrZsAsync(string birthNumber)
        {
            if (Logger is not null) Logger.Trace("DajJruzIdentifikatorPrZsAsync BEGIN");
            try
            {
                // new BirthNumber(birthNumber, false) sits inside the call lambda. The object is
                // therefore built only when EhCallAsync invokes call, and anything its constructor
                // throws arises inside the helper rather than before the BEGIN log.
                return EapToTap<DajJruzIdentifikatorPrZsVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajJruzIdentifikatorPrZsVystup> e) => e.Response,
                    call: (client, userData) => client.DajJruzIdentifikatorPrZsAsync(new BirthNumber(birthNumber, false), userData),
                    eventAdder: (client, handler) => client.DajJruzIdentifikatorPrZsCompleted += handler,
                    eventRemover: (client, handler) => client.DajJruzIdentifikatorPrZsCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajJruzIdentifikatorPrZsCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "DajJruzIdentifikatorPrZsAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("DajJruzIdentifikatorPrZsAsync END");
            }
        }

        /// <summary>
        /// Same request as DajJruzIdentifikatorPrZsAsync, including the wrapping into BirthNumber
        /// with false. Only the logged name differs.
        /// </summary>
        public Task<DajJruzIdentifikatorPrZsVystup> DajJruzIdentifikatorPrZs(string birthNumber)
        {
            if (Logger is not null) Logger.Trace("DajJruzIdentifikatorPrZs BEGIN");
            try
            {
                return EapToTap<DajJruzIdentifikatorPrZsVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajJruzIdentifikatorPrZsVystup> e) => e.Response,
                    call: (client, userData) => client.DajJruzIdentifikatorPrZsAsync(new BirthNumber(birthNumber, false), userData),
                    eventAdder: (client, handler) => client.DajJruzIdentifikatorPrZsCompleted += handler,
                    eventRemover: (client, handler) => client.DajJruzIdentifikatorPrZsCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajJruzIdentifikatorPrZsCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "DajJruzIdentifikatorPrZs THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("DajJruzIdentifikatorPrZs END");
            }
        }

        /// <summary>
        /// healthProCode is passed to DajJruzIdentifikatorZPrAsync as a raw string, without the
        /// BirthNumber-style wrapping used in the two methods above.
        /// </summary>
        public Task<DajJruzIdentifikatorZPrVystup> DajJruzIdentifikatorZPr(string healthProCode)
        {
            if (Logger is not null) Logger.Trace("DajJruzIdentifikatorZPr BEGIN");
            try
            {
                return EapToTap<DajJruzIdentifikatorZPrVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajJruzIdentifikatorZPrVystup> e) => e.Response,
                    call: (client, userData) => client.DajJruzIdentifikatorZPrAsync(healthProCode, userData),
                    eventAdder: (client, handler) => client.DajJruzIdentifikatorZPrCompleted += handler,
                    eventRemover: (client, handler) => client.DajJruzIdentifikatorZPrCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajJruzIdentifikatorZPrCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                if (Logger is not null) Logger.Error(ex, "DajJruzIdentifikatorZPr THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("DajJruzIdentifikatorZPr END");
            }
        }

        /// <summary>
        /// The only method here that assembles its own request. recordType and processCode go into
        /// a new DajZaznamOVysetreniVstup, and the Response of DajZaznamOVysetreniCompleted is
        /// returned unawaited.
        /// </summary>
        public Task<DajZaznamOVysetreniVystup> DajZaznamOVysetreniAsync(string recordType, string processCode)
        {
            if (Logger is not null) Logger.Trace("DajZaznamOVysetreniAsync BEGIN");
            try
            {
                // The request is built before the call, so the lambda captures one finished
                // object. The strings are copied into TypZaznamu and JednoznacnePrideleneCislo
                // without checks, and null values are sent as null.
                var searchCriteria = new DajZaznamOVysetreniVstup
                {
                    TypZaznamu = recordType,
                    JednoznacnePrideleneCislo = processCode
                };
                return EapToTap<DajZaznamOVysetreniVystup>.EhCallAsync(Client,
                    handlerResolver: (RequestCompletedEventArgs<DajZaznamOVysetreniVystup> e) => e.Response,
                    call: (client, userData) => client.DajZaznamOVysetreniAsync(searchCriteria, userData),
                    eventAdder: (client, handler) => client.DajZaznamOVysetreniCompleted += handler,
                    eventRemover: (client, handler) => client.DajZaznamOVysetreniCompleted -= handler,
                    handlerTypeResolver: (handler) => new EHealthClient.DajZaznamOVysetreniCompletedHandler(handler)
                );
            }
            catch (Exception ex)
            {
                // An exception from the object initializer above would also land here, since
                // building the request happens inside the try.
                if (Logger is not null) Logger.Error(ex, "DajZaznamOVysetreniAsync THROW"); throw;
            }
            finally
            {
                if (Logger is not null) Logger.Trace("DajZaznamOVysetreniAsync END");
            }
        }
    }
}
