/*
 * Turns each event-based eHealth operation of the EHealthClient into a method that returns a Task
 * of that operation's output type. Every method creates a TaskCompletionSource and a fresh object
 * used as a token. It then attaches a handler to that operation's Completed event, starts the
 * operation with the input and the token, and returns the still pending task. When the client
 * raises the event, the handler ignores completions whose UserState is another token; otherwise it
 * sets the task's result from e.Response and detaches itself. The EHealthClient and its events are
 * the only state the methods share, while the source, token and handler live in a separate closure
 * for each call.
 */
namespace SelroLor.EHealth.Ui.Data
{
    using SelroLor.EHealth.Params;
    using System.Threading.Tasks;
    using SelroLor.EHealth.Events;

    public partial class EHealthService
    {
        #region METODY


        #region DajJruzIdentifikatorAsync

        /// <summary>
        /// Starts one DajJruzIdentifikator request and returns a task that finishes with the
        /// response the client reports for that request; the input object is handed to the client
        /// unchanged.
        /// </summary>
        public Task<DajJruzIdentifikatorVystup> DajJruzIdentifikatorAsync(DajJruzIdentifikatorVstup vstup)
        {
            // Its Task is what the caller awaits; it stays pending until the handler below calls
            // TrySetResult, and nothing else in this method completes it.
            var tcs = new TaskCompletionSource<DajJruzIdentifikatorVystup>();
            // Passed as the caller parameter, so a completion of another call of the same operation is skipped.
            var token = new object();

            // Declared and set to null before the lambda is assigned, because the lambda reads
            // this variable to detach itself and C# does not let a local be used inside its own
            // initializer.
            EHealthClient.DajJruzIdentifikatorCompletedHandler handler = null;
            handler = (client, e) => 
            {
                // The token is a plain object, so != compares references and only the object
                // created by this call matches; for any other request the handler returns and
                // stays attached.
                if (e.UserState != token) return;
                // TrySetResult returns false instead of throwing if the task is already complete,
                // so a repeated completion with the same token cannot raise an exception here.
                tcs.TrySetResult(e.Response);
                // Detaching once the result is set keeps the event's handler list from growing by
                // one entry per finished call and releases the closure that holds the source and
                // token.
                client.DajJruzIdentifikatorCompleted -= handler;
            };

            // Attached before the request starts, so a completion raised during or right after the
            // start call already finds this handler.
            this.EHealthClient.DajJruzIdentifikatorCompleted += handler;
            // The token is passed as the user state; the client hands it back as e.UserState,
            // which is what the check in the handler compares.
            this.EHealthClient.DajJruzIdentifikatorAsync(vstup, token);

            // Returned at once and still pending; the result arrives later through the Completed
            // event.
            return tcs.Task;
        }        

        #endregion


        #region DajZaznamOVysetreni

        /// <summary>
        /// Same pattern for DajZaznamOVysetreni: the task completes only when a completion carrying
        /// this call's token is raised.
        /// </summary>
        public Task<DajZaznamOVysetreniVystup> DajZaznamOVysetreniAsync(DajZaznamOVysetreniVstup vstup)
        {
            var tcs = new TaskCompletionSource<DajZaznamOVysetreniVystup>();
            var token = new object();

            EHealthClient.DajZaznamOVysetreniCompletedHandler handler = null;
            handler = (client, e) => 
            {
                // Example: calls A and B run at once with tokens tA and tB, so two handlers are
                // attached. When B's completion is raised, both handlers run: A's returns at this
                // check, and B's sets B's result and detaches. A's task completes later from its
                // own completion.
                if (e.UserState != token) return;
                // e.Response is passed into the task as is; this code does not look inside it, so
                // the caller receives whatever the client placed there.
                tcs.TrySetResult(e.Response);
                // Detaches through the client argument of the handler rather than through
                // this.EHealthClient.
                client.DajZaznamOVysetreniCompleted -= handler;
            };

            // Every concurrent call of the same operation adds its own handler to this one event.
            // Each handler takes only the response of its own request, marked by its token.
            this.EHealthClient.DajZaznamOVysetreniCompleted += handler;
            // If this start call throws, the exception leaves the method before a task is
            // returned, and the handler added just above stays on the event.
            this.EHealthClient.DajZaznamOVysetreniAsync(vstup, token);

            return tcs.Task;
        }
        #endregion

        #region VyhladajMedikacneZaznamy

        /// <summary>
        /// Wraps the VyhladajMedikacneZaznamy search; any number of these calls may be pending at
        /// once, each tied to its own token and handler.
        /// </summary>
        public Task<VyhladajMedikacneZaznamyVystup> VyhladajMedikacneZaznamyAsync(VyhladajMedikacneZaznamyVstup vstup)
        {
            // A new source per call; sharing one across calls would hand every caller the first
            // result.
            var tcs = new TaskCompletionSource<VyhladajMedikacneZaznamyVystup>();
            var token = new object();

            EHealthClient.VyhladajMedikacneZaznamyCompletedHandler handler = null;
            handler = (client, e) => 
            {
                // No timeout is applied here: if no completion ever carries this token, the task
                // stays pending and the handler stays attached to the event.
                if (e.UserState != token) return;
                // The source is created without options, so continuations registered to run
                // synchronously may execute inside TrySetResult, on the thread that raises the
                // event, before the detach on the next line.
                tcs.TrySetResult(e.Response);
                client.VyhladajMedikacneZaznamyCompleted -= handler;
            };

            this.EHealthClient.VyhladajMedikacneZaznamyCompleted += handler;
            this.EHealthClient.VyhladajMedikacneZaznamyAsync(vstup, token);

            return tcs.Task;
        }
        #endregion

        #region VyhladajOckovaniaPacienta

        /// <summary>
        /// Wraps the VyhladajOckovaniaPacienta search with the same token matching as the methods
        /// above.
        /// </summary>
        public Task<VyhladajOckovaniaPacientaVystup> VyhladajOckovaniaPacientaAsync(VyhladajOckovaniaPacientaVstup vstup)
        {
            var tcs = new TaskCompletionSource<VyhladajOckovaniaPacientaVystup>();
            var token = new object();

            EHealthClient.VyhladajOckovaniaPacientaCompletedHandler handler = null;
            handler = (client, e) => 
            {
                // While attached, the handler is invoked for every completion of this event,
                // including those of requests started by other callers of this method.
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.VyhladajOckovaniaPacientaCompleted -= handler;
            };

            // The event attached here must belong to the same operation started on the next line;
            // a handler on another operation's event would never see this token, and the task
            // would stay pending.
            this.EHealthClient.VyhladajOckovaniaPacientaCompleted += handler;
            this.EHealthClient.VyhladajOckovaniaPacientaAsync(vstup, token);

            return tcs.Task;
        }
        #endregion

        #region VyhladajPlanovaneOckovaniaPacienta

        /// <summary>
        /// Wraps the VyhladajPlanovaneOckovaniaPacienta search; only the types and the event differ
        /// from the neighbouring methods.
        /// </summary>
        public Task<VyhladajPlanovaneOckovaniaPacientaVystup> VyhladajPlanovaneOckovaniaPacientaAsync(VyhladajPlanovaneOckovaniaPacientaVstup vstup)
        {
            var tcs = new TaskCompletionSource<VyhladajPlanovaneOckovaniaPacientaVystup>();
            var token = new object();

            EHealthClient.VyhladajPlanovaneOckovaniaPacientaCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                // Should a second completion with this token arrive before the detach below,
                // TrySetResult returns false and the first result stays in place.
                tcs.TrySetResult(e.Response);
                client.VyhladajPlanovaneOckovaniaPacientaCompleted -= handler;
            };

            this.EHealthClient.VyhladajPlanovaneOckovaniaPacientaCompleted += handler;
            // The input is passed straight through; this method neither checks it for null nor
            // changes it.
            this.EHealthClient.VyhladajPlanovaneOckovaniaPacientaAsync(vstup, token);

            return tcs.Task;
        }
        #endregion

        #region VyhladajZaznamyOVysetreniach

        /// <summary>
        /// Wraps the VyhladajZaznamyOVysetreniach search; the returned task carries the search
        /// output once the client reports it.
        /// </summary>
        public Task<VyhladajZaznamyOVysetreniachVystup> VyhladajZaznamyOVysetreniachAsync(VyhladajZaznamyOVysetreniachVstup vstup)
        {
            var tcs = new TaskCompletionSource<VyhladajZaznamyOVysetreniachVystup>();
            var token = new object();

            EHealthClient.VyhladajZaznamyOVysetreniachCompletedHandler handler = null;
            handler = (client, e) => 
            {
                // Completions of this event arrive with the token their own caller passed, so this
                // comparison is enough to pick out this call's response.
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.VyhladajZaznamyOVysetreniachCompleted -= handler;
            };

            // One handler per call is added here and is removed only by its own matching
            // completion.
            this.EHealthClient.VyhladajZaznamyOVysetreniachCompleted += handler;
            this.EHealthClient.VyhladajZaznamyOVysetreniachAsync(vstup, token);

            return tcs.Task;
        }
        #endregion

        #region PrevezmiVymennyListok

        /// <summary>
        /// Wraps the PrevezmiVymennyListok operation: starts it and returns a task for its output.
        /// </summary>
        public Task<PrevezmiVymennyListokVystup> PrevezmiVymennyListokAsync(PrevezmiVymennyListokVstup vstup)
        {
            var tcs = new TaskCompletionSource<PrevezmiVymennyListokVystup>();
            var token = new object();

            EHealthClient.PrevezmiVymennyListokCompletedHandler handler = null;
            handler = (client, e) => 
            {
                // Matching by token and not by input means two calls with equal inputs still get
                // their own results.
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.PrevezmiVymennyListokCompleted -= handler;
            };

            this.EHealthClient.PrevezmiVymennyListokCompleted += handler;
            // Starting after attaching matters here as everywhere in this class; reversing the two
            // lines could let a fast completion pass before the handler exists.
            this.EHealthClient.PrevezmiVymennyListokAsync(vstup, token);

            return tcs.Task;
        }
        #endregion

        #region VyhladajMojeRestrikcieZaznamov

        /// <summary>
        /// Wraps the VyhladajMojeRestrikcieZaznamov search in a task, using the token and handler
        /// steps described above.
        /// </summary>
        public Task<VyhladajMojeRestrikcieZaznamovVystup> VyhladajMojeRestrikcieZaznamovAsync(VyhladajMojeRestrikcieZaznamovVstup vstup)
        {
            var tcs = new TaskCompletionSource<VyhladajMojeRestrikcieZaznamovVystup>();
            var token = new object();

            EHealthClient.VyhladajMojeRestrikcieZaznamovCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                // Removal uses the same delegate instance that was added, which is why the handler
                // variable is captured rather than a new lambda being written here.
                client.VyhladajMojeRestrikcieZaznamovCompleted -= handler;
            };

            this.EHealthClient.VyhladajMojeRestrikcieZaznamovCompleted += handler;
            this.EHealthClient.VyhladajMojeRestrikcieZaznamovAsync(vstup, token);

            return tcs.Task;
        }
        #endregion

        #region VyhladajZaznamyOVysetreniPreZiadatela

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.VyhladajZaznamyOVysetreniPreZiadatelaAsync.
        /// </summary>
        public Task<VyhladajZaznamyOVysetreniPreZiadatelaVystup> VyhladajZaznamyOVysetreniPreZiadatelaAsync(VyhladajZaznamyOVysetreniPreZiadatelaVstup vstup)
        {
            // Same steps as the other search wrappers, for the
            // VyhladajZaznamyOVysetreniPreZiadatela operation of the client.
            var tcs = new TaskCompletionSource<VyhladajZaznamyOVysetreniPreZiadatelaVystup>();
            var token = new object();

            EHealthClient.VyhladajZaznamyOVysetreniPreZiadatelaCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.VyhladajZaznamyOVysetreniPreZiadatelaCompleted -= handler;
            };

            this.EHealthClient.VyhladajZaznamyOVysetreniPreZiadatelaCompleted += handler;
            // Both the input and this call's token go to the client; the token is the only link
            // between this call and its completion.
            this.EHealthClient.VyhladajZaznamyOVysetreniPreZiadatelaAsync(vstup, token);

            return tcs.Task;
        }

        #endregion

        #region ZapisOckovanie

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisOckovanieAsync.
        /// </summary>
        public Task<ZapisOckovanieVystup> ZapisOckovanieAsync(ZapisOckovanieVstup vstup)
        {
            // Wraps the ZapisOckovanie operation; the task gives the caller its output once the
            // matching completion arrives.
            var tcs = new TaskCompletionSource<ZapisOckovanieVystup>();
            var token = new object();

            EHealthClient.ZapisOckovanieCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                // The write's output reaches the caller only through this line; the method itself
                // returns before the operation finishes.
                tcs.TrySetResult(e.Response);
                client.ZapisOckovanieCompleted -= handler;
            };

            this.EHealthClient.ZapisOckovanieCompleted += handler;
            this.EHealthClient.ZapisOckovanieAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region DajPacientskySumarAsync

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.DajPacientskySumarAsync.
        /// </summary>
        public Task<DajPacientskySumarVystup> DajPacientskySumarAsync(DajPacientskySumarVstup vstup)
        {
            // Wraps DajPacientskySumar; from here on the handlers spell out their parameter types
            // and name the first one sender.
            var tcs = new TaskCompletionSource<DajPacientskySumarVystup>();
            var token = new object();

            EHealthClient.DajPacientskySumarCompletedHandler handler = null;
            // Explicit parameter types must match the handler delegate exactly: the client type
            // and RequestCompletedEventArgs of this output type. Changing the output type means
            // changing both this line and the source above.
            handler = (EHealthClient sender, RequestCompletedEventArgs<DajPacientskySumarVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                // Detaches through sender, the client that raised the event.
                sender.DajPacientskySumarCompleted -= handler;
            };

            this.EHealthClient.DajPacientskySumarCompleted += handler;
            this.EHealthClient.DajPacientskySumarAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region DajPacientskySumarEds

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.DajPacientskySumarEdsAsync.
        /// </summary>
        public Task<DajPacientskySumarEdsVystup> DajPacientskySumarEdsAsync(DajPacientskySumarEdsVstup vstup)
        {
            // Wraps DajPacientskySumarEds with the same token matching and self-detaching handler
            // as DajPacientskySumarAsync.
            var tcs = new TaskCompletionSource<DajPacientskySumarEdsVystup>();
            var token = new object();

            EHealthClient.DajPacientskySumarEdsCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<DajPacientskySumarEdsVystup> e) => 
            {
                // The check runs before anything else, so a foreign completion has no effect on
                // this call's task.
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.DajPacientskySumarEdsCompleted -= handler;
            };

            this.EHealthClient.DajPacientskySumarEdsCompleted += handler;
            this.EHealthClient.DajPacientskySumarEdsAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region DajPacientskySumarKontaktneUdaje

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.DajPacientskySumarKontaktneUdajeAsync.
        /// </summary>
        public Task<DajPacientskySumarKontaktneUdajeVystup> DajPacientskySumarKontaktneUdajeAsync(DajPacientskySumarKontaktneUdajeVstup vstup)
        {
            // Wraps DajPacientskySumarKontaktneUdaje; its own event and output type keep its
            // completions apart from the other summary reads.
            var tcs = new TaskCompletionSource<DajPacientskySumarKontaktneUdajeVystup>();
            var token = new object();

            EHealthClient.DajPacientskySumarKontaktneUdajeCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<DajPacientskySumarKontaktneUdajeVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.DajPacientskySumarKontaktneUdajeCompleted -= handler;
            };

            this.EHealthClient.DajPacientskySumarKontaktneUdajeCompleted += handler;
            // Uses this call's token even though the event is specific to this operation, because
            // several of these requests can be pending together.
            this.EHealthClient.DajPacientskySumarKontaktneUdajeAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZapisPacientskehoSumaruOsobnaAnamneza

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaAsync.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVystup> ZapisPacientskehoSumaruOsobnaAnamnezaAsync(ZapisPacientskehoSumaruOsobnaAnamnezaVstup vstup)
        {
            // Wraps ZapisPacientskehoSumaruOsobnaAnamneza; several write methods below return the
            // shared ZapisPacientskehoSumaruVystup, but each attaches to its own Completed event.
            var tcs = new TaskCompletionSource<ZapisPacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e) => 
            {
                // Results of other write operations with the same output type arrive on other
                // events, so this check only has to separate calls of this one operation.
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted -= handler;
            };

            this.EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaCompleted += handler;
            this.EHealthClient.ZapisPacientskehoSumaruOsobnaAnamnezaAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZapisPacientskehoSumaruPorodnickaAnamneza

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaAsync.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVystup> ZapisPacientskehoSumaruPorodnickaAnamnezaAsync(ZapisPacientskehoSumaruPorodnickaAnamnezaVstup vstup)
        {
            // Wraps ZapisPacientskehoSumaruPorodnickaAnamneza; it differs from the method above
            // only in its input type, handler type and event.
            var tcs = new TaskCompletionSource<ZapisPacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted -= handler;
            };

            this.EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaCompleted += handler;
            this.EHealthClient.ZapisPacientskehoSumaruPorodnickaAnamnezaAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZapisPacientskehoSumaruSocialnaAnamneza

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaAsync.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVystup> ZapisPacientskehoSumaruSocialnaAnamnezaAsync(ZapisPacientskehoSumaruSocialnaAnamnezaVstup vstup)
        {
            // Wraps ZapisPacientskehoSumaruSocialnaAnamneza with the same attach, start and return
            // order as the other writes.
            var tcs = new TaskCompletionSource<ZapisPacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e) => 
            {
                if (e.UserState != token) return;
                // The shared output type means callers of the different write methods receive the
                // same result shape.
                tcs.TrySetResult(e.Response);
                sender.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted -= handler;
            };

            this.EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaCompleted += handler;
            this.EHealthClient.ZapisPacientskehoSumaruSocialnaAnamnezaAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZapisPacientskehoSumaruVarovania

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisPacientskehoSumaruVarovaniaAsync.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVystup> ZapisPacientskehoSumaruVarovaniaAsync(ZapisPacientskehoSumaruVarovaniaVstup vstup)
        {
            // Wraps ZapisPacientskehoSumaruVarovania; the task resolves with the write's output
            // once its completion is raised.
            var tcs = new TaskCompletionSource<ZapisPacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZapisPacientskehoSumaruVarovaniaCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.ZapisPacientskehoSumaruVarovaniaCompleted -= handler;
            };

            this.EHealthClient.ZapisPacientskehoSumaruVarovaniaCompleted += handler;
            this.EHealthClient.ZapisPacientskehoSumaruVarovaniaAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZapisPacientskehoSumaruVysetrenia

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisPacientskehoSumaruVysetreniaAsync.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVystup> ZapisPacientskehoSumaruVysetreniaAsync(ZapisPacientskehoSumaruVysetreniaVstup vstup)
        {
            // Wraps ZapisPacientskehoSumaruVysetrenia in the same way as the other patient summary
            // writes.
            var tcs = new TaskCompletionSource<ZapisPacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZapisPacientskehoSumaruVysetreniaCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.ZapisPacientskehoSumaruVysetreniaCompleted -= handler;
            };

            this.EHealthClient.ZapisPacientskehoSumaruVysetreniaCompleted += handler;
            this.EHealthClient.ZapisPacientskehoSumaruVysetreniaAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZapisPacientskehoSumaruKontaktneUdaje

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeAsync.
        /// </summary>
        public Task<ZapisPacientskehoSumaruKontaktneUdajeVystup> ZapisPacientskehoSumaruKontaktneUdajeAsync(ZapisPacientskehoSumaruKontaktneUdajeVstup vstup)
        {
            // Wraps ZapisPacientskehoSumaruKontaktneUdaje; unlike the other summary writes, its
            // task carries its own output type, ZapisPacientskehoSumaruKontaktneUdajeVystup.
            var tcs = new TaskCompletionSource<ZapisPacientskehoSumaruKontaktneUdajeVystup>();
            var token = new object();

            EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompletedHandler handler = null;
            // Parameter types here follow this operation's own output type, not the shared
            // ZapisPacientskehoSumaruVystup.
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruKontaktneUdajeVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.ZapisPacientskehoSumaruKontaktneUdajeCompleted -= handler;
            };

            this.EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeCompleted += handler;
            this.EHealthClient.ZapisPacientskehoSumaruKontaktneUdajeAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZapisPacientskehoSumaruZdravotneProblemy

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZapisPacientskehoSumaruZdravotneProblemyAsync.
        /// </summary>
        public Task<ZapisPacientskehoSumaruVystup> ZapisPacientskehoSumaruZdravotneProblemyAsync(ZapisPacientskehoSumaruZdravotneProblemyVstup vstup)
        {
            // Wraps ZapisPacientskehoSumaruZdravotneProblemy, which returns the shared write
            // output type.
            var tcs = new TaskCompletionSource<ZapisPacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZapisPacientskehoSumaruZdravotneProblemyCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZapisPacientskehoSumaruVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.ZapisPacientskehoSumaruZdravotneProblemyCompleted -= handler;
            };

            this.EHealthClient.ZapisPacientskehoSumaruZdravotneProblemyCompleted += handler;
            this.EHealthClient.ZapisPacientskehoSumaruZdravotneProblemyAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZrusKontaktneUdajePacientskehoSumaru

        /// <summary>
        /// Vlastná implementácia WebService metódy.
        /// Prekryje automaticky generovanú EHealthClient.ZrusKontaktneUdajePacientskehoSumaruAsync.
        /// </summary>
        public Task<ZrusKontaktneUdajePacientskehoSumaruVystup> ZrusKontaktneUdajePacientskehoSumaruAsync(ZrusKontaktneUdajePacientskehoSumaruVstup vstup)
        {
            // Wraps ZrusKontaktneUdajePacientskehoSumaru; the task completes with its output when
            // the client reports this request.
            var tcs = new TaskCompletionSource<ZrusKontaktneUdajePacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZrusKontaktneUdajePacientskehoSumaruCompletedHandler handler = null;
            handler = (EHealthClient sender, RequestCompletedEventArgs<ZrusKontaktneUdajePacientskehoSumaruVystup> e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                sender.ZrusKontaktneUdajePacientskehoSumaruCompleted -= handler;
            };

            this.EHealthClient.ZrusKontaktneUdajePacientskehoSumaruCompleted += handler;
            this.EHealthClient.ZrusKontaktneUdajePacientskehoSumaruAsync(vstup, token);

            return tcs.Task;
        }

        #endregion


        #region ZrusZapisZPacientskehoSumaruAsync

        /// <summary>
        /// Wraps ZrusZapisZPacientskehoSumaru; the handler parameters are again inferred from the
        /// delegate type.
        /// </summary>
        public Task<ZrusZapisZPacientskehoSumaruVystup> ZrusZapisZPacientskehoSumaruAsync(ZrusZapisZPacientskehoSumaruVstup vstup)
        {
            var tcs = new TaskCompletionSource<ZrusZapisZPacientskehoSumaruVystup>();
            var token = new object();

            EHealthClient.ZrusZapisZPacientskehoSumaruCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.ZrusZapisZPacientskehoSumaruCompleted -= handler;
            };

            this.EHealthClient.ZrusZapisZPacientskehoSumaruCompleted += handler;
            this.EHealthClient.ZrusZapisZPacientskehoSumaruAsync(vstup, token);

            return tcs.Task;
        }        

        #endregion


        #region StornujZiadostNaVysetrenieCovid19

        /// <summary>
        /// Wraps StornujZiadostNaVysetrenieCovid19 with the per-call token and self-detaching
        /// handler.
        /// </summary>
        public Task<StornujZiadostNaVysetrenieCovid19Vystup> StornujZiadostNaVysetrenieCovid19Async(StornujZiadostNaVysetrenieCovid19Vstup vstup)
        {
            var tcs = new TaskCompletionSource<StornujZiadostNaVysetrenieCovid19Vystup>();
            var token = new object();

            EHealthClient.StornujZiadostNaVysetrenieCovid19CompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.StornujZiadostNaVysetrenieCovid19Completed -= handler;
            };

            this.EHealthClient.StornujZiadostNaVysetrenieCovid19Completed += handler;
            this.EHealthClient.StornujZiadostNaVysetrenieCovid19Async(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #region ZapisZiadostNaVysetrenieCovid19Async

        /// <summary>
        /// Wraps ZapisZiadostNaVysetrenieCovid19; the result reaches the caller only through the
        /// task returned at the end.
        /// </summary>
        public Task<ZapisZiadostNaVysetrenieCovid19Vystup> ZapisZiadostNaVysetrenieCovid19Async(ZapisZiadostNaVysetrenieCovid19Vstup vstup)
        {
            var tcs = new TaskCompletionSource<ZapisZiadostNaVysetrenieCovid19Vystup>();
            var token = new object();

            EHealthClient.ZapisZiadostNaVysetrenieCovid19CompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.ZapisZiadostNaVysetrenieCovid19Completed -= handler;
            };

            // Two submissions running at the same time are told apart by their tokens.
            this.EHealthClient.ZapisZiadostNaVysetrenieCovid19Completed += handler;
            this.EHealthClient.ZapisZiadostNaVysetrenieCovid19Async(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #region DajVysledokVysetreniaCovid19Async

        /// <summary>
        /// Wraps DajVysledokVysetreniaCovid19 so callers can await its output instead of handling
        /// the event.
        /// </summary>
        public Task<DajVysledokVysetreniaCovid19Vystup> DajVysledokVysetreniaCovid19Async(DajVysledokVysetreniaCovid19Vstup vstup)
        {
            var tcs = new TaskCompletionSource<DajVysledokVysetreniaCovid19Vystup>();
            var token = new object();

            EHealthClient.DajVysledokVysetreniaCovid19CompletedHandler handler = null;
            handler = (client, e) => 
            {
                // As in every method here, the completion is accepted only when e.UserState is the
                // very object made for this call.
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.DajVysledokVysetreniaCovid19Completed -= handler;
            };

            this.EHealthClient.DajVysledokVysetreniaCovid19Completed += handler;
            this.EHealthClient.DajVysledokVysetreniaCovid19Async(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #region AktualizujZiadostNaVysetrenieCovid19Async

        /// <summary>
        /// Wraps AktualizujZiadostNaVysetrenieCovid19 in the same task pattern.
        /// </summary>
        public Task<AktualizujZiadostNaVysetrenieCovid19Vystup> AktualizujZiadostNaVysetrenieCovid19Async(AktualizujZiadostNaVysetrenieCovid19Vstup vstup)
        {
            var tcs = new TaskCompletionSource<AktualizujZiadostNaVysetrenieCovid19Vystup>();
            var token = new object();

            EHealthClient.AktualizujZiadostNaVysetrenieCovid19CompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.AktualizujZiadostNaVysetrenieCovid19Completed -= handler;
            };

            this.EHealthClient.AktualizujZiadostNaVysetrenieCovid19Completed += handler;
            this.EHealthClient.AktualizujZiadostNaVysetrenieCovid19Async(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #region DajCovidCertifikatAsync

        /// <summary>
        /// Wraps DajCovidCertifikat; a pending call keeps its handler on the event until the
        /// matching completion arrives.
        /// </summary>
        public Task<DajCovidCertifikatVystup> DajCovidCertifikatAsync(DajCovidCertifikatVstup vstup)
        {
            var tcs = new TaskCompletionSource<DajCovidCertifikatVystup>();
            var token = new object();

            EHealthClient.DajCovidCertifikatCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.DajCovidCertifikatCompleted -= handler;
            };

            this.EHealthClient.DajCovidCertifikatCompleted += handler;
            this.EHealthClient.DajCovidCertifikatAsync(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #region StornujOckovaciZaznamAsync

        /// <summary>
        /// Wraps StornujOckovaciZaznam with the token matching used throughout.
        /// </summary>
        public Task<StornujOckovaciZaznamVystup> StornujOckovaciZaznamAsync(StornujOckovaciZaznamVstup vstup)
        {
            var tcs = new TaskCompletionSource<StornujOckovaciZaznamVystup>();
            var token = new object();

            EHealthClient.StornujOckovaciZaznamCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                // Once detached, later completions of this operation no longer invoke this call's
                // handler.
                client.StornujOckovaciZaznamCompleted -= handler;
            };

            this.EHealthClient.StornujOckovaciZaznamCompleted += handler;
            this.EHealthClient.StornujOckovaciZaznamAsync(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #region StornujReakciuNaOckovanieAsync

        /// <summary>
        /// Wraps StornujReakciuNaOckovanie; its own event keeps its completions away from the other
        /// cancel operations.
        /// </summary>
        public Task<StornujReakciuNaOckovanieVystup> StornujReakciuNaOckovanieAsync(StornujReakciuNaOckovanieVstup vstup)
        {
            var tcs = new TaskCompletionSource<StornujReakciuNaOckovanieVystup>();
            var token = new object();

            EHealthClient.StornujReakciuNaOckovanieCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                client.StornujReakciuNaOckovanieCompleted -= handler;
            };

            this.EHealthClient.StornujReakciuNaOckovanieCompleted += handler;
            this.EHealthClient.StornujReakciuNaOckovanieAsync(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #region ZapisReakcieNaOckovanieAsync

        /// <summary>
        /// Wraps ZapisReakcieNaOckovanie, the last operation here, with the same attach, start and
        /// return order.
        /// </summary>
        public Task<ZapisReakcieNaOckovanieVystup> ZapisReakcieNaOckovanieAsync(ZapisReakcieNaOckovanieVstup vstup)
        {
            var tcs = new TaskCompletionSource<ZapisReakcieNaOckovanieVystup>();
            var token = new object();

            EHealthClient.ZapisReakcieNaOckovanieCompletedHandler handler = null;
            handler = (client, e) => 
            {
                if (e.UserState != token) return;
                tcs.TrySetResult(e.Response);
                // After this line the event no longer references the closure for this call.
                client.ZapisReakcieNaOckovanieCompleted -= handler;
            };

            this.EHealthClient.ZapisReakcieNaOckovanieCompleted += handler;
            this.EHealthClient.ZapisReakcieNaOckovanieAsync(vstup, token);

            return tcs.Task;
        }        

        #endregion

        #endregion
    }
}
