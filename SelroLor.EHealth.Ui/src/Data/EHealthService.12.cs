/*
 * Turns the event-based asynchronous operations of EHealthClient into awaitable tasks. These
 * operations write patient summary sections (examination results, warnings, health problems), a
 * vaccination reaction and a person's consent. Each method builds its arguments and passes
 * EapToTap lambdas that start the client operation and add or remove the matching Completed
 * handler, then awaits the outcome. All methods use the shared Client instance. Four of the five
 * trace BEGIN and END around the call and log any exception before rethrowing it, while the
 * consent method does neither.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Vaccination;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace SelroLor.EHealth.Ui.Data
{
  public partial class EHealthService
  {
    /// <summary>
    /// Writes the examination results in items into the patient summary for patientJruz and returns
    /// the ids of the written summary entries.
    /// </summary>
    async System.Threading.Tasks.Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarVysledkyVysetreni(IList<PacientskySumarVysledokVysetrenia> items, JruzEntity patientJruz)
    {
      try
      {
        Logger?.Trace("ZapisPacientskySumarVysledkyVysetreni BEGIN");

        // The request object groups the patient and the items, and the start lambda below reads
        // its arguments from it.
        var input = new ZapisPacientskehoSumaruVysetreniaVstup()
        {
          IdPrZs = patientJruz,
          VysledkyVysetreni = items
        };

        // EapToTap gets a selector that takes args.Result from the completion event, a starter
        // that begins the call with the state it is given, and a subscribe and an unsubscribe
        // lambda for the Completed event. The handler adapter wraps the generic action into the
        // event's own delegate type, and the last argument is null here.
        ZapisPacientskehoSumaruVystup result =
          await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruVysetreniaCompletedHandler>(
            Client,
            args => args.Result,
            (client, state) => client.ZapisPacientskehoSumaruVysetreniaAsync(input.IdPrZs, input.VysledkyVysetreni, state),
            (client, handler) => client.ZapisPacientskehoSumaruVysetreniaCompleted += handler,
            (client, handler) => client.ZapisPacientskehoSumaruVysetreniaCompleted -= handler,
            action => (sender, args) => action(sender, args),
            null);
        // When the service returns no output, an empty list is returned instead of null, so
        // callers can enumerate the result without a null check.
        return result?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
      }
      catch (Exception e)
      {
        // The bare throw rethrows the same exception with its original stack trace after logging.
        // The finally block traces END on both the success and the failure path.
        Logger?.Error(e,  "ZapisPacientskySumarVysledkyVysetreni THROW");
        throw;
      }
      finally
      {
        Logger?.Trace("ZapisPacientskySumarVysledkyVysetreni END");
      }
    }

    /// <summary>
    /// Same flow as the examination writer, but it sends warnings and uses the warnings operation
    /// and its Completed event.
    /// </summary>
    async System.Threading.Tasks.Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarVarovania(IList<PacientskySumarVarovania> items, JruzEntity patientJruz)
    {
      try
      {
        Logger?.Trace("ZapisPacientskySumarVarovania BEGIN");

        var input = new ZapisPacientskehoSumaruVarovaniaVstup()
        {
          IdPrZs = patientJruz,
          Varovania = items
        };

        // Only the client operation, the event and the handler type differ from the other summary
        // writers.
        ZapisPacientskehoSumaruVystup result =
          await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruVarovaniaCompletedHandler>(
            Client,
            args => args.Result,
            (client, state) => client.ZapisPacientskehoSumaruVarovaniaAsync(input.IdPrZs, input.Varovania, state),
            (client, handler) => client.ZapisPacientskehoSumaruVarovaniaCompleted += handler,
            (client, handler) => client.ZapisPacientskehoSumaruVarovaniaCompleted -= handler,
            action => (sender, args) => action(sender, args),
            null);
        return result?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
      }
      catch (Exception e)
      {
        Logger?.Error(e,  "ZapisPacientskySumarVarovania THROW");
        throw;
      }
      finally
      {
        Logger?.Trace("ZapisPacientskySumarVarovania END");
      }
    }

    /// <summary>
    /// Same flow again, this time sending health problem records for the patient.
    /// </summary>
    async System.Threading.Tasks.Task<IList<IdPacientskehoSumaru>> ZapisPacientskySumarZdravotneProblemy(IList<PacientskySumarZaznamZdravotnehoProblemu> items, JruzEntity patientJruz)
    {
      try
      {
        Logger?.Trace("ZapisPacientskySumarZdravotneProblemy BEGIN");

        var input = new ZapisPacientskehoSumaruZdravotneProblemyVstup()
        {
          IdPrZs = patientJruz,
          ZaznamyZdravotnychProblemov = items
        };

        ZapisPacientskehoSumaruVystup result =
          await EapToTap<ZapisPacientskehoSumaruVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisPacientskehoSumaruZdravotneProblemyCompletedHandler>(
            Client,
            args => args.Result,
            (client, state) => client.ZapisPacientskehoSumaruZdravotneProblemyAsync(input.IdPrZs, input.ZaznamyZdravotnychProblemov, state),
            (client, handler) => client.ZapisPacientskehoSumaruZdravotneProblemyCompleted += handler,
            (client, handler) => client.ZapisPacientskehoSumaruZdravotneProblemyCompleted -= handler,
            action => (sender, args) => action(sender, args),
            null);
        return result?.IdZapisanychPacientskychSumarov ?? new List<IdPacientskehoSumaru>();
      }
      catch (Exception e)
      {
        Logger?.Error(e,  "ZapisPacientskySumarZdravotneProblemy THROW");
        throw;
      }
      finally
      {
        Logger?.Trace("ZapisPacientskySumarZdravotneProblemy END");
      }
    }

    /// <summary>
    /// Unlike the summary writers, this uses EhQueueableCallAsync, passes no result selector and
    /// returns the whole RequestCompletedEventArgs. It also hands info as the last argument instead
    /// of null.
    /// </summary>
    async Task<RequestCompletedEventArgs<ZapisReakcieNaOckovanieVystup>> ZapisReakcieNaOckovanieAsync(ZapisReakcieNaOckovanieVstup input, SendVaccinationReactionInfoData info)
    {
      try
      {
        Logger?.Trace("ZapisReakcieNaOckovanieAsync BEGIN");

        RequestCompletedEventArgs<ZapisReakcieNaOckovanieVystup> response =
          await EapToTap<ZapisReakcieNaOckovanieVystup>.EhQueueableCallAsync<EHealthClient, EHealthClient.ZapisReakcieNaOckovanieCompletedHandler>(
            Client,
            (client, state) => client.ZapisReakcieNaOckovanieAsync(input, state),
            (client, handler) => client.ZapisReakcieNaOckovanieCompleted += handler,
            (client, handler) => client.ZapisReakcieNaOckovanieCompleted -= handler,
            action => (sender, args) => action(sender, args),
            info);
        return response;
      }
      catch (Exception e)
      {
        Logger?.Error(e,  "ZapisReakcieNaOckovanieAsync THROW");
        throw;
      }
      finally
      {
        Logger?.Trace("ZapisReakcieNaOckovanieAsync END");
      }
    }

    /// <summary>
    /// Sends RodneCislo and SuhlasText from searchCriteria. It has no logging or catch, so
    /// exceptions reach the caller directly.
    /// </summary>
    async Task<bool> ZapisSuhlasOsobyPrePzsAsync(ZapisSuhlasOsobyPrePzsVstup searchCriteria)
    {
      ZapisSuhlasOsobyPrePzsVystup response =
        await EapToTap<ZapisSuhlasOsobyPrePzsVystup>.EhCallAsync<EHealthClient, EHealthClient.ZapisSuhlasOsobyPrePzsCompletedHandler>(
          Client,
          args => args.Result,
          (client, state) => client.ZapisSuhlasOsobyPrePzsAsync(searchCriteria.RodneCislo, searchCriteria.SuhlasText, state),
          (client, handler) => client.ZapisSuhlasOsobyPrePzsCompleted += handler,
          (client, handler) => client.ZapisSuhlasOsobyPrePzsCompleted -= handler,
          action => (sender, args) => action(sender, args),
          null);
      // True is returned whenever the awaited call finishes without throwing, and the content of
      // the response does not affect it.
      return true;
    }
  }
}
