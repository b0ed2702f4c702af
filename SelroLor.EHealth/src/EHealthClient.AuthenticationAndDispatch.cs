/*
 * Sets up the health professional identity and SAML token for the client, derives the
 * authentication state from them and the active smart card, and routes outgoing requests. The
 * InitializeHealthProfessionalInformationsAsync overloads resolve the department, specializations
 * and professional, store them, raise a change event and recompute AuthenticationState; that
 * recompute also switches online or offline mode and adds or removes the client at the task
 * scheduler. DispatchRequest runs each request on a background task by one of three paths: a
 * mocked response, a scheduled and saved queue entry, or a direct send. SendRequestAsync gives a
 * queueable request three attempts before marking it queued. Covid requests bypass that pipeline:
 * they are posted as JSON over HTTP with a bearer token and reported through their own completion
 * events.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using BspConsulting.Security.SmartCards;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using SelroLor.EHealth.Service;
using SelroLor.Utils;

namespace SelroLor.EHealth {
   public partial class EHealthClient : IClient, IDisposable {
      /// <summary>
      /// Resolves a professional code to a JruzEntity by trying three sources in turn: the coding
      /// scheme provider, then the DataProvider cache, then a DajJruzIdentifikatorRequest signed
      /// with the active doctor card's certificates. A later source is tried only while no value
      /// has been found. Cache lookup failures are logged and swallowed so the service call can
      /// still run. Every failure path clears IsAuthenticating before throwing, because the caller
      /// set it to true and never reaches its own reset.
      /// </summary>
      private async Task<JruzEntity> InitializeHealthProfessionalAsync(JruzEntity department,
                                                                       JruzCodingSchemeEntry specialization,
                                                                       string healthProfessionalCode) {
         // The nullable result drives the fallbacks below: each later step checks HasValue before
         // doing anything.
         JruzEntity? healthProfessional = await CodingSchemeDataProvider.GetZPrJruzEntityAsync(healthProfessionalCode)
                                                                        .ConfigureAwait(false);
         try {
            if (!healthProfessional.HasValue && DataProvider != null) {
               healthProfessional = await DataProvider.GetJruzEntityFromCacheAsync(
                                                          "1.3.158.00165387.100.40.90",
                                                          healthProfessionalCode).ConfigureAwait(false);
               if (healthProfessional.HasValue) {
                  // InitializeZPrAsync runs only when the value came from the cache or the
                  // service, not when the first lookup already found it.
                  await InitializeZPrAsync(healthProfessionalCode, healthProfessional.Value.Value, null)
                     .ConfigureAwait(false);
               }
            }
         }
         catch (Exception ex) {
            Logger?.Error(ex);
         }

         try {
            // The service lookup needs an active doctor card; without one, a still-missing value
            // falls through to the EHC-10406 error below.
            if (!healthProfessional.HasValue && EHealthSmartCardManager?.ActiveDoctorCard != null) {
               JruzCodingSchemeEntry typZadanehoIdentifikatora = TypZadanehoIdentifikatoraConstants.KodZdravotnickehoPracovnika;
               DajJruzIdentifikatorVstup dajJruzIdentifikator =
                  new DajJruzIdentifikatorVstup {
                     ZadanyIdentifikator = healthProfessionalCode,
                     TypZadanehoIdentifikatora = typZadanehoIdentifikatora,
                     TypHladanehoIdentifikatora = JruzType.ZdravotnickyPracovnik
                  };
               DajJruzIdentifikatorRequest request = new DajJruzIdentifikatorRequest(department, specialization, dajJruzIdentifikator);
               X509Certificate2Collection certificates = new X509Certificate2Collection();
               X509SmartCardCertificate2[] zprCertificates = EHealthSmartCardManager.ActiveDoctorCard.GetAvailableCertificates();

               certificates.AddRange(zprCertificates);

               // A fresh token is forced before the call. It is built from the
               // HealthProfessionalInformations stored now, which the calling overload replaces
               // only after this method returns. If no card information is active,
               // InitializeSamlToken throws an EhException, which the first catch rethrows
               // unchanged.
               InitializeSamlToken(true);

               await ServiceCaller.CallServiceAsync(request, SamlToken, certificates).ConfigureAwait(false);
               // A response without ResponseParams leaves the value null, so the check below
               // raises EHC-10406.
               healthProfessional = request.ResponseParams?.Identifikator;

               if (healthProfessional.HasValue) {
                  await InitializeZPrAsync(healthProfessionalCode, healthProfessional.Value.Value, null).ConfigureAwait(false);
               }
            }
            if (!healthProfessional.HasValue) {
               EhError error = EhErrorManager.GetErrorFromCode("EHC-10406", healthProfessionalCode);

               Logger?.Error(error.Message);
               throw new EhException(error, false);
            }
            return healthProfessional.Value;
         }
         catch (EhException) {
            IsAuthenticating = false;
            throw;
         }
         catch (Exception ex) {
            EhError error = EhErrorManager.GetErrorFromCode("EHC-10406", healthProfessionalCode);

            Logger?.Error(ex, error.Message);
            IsAuthenticating = false;
            throw new EhException(error, ex, false);
         }
      }


      /// <summary>
      /// Trims both codes and derives their specialization codes. It then resolves the department,
      /// professional specialization, professional and department specialization in that order,
      /// because the professional lookup takes the first two as request inputs. Finally it swaps
      /// the stored informations, raises the change event with old and new values and recomputes
      /// the authentication state. An exception from any step propagates and leaves the previous
      /// informations in place.
      /// </summary>
      public async Task InitializeHealthProfessionalInformationsAsync(string healthProfessionalCode,
                                                                      string departmentCode,
                                                                      int? overridenSpecializationVersion = null) {
         // The null-conditional trim lets a null code pass through here; the helpers and lookups
         // decide what null means.
         healthProfessionalCode = healthProfessionalCode?.Trim();
         departmentCode = departmentCode?.Trim();
         string departmentSpecializationCode = GetSpecializationFromDepartmentCode(departmentCode);
         string healthProfessionalSpecializationCode = GetSpecializationFromHealthProCode(healthProfessionalCode);

         IsAuthenticating = true;

         JruzEntity department = await InitializeDepartmentAsync(departmentCode).ConfigureAwait(false);
         JruzCodingSchemeEntry healthProfessionalSpecialization = await InitializeHealthProfessionalSpecializationAsync(healthProfessionalSpecializationCode, overridenSpecializationVersion)
                                       .ConfigureAwait(false);
         // Must follow the department and specialization lookups, whose results become the
         // DajJruzIdentifikatorRequest inputs inside.
         JruzEntity healthProfessional =
            await InitializeHealthProfessionalAsync(department, healthProfessionalSpecialization, healthProfessionalCode)
                                       .ConfigureAwait(false);
         JruzCodingSchemeEntry departmentSpecialization = await InitializeDepartmentSpecializationAsync(departmentSpecializationCode, overridenSpecializationVersion)
                                    .ConfigureAwait(false);

         // Captured before the assignment so the change event can report both the previous and the
         // new value.
         HealthProfessionalInformations oldHealthProfessionalInformations = HealthProfessionalInformations;

         HealthProfessionalInformations =
            new HealthProfessionalInformations(healthProfessional, department,
                                               healthProfessionalSpecialization, departmentSpecialization);

         InvokeHealthProfessionalInformationsChanged(
                                                     new ValueChangedEventArgs<HealthProfessionalInformations>(
                                                        oldHealthProfessionalInformations,
                                                        HealthProfessionalInformations));
         // Runs after the assignment because the state compares the card's professional with the
         // newly stored one.
         UpdateAuthenticationState();
         IsAuthenticating = false;
      }

      /// <summary>
      /// Used when the professional entity is already known: it rejects a default JruzEntity with
      /// EHC-10604 before IsAuthenticating is set. It then skips the professional lookup and only
      /// resolves the department and its specialization.
      /// </summary>
      public async Task InitializeHealthProfessionalInformationsAsync(JruzEntity healthProfessional,
                                                                      string departmentCode,
                                                                      int? overridenSpecializationVersion = null) {
         if (healthProfessional == default(JruzEntity)) {
            EhError error = EhErrorManager.GetErrorFromCode("EHC-10604", null);

            Logger?.Error(error.Message);
            throw new EhException(error, false);
         }

         departmentCode = departmentCode?.Trim();
         string departmentSpecializationCode = GetSpecializationFromDepartmentCode(departmentCode);

         IsAuthenticating = true;

         JruzEntity department = await InitializeDepartmentAsync(departmentCode).ConfigureAwait(false);
         JruzCodingSchemeEntry departmentSpecialization = await InitializeDepartmentSpecializationAsync(departmentSpecializationCode, overridenSpecializationVersion)
                                    .ConfigureAwait(false);

         HealthProfessionalInformations oldHealthProfessionalInformations = HealthProfessionalInformations;

         // No professional specialization is resolved on this path, so a default
         // JruzCodingSchemeEntry is stored in its place.
         HealthProfessionalInformations =
            new HealthProfessionalInformations(healthProfessional, department,
                                               default(JruzCodingSchemeEntry), departmentSpecialization);

         InvokeHealthProfessionalInformationsChanged(
                                                     new ValueChangedEventArgs<HealthProfessionalInformations>(
                                                        oldHealthProfessionalInformations,
                                                        HealthProfessionalInformations));
         UpdateAuthenticationState();
         IsAuthenticating = false;
      }


      /// <summary>
      /// Replaces the informations with null, reports the old value through the change event and
      /// recomputes the state from the card alone.
      /// </summary>
      public void ClearHealthProfessionalInformations() {
         HealthProfessionalInformations oldValue = HealthProfessionalInformations;

         HealthProfessionalInformations = null;
         InvokeHealthProfessionalInformationsChanged(
                                                     new ValueChangedEventArgs<HealthProfessionalInformations>(oldValue,
                                                        HealthProfessionalInformations));
         UpdateAuthenticationState();
      }

      /// <summary>
      /// Needs active card informations and otherwise throws EHC-10601. It obtains a new token from
      /// EpzpManager when none exists, when the current one is not valid for the stored
      /// informations, or when a refresh is forced; otherwise it keeps the existing token. The
      /// authentication state is recomputed afterwards in every non-throwing case.
      /// </summary>
      public void InitializeSamlToken(bool forceRefresh = false) {
         IsGettingSamlToken = true;

         if (EHealthSmartCardManager?.ActiveHealthProfessionalCardInformations == null) {
            EhError e = EhErrorManager.GetErrorFromCode("EHC-10601", null);

            Logger?.Error(e.Message);
            throw new EhException(e, false);
         }

         // All three branches build the same token and differ only in their condition, so a valid
         // token is replaced only when forceRefresh is true.
         if (SamlToken == null) {
            SamlToken = new SamlToken(EpzpManager.GetSamlToken(), HealthProfessionalInformations);
         }
         else if (!IsSamlTokenValid(HealthProfessionalInformations))
         {
            SamlToken = new SamlToken(EpzpManager.GetSamlToken(), HealthProfessionalInformations);
         }
         else if (forceRefresh)
         {
            SamlToken = new SamlToken(EpzpManager.GetSamlToken(), HealthProfessionalInformations);
         }
         UpdateAuthenticationState();
         IsGettingSamlToken = false;
      }

      /// <summary>
      /// Dropping the token alone moves an otherwise matching login to MissingOrInvalidSamlToken on
      /// the recompute.
      /// </summary>
      public void ClearSamlToken() {
         SamlToken = null;
         UpdateAuthenticationState();
      }


      /// <summary>
      /// With informations stored, the checks run in order: no card gives MissingOrInvalidCard, a
      /// card for another professional gives LoginAndCardDoNotMatch, an invalid token gives
      /// MissingOrInvalidSamlToken, and otherwise the state is Authenticated. Without informations,
      /// a card carrying a professional gives LoggedOut, and anything else gives
      /// MissingOrInvalidCard. Offline mode and scheduler registration then follow the new state.
      /// </summary>
      private void UpdateAuthenticationState() {
         AuthenticationState oldValue = AuthenticationState;

         if (HasHealthProfessionalInformations) {
            if (EHealthSmartCardManager?.ActiveHealthProfessionalCardInformations == null) {
               AuthenticationState = AuthenticationState.MissingOrInvalidCard;
            }
            else if (EHealthSmartCardManager?.ActiveHealthProfessionalCardInformations?.HealthProfessional != HealthProfessionalInformations.HealthProfessional) {
               AuthenticationState = AuthenticationState.LoginAndCardDoNotMatch;
            }
            else if (!IsSamlTokenValid(HealthProfessionalInformations)) {
               AuthenticationState = AuthenticationState.MissingOrInvalidSamlToken;
            }
            else {
               AuthenticationState = AuthenticationState.Authenticated;
            }
         }
         else {
            AuthenticationState = EHealthSmartCardManager?.ActiveHealthProfessionalCardInformations?.HealthProfessional == null
                                     ? AuthenticationState.MissingOrInvalidCard
                                     : AuthenticationState.LoggedOut;
         }

         // Raised on every call, so handlers can receive equal old and new values.
         InvokeAuthenticationStateChanged(new ValueChangedEventArgs<AuthenticationState>(oldValue, AuthenticationState));
         UpdateAuthenticationOfflineState();
         UpdateTaskSchedulerState();
      }

      /// <summary>
      /// Does nothing without a scheduler. It registers the client while logged in, removes it by
      /// ClientId otherwise, and always requests a synchronization afterwards.
      /// </summary>
      private void UpdateTaskSchedulerState() {
         if (TaskScheduler == null) {
            return;
         }

         if (IsLoggedIn) {
            TaskScheduler.AddClient(this);
         }
         else {
            TaskScheduler.RemoveClient(ClientId);
         }
         TaskScheduler.ScheduleSynchronization();
      }

      /// <summary>
      /// Maps the state onto connectivity: Authenticated switches to online mode and every other
      /// state to offline mode.
      /// </summary>
      private void UpdateAuthenticationOfflineState() {
         if (IsAuthenticated) {
            SetSystemToOnlineMode(true);
         }
         else {
            SetSystemToOfflineMode(true);
         }
      }

      /// <summary>
      /// Fire-and-forget: each path runs on Task.Run and the method returns at once. Mocking
      /// applies only when enabled in the configuration and a response exists for the request type.
      /// Each catch sets EHC-99994 only when the request has no error yet, so an error set deeper
      /// keeps precedence, and then raises the finished event so the caller still gets a
      /// completion.
      /// </summary>
      private void DispatchRequest(EhRequestCore request) {
         if (GlobalConfiguration.ShouldMockResponses && MockResponses.ContainsKey(request.RequestType)) {
            Task.Run(async () => {
               try {
                  await MockRequest(request)
                    .ConfigureAwait(false);
               }
               catch (Exception exception) {
                  Logger?.Error(exception);
                  // For example, if SendRequestAsync already stored EHC-39999 before an event
                  // handler threw, that error stays and only the finished event is raised again.
                  if (!request.HasError) {
                     EhError error = EhErrorManager.GetErrorFromCode("EHC-99994", null);

                     error.Description = exception.ToString();
                     request.Error = new EhException(error, exception, false);
                  }

                  await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
               }
            });
         }
         else if (request.IsQueueable) {
            Task.Run(async () => {
               try {
                  await QueueRequestAsync(request).ConfigureAwait(false);
               }
               catch (Exception ex) {
                  Logger?.Error(ex);
                  if (!request.HasError) {
                     EhError error = EhErrorManager.GetErrorFromCode("EHC-99994", null);

                     error.Description = ex.ToString();
                     request.Error = new EhException(error, ex, false);
                  }

                  await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
               }
            });
         }
         else {
            Task.Run(async () => {
               try {
                  await FireRequestAsync(request).ConfigureAwait(false);
               }
               catch (Exception ex) {
                  Logger?.Error(ex);
                  if (!request.HasError) {
                     EhError error = EhErrorManager.GetErrorFromCode("EHC-99994", null);

                     error.Description = ex.ToString();
                     request.Error = new EhException(error, ex, false);
                  }

                  await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
               }
            });
         }
      }

      /// <summary>
      /// Attaches the stored response message, finalizes the request and raises completion. If no
      /// mock exists for the type, nothing happens and no event is raised.
      /// </summary>
      private async Task MockRequest(EhRequestCore request) {
         if (MockResponses.TryGetValue(request.RequestType, out eHtalkMessage responseXml)) {
            request.ResponseEhTalkMessage = responseXml;
            request.Finallize();

            await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
         }
      }

      /// <summary>
      /// The request is first registered as a scheduled task, then saved, then added to
      /// _waitingRequestQueue. No completion event is raised on this success path.
      /// </summary>
      private async Task QueueRequestAsync(EhRequestCore request) {
         await ScheduleRequestAsync(request).ConfigureAwait(false);
         await SaveRequestAsync(request).ConfigureAwait(false);
         _waitingRequestQueue.Add(request);
      }

      private async Task FireRequestAsync(EhRequestCore request) {
         await SendRequestAsync(request).ConfigureAwait(false);
      }

      /// <summary>
      /// Unlocks the scheduled task and records the request error's message and description on it,
      /// leaving the task in the scheduler for a later run.
      /// </summary>
      private async Task UpdateRequestAsync(EhRequestCore request) {
         if (TaskScheduler != null) {
            await TaskScheduler.UnlockTaskAsync(request.GetRequestId()).ConfigureAwait(false);
            await TaskScheduler.UpdateTaskErrorAsync(request.GetRequestId(), request.Error?.EhError?.Message,
                          request.Error?.EhError?.Description).ConfigureAwait(false);
         }
      }

      /// <summary>
      /// The task carries the request as RunScheduledTaskAsync reads it back: the stored request
      /// row (parameters encrypted for the author) as JSON in UserData, keyed by the message id.
      /// </summary>
      private async Task ScheduleRequestAsync(EhRequestCore request) {
         // Without a scheduler, nothing is recorded and queued requests exist only in memory and
         // storage.
         if (TaskScheduler != null) {
            // The author comes from the stored informations, and all three parameter sets are
            // encrypted for that author.
            var author = HealthProfessionalInformations.HealthProfessional.Value;
            var requestDto = new Database.EhRequestDbPoco {
                                RequestId = request.GetRequestId(),
                                Author = author,
                                RequestType = request.RequestType,
                                RequestState = RequestState.Created,
                                CallerParams = request.GetEncryptedCallerParams(author),
                                RequestParams = request.GetEncryptedRequestParams(author),
                                OptionalParams = request.GetEncryptedOptionalParams(author)
                             };
            // TaskId equals the request id, so UpdateRequestAsync and UnscheduleRequestAsync reach
            // this task through GetRequestId.
            var scheduledTask = new ScheduledTask {
                                   TaskId = request.GetRequestId(),
                                   ClientId = ClientId,
                                   Author = author,
                                   DisplayName = request.ReadableName,
                                   ServiceName = Name,
                                   UserData = Newtonsoft.Json.JsonConvert.SerializeObject(requestDto)
                                };

            await TaskScheduler.ScheduleTaskAsync(scheduledTask).ConfigureAwait(false);
         }
      }

      /// <summary>
      /// Removes the scheduled task with the same id used by ScheduleRequestAsync; does nothing
      /// without a scheduler.
      /// </summary>
      private async Task UnscheduleRequestAsync(EhRequestCore request) {
         if (TaskScheduler != null) {
            await TaskScheduler.RemoveTaskAsync(request.GetRequestId()).ConfigureAwait(false);
         }
      }

      /// <summary>
      /// First checks for cached results, then fetches a patient presence confirmation if one is
      /// required. It then marks the request Sending and saves it. When scheduled tasks cannot run,
      /// it either leaves the request queued or fails it. Otherwise it calls the service, retrying
      /// only when a scheduler exists and both the request and the exception are queueable.
      /// </summary>
      private async Task SendRequestAsync(EhRequestCore request) {
         bool shouldTryAgain = false;

         // When cached values answer the request, the helper has already raised the event, so
         // nothing is sent.
         if (await CheckCachedValuesAndRaiseEventAsync(request).ConfigureAwait(false)) {
            return;
         }

         if (request.PatientPresenceConfirmationRequired) {
            request.PatientPresenceConfirmation =
               await GetPatientPresenceConfirmationAsync(HealthProfessionalInformations,
                                                         request.PatientPresenceConfirmationAskForPin,
                                                         request.PatientPresenceConfirmationChallenge)
                  .ConfigureAwait(false);
         }

         // Counts attempts starting at 1; the check below allows at most three.
         int tryOuts = 1;

         request.RequestState = RequestState.Sending;
         await SaveRequestAsync(request).ConfigureAwait(false);

         // Queueable requests with a scheduler stay queued with EHC-30206 and update their task
         // only when no earlier error exists. All others fail with EHC-30207 and are unscheduled;
         // both cases raise completion immediately.
         if (!CanRunScheduledTask) {
            EhError error;

            if (TaskScheduler != null && request.IsQueueable) {
               request.IsQueued = true;
               error = EhErrorManager.GetErrorFromCode("EHC-30206", null);

               if (!request.HasError) {
                  request.Error = new EhException(error, false);
                  await UpdateRequestAsync(request).ConfigureAwait(false);
               }
            }
            else {
               error = EhErrorManager.GetErrorFromCode("EHC-30207", null);
               request.Error = new EhException(error, false);
               await UnscheduleRequestAsync(request).ConfigureAwait(false);
            }

            Logger?.Info(error.Message);
            await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
            return;
         }

         do {
            try {
               X509Certificate2Collection certificates = new X509Certificate2Collection();
               X509SmartCardCertificate2[] zprCertificates = EHealthSmartCardManager.ActiveDoctorCard.GetAvailableCertificates();

               certificates.AddRange(zprCertificates);

               // Incremented just before the call and decremented on success and in both catches,
               // so the counter covers only attempts in flight.
               ++NumberOfSendingRequests;
               await ServiceCaller.CallServiceAsync(request, SamlToken, certificates).ConfigureAwait(false);
               request.IsQueued = false;
               --NumberOfSendingRequests;
               // A successful call restores online mode, stores the final request state and
               // removes its scheduled task before completion is raised.
               SetSystemToOnlineMode(false);
               await SaveRequestAsync(request).ConfigureAwait(false);
               await UnscheduleRequestAsync(request).ConfigureAwait(false);

               await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
               break;
            }
            catch (EhException ex) {
               --NumberOfSendingRequests;
               // Fails without retry if there is no scheduler, or the request or the exception is
               // not queueable. If the system is offline and the client has no remaining scheduled
               // tasks, it goes back online before completion is raised.
               if (!(TaskScheduler != null && request.IsQueueable && ex.IsQueueable)) {
                  Logger?.Error("Nastala EhException a request alebo exception nie je frontovateľná.");
                  Logger?.Error(ex);
                  request.Error = ex;
                  request.IsQueued = false;
                  await SaveRequestAsync(request).ConfigureAwait(false);
                  await UnscheduleRequestAsync(request).ConfigureAwait(false);

                  if (IsSystemOffline && TaskScheduler != null && await TaskScheduler.GetRemainingTasksForClientAsync(ClientId).ConfigureAwait(false) == 0) {
                     SetSystemToOnlineMode(false);
                  }

                  await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
                  return;
               }

               // Trace: the first failure moves tryOuts from 1 to 2 and retries, the second moves
               // it to 3 and retries, and the third moves it to 4 and stops. The shown code
               // retries immediately, with no delay.
               shouldTryAgain = ++tryOuts <= 3;

               // After the third failure the system goes offline and the request is marked queued.
               // Its scheduled task records the earlier error, or this exception if none existed.
               // The caller then receives EHC-30206 wrapping this exception.
               if (!shouldTryAgain) {
                  SetSystemToOfflineMode(false);
                  if (!request.HasError) {
                     request.Error = ex;
                  }
                  request.IsQueued = true;
                  await UpdateRequestAsync(request).ConfigureAwait(false);

                  // Formats SystemOfflineUntil as day.month.year without leading zeros plus a
                  // 24-hour time; without a value the fixed fallback text is passed instead.
                  EhError error = EhErrorManager.GetErrorFromCode("EHC-30206", SystemOfflineUntil != null
                                                                     ? string.Format("{0:d.M.yyyy HH:mm:ss}", SystemOfflineUntil.Value)
                                                                     : "neznámy čas");

                  Logger?.Info(error.Message);
                  request.Error = new EhException(error, ex, false);

                  await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
               }
            }
            catch (Exception ex) {
               --NumberOfSendingRequests;
               Logger?.Error("Nastala Exception, ktorá nie je EhException.");

               EhError error = EhErrorManager.GetErrorFromCode("EHC-39999", null);
               Logger?.Error(ex, error.Message);
               request.Error = new EhException(error, ex, false);

               await UnscheduleRequestAsync(request).ConfigureAwait(false);
               await RaiseRequestFinishedEventAsync(request).ConfigureAwait(false);
               return;
            }
         }
         while(request.IsQueueable & shouldTryAgain);
      }

      /// <summary>
      /// Builds the event arguments from the request. The error is included only when HasError is
      /// set, and the queue flags are copied so handlers can tell a queued result from a final one.
      /// </summary>
      private RequestCompletedEventArgs<T> CreateRequestCompletedEventArgs<T>(EhRequestCore request, T responseParams, bool isReraised, bool cancelled = false) {
         EhException error = null;
         if (request.HasError) {
            error = request.Error;
         }
         return new RequestCompletedEventArgs<T>(error, cancelled, request.CallerParams)
                   {
                      MessageId = request.MessageId,
                      Response = responseParams,
                      IsQueued = request.IsQueued,
                      RunsFromQueue = request.RunsFromQueue,
                      IsReraised = isReraised
                   };
      }

      /// <summary>
      /// Covid variant: MessageId comes from RequestId, both queue flags are always false and
      /// IsReraised is left at its default.
      /// </summary>
      private RequestCompletedEventArgs<T> CreateCovidRequestCompletedEventArgs<T, TReq, TRes>(CovidRequestBase<TReq, TRes> request, T responseParams, bool cancelled = false)
         where TReq : CovidRequestParamsBase
         where TRes : CovidResponseParamsBase, new() {
         Exception error = null;
         if (request.HasError) {
            error = request.Error;
         }
         return new RequestCompletedEventArgs<T>(error, cancelled, request.CallerParams) {
                      MessageId = request.RequestId,
                      Response = responseParams,
                      IsQueued = false,
                      RunsFromQueue = false
                   };
      }

      /// <summary>
      /// Picks the completion event by the request's runtime type; a Covid request type not listed
      /// here raises no event.
      /// </summary>
      private void RaiseCovidRequestFinishedEvent<TReq, TRes>(CovidRequestBase<TReq, TRes> ehRequestCore) where TReq : CovidRequestParamsBase
                                                                                                          where TRes : CovidResponseParamsBase, new() {
         switch (ehRequestCore) {
            case ZapisZiadostNaVysetrenieCovid19Request zapisRequest:
               InvokeZapisZiadostNaVysetrenieCovid19Completed(CreateCovidRequestCompletedEventArgs(zapisRequest, zapisRequest.ResponseParams));
               break;
            case AktualizujZiadostNaVysetrenieCovid19Request aktualizujRequest:
               InvokeAktualizujZiadostNaVysetrenieCovid19Completed(CreateCovidRequestCompletedEventArgs(aktualizujRequest, aktualizujRequest.ResponseParams));
               break;
            case StornujZiadostNaVysetrenieCovid19Request stornoRequest:
               InvokeStornujZiadostNaVysetrenieCovid19Completed(CreateCovidRequestCompletedEventArgs(stornoRequest, stornoRequest.ResponseParams));
               break;
            case DajVysledokVysetreniaCovid19Request vysledokRequest:
               InvokeDajVysledokVysetreniaCovid19Completed(CreateCovidRequestCompletedEventArgs(vysledokRequest, vysledokRequest.ResponseParams));
               break;
         }
      }

      /// <summary>
      /// Returns immediately while the work runs on Task.Run. The Preprod environment uses the test
      /// bearer token and every other environment the production one. The request is serialized and
      /// written to file, posted as JSON, and the response body is read, written to file and
      /// deserialized. Every outcome ends with the finished event.
      /// </summary>
      private void DispatchCovidRequest<TReq, TRes>(CovidRequestBase<TReq, TRes> request) where TReq : CovidRequestParamsBase
                                                                                         where TRes : CovidResponseParamsBase, new() {
         Task.Run(async () => {
            HttpResponseMessage response = null;
            string bearerToken = EHealthClient.EnvironmentConfiguration.Environment == EHealthClient.EnvironmentConfiguration.EnvironmentType.Preprod ? EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenTest : EHealthClient.GlobalConfiguration.CovidConfiguration.BearerTokenProd;
            try {
               request.SerializeRequest();

               await WriteCovidRequestToFileAsync(request).ConfigureAwait(false);
               HttpClient httpClient = new HttpClient();

               StringContent content = new StringContent(request.RequestJson);

               httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
               response = await httpClient.PostAsync(request.Url, content).ConfigureAwait(false);
               // Turns any non-success status into an HttpRequestException while response stays
               // set, which the catch uses to tell a bad status from a failed send.
               response.EnsureSuccessStatusCode();
               request.ResponseJson = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

               await WriteCovidResponseToFileAsync(request).ConfigureAwait(false);
               request.DeserializeResponse();

            }
            catch (HttpRequestException ex) {
               EhError error;
               // A null response means PostAsync itself failed, so there is no status to inspect.
               if (response == null) {
                  error = EhErrorManager.GetErrorFromCode("EHC-40299", request.ReadableName);
                  error.Description = ex.Message;
               }
               else if (response.StatusCode == HttpStatusCode.Unauthorized) {
                  // A 401 with a blank or missing bearer token maps to EHC-40202, and a 401 with a
                  // token set maps to EHC-40203.
                  error = EhErrorManager.GetErrorFromCode(string.IsNullOrWhiteSpace(bearerToken) ? "EHC-40202" : "EHC-40203", request.ReadableName);
                  error.Description = ex.Message;
               }
               else {
                  error = EhErrorManager.GetErrorFromCode("EHC-40299", request.ReadableName);
                  error.Description = ex.Message;
               }

               request.Error = new EhException(error, ex, false);
               Logger.Error(request.Error);
            }
            catch (Exception ex) {
               EhError error = EhErrorManager.GetErrorFromCode("EHC-40299", request.ReadableName);
               error.Description = ex.Message;

               request.Error = new EhException(error, ex, false);
               Logger.Error(request.Error);
            }

            // Outside the try so both success and every mapped failure reach the caller's event.
            RaiseCovidRequestFinishedEvent(request);
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Authenticates first when the Covid configuration requires it, then dispatches in the
      /// background. The returned id matches the MessageId of the later
      /// ZapisZiadostNaVysetrenieCovid19Completed event, letting the caller pair them.
      /// </summary>
      public Guid ZapisZiadostNaVysetrenieCovid19Async(ZapisZiadostNaVysetrenieCovid19Vstup vstup, object callerParams = null) {
         if (GlobalConfiguration.CovidConfiguration.ShouldAuthenticate) {
            Authenticate();
         }
         ZapisZiadostNaVysetrenieCovid19Request ehRequestCore = new ZapisZiadostNaVysetrenieCovid19Request(vstup) { CallerParams = callerParams };
         DispatchCovidRequest(ehRequestCore);
         return ehRequestCore.RequestId;
      }

      public event ZapisZiadostNaVysetrenieCovid19CompletedHandler ZapisZiadostNaVysetrenieCovid19Completed;
      /// <summary>
      /// Invokes EHealthClient.ZapisZiadostNaVysetrenieCovid19Completed event.
      /// </summary>
      protected virtual void InvokeZapisZiadostNaVysetrenieCovid19Completed(RequestCompletedEventArgs<ZapisZiadostNaVysetrenieCovid19Vystup> e) {
         if (ZapisZiadostNaVysetrenieCovid19Completed == null) {
            return;
         }
         // Each handler is called separately and its exceptions are logged, so one failing
         // subscriber does not stop the others from being notified.
         foreach (Delegate d in ZapisZiadostNaVysetrenieCovid19Completed.GetInvocationList()) {
            if (d is ZapisZiadostNaVysetrenieCovid19CompletedHandler eventDelegate) {
               try {
                  eventDelegate(this, e);
               }
               catch (Exception ex) {
                  Logger?.Error(ex, $"Nastala exception pri invokovaní eventu {ZapisZiadostNaVysetrenieCovid19Completed}.");
               }
            }
         }
      }
      /// <summary>
      /// Same flow as the Zapis call: optional authentication, background dispatch and a returned
      /// id that pairs with the AktualizujZiadostNaVysetrenieCovid19Completed event.
      /// </summary>
      public Guid AktualizujZiadostNaVysetrenieCovid19Async(AktualizujZiadostNaVysetrenieCovid19Vstup vstup, object callerParams = null) {
         if (GlobalConfiguration.CovidConfiguration.ShouldAuthenticate) {
            Authenticate();
         }
         AktualizujZiadostNaVysetrenieCovid19Request ehRequestCore = new AktualizujZiadostNaVysetrenieCovid19Request(vstup) { CallerParams = callerParams };
         DispatchCovidRequest(ehRequestCore);
         return ehRequestCore.RequestId;
      }

      /// <summary>
      /// Raised through InvokeAktualizujZiadostNaVysetrenieCovid19Completed when an Aktualizuj
      /// request finishes, whether it succeeded or failed.
      /// </summary>
      public event AktualizujZiadostNaVysetrenieCovid19CompletedHandler AktualizujZiadostNaVysetrenieCovid19Completed;
   }
}
