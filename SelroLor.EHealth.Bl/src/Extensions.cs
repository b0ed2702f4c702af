/*
 * Converts the eHealth API's coding-scheme entries and record states to and from the local types,
 * and interprets completed request events for the business layer. A completion event can become a
 * send state, an InfoDataBase filled with message id, queue flags and error details, a log line,
 * or an error message object. Error details come from an EhException's EhError when it has one and
 * from the exception message otherwise, a rule shared by the inline-text, fill-in and
 * message-object helpers. GetSendStateMessage then renders a send state and a record state as
 * user-facing Slovak text.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NLog;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Events;
using SelroLor.Utils;

namespace SelroLor.EHealth.Bl
{
    public static class Extensions
    {
        /// <summary>
        /// A value equal to the default entry gives an empty Jcse rather than null, so this
        /// overload never returns null.
        /// </summary>
        public static Jcse ToJcse(this JruzCodingSchemeEntry jcseEhApi)
        {
            return jcseEhApi == default(JruzCodingSchemeEntry)
                ? new Jcse()
                : new Jcse()
                {
                    Oid = jcseEhApi.Oid,
                    Value = jcseEhApi.Value,
                    DisplayName = jcseEhApi.DisplayName,
                    Version = jcseEhApi.Version,
                    Description = jcseEhApi.Description,
                    Abbreviation = jcseEhApi.Abbreviation,
                    SchemeName = jcseEhApi.SchemeName
                };
        }

        /// <summary>
        /// Unlike the non-nullable overload, a missing value gives null, and a present value is
        /// copied field by field even if it equals the default.
        /// </summary>
        public static Jcse ToJcse(this JruzCodingSchemeEntry? jcseEhApiNullable)
        {
            if (!jcseEhApiNullable.HasValue)
            {
                return null;
            }

            var jcseEhApi = jcseEhApiNullable.Value;
            return new Jcse()
            {
                Oid = jcseEhApi.Oid,
                Value = jcseEhApi.Value,
                DisplayName = jcseEhApi.DisplayName,
                Version = jcseEhApi.Version,
                Description = jcseEhApi.Description,
                Abbreviation = jcseEhApi.Abbreviation,
                SchemeName = jcseEhApi.SchemeName
            };
        }

        public static JruzCodingSchemeEntry ToEhApi(this Jcse jcse)
        {
            // Null maps to the default entry, so a null Jcse converted to API form and back
            // through the first ToJcse returns as an empty Jcse, not null.
            return jcse == null
                ? default(JruzCodingSchemeEntry)
                : new JruzCodingSchemeEntry(jcse.Oid, jcse.Value, jcse.DisplayName, jcse.Version, jcse.Description,
                    jcse.Abbreviation, jcse.SchemeName);
        }

        public static EHealthRecordState ToStavZaznamu(this StavZaznamu value)
        {
            switch (value)
            {
                case StavZaznamu.Draft:
                    return EHealthRecordState.Draft;
                case StavZaznamu.Platny:
                    return EHealthRecordState.Valid;
                case StavZaznamu.Zneplatneny:
                    return EHealthRecordState.Invalidated;
                case StavZaznamu.Stornovany:
                    return EHealthRecordState.Canceled;
                // Any value not listed above is reported as Valid.
                default:
                    return EHealthRecordState.Valid;
            }
        }

        public static EHealthSendState GetEHealthSendState<T>(this RequestCompletedEventArgs<T> e)
        {
            // Queue flags matter only when there is an error. For example, HasError true, IsQueued
            // false and RunsFromQueue true gives Expired, while HasError false gives Ok whatever
            // the flags are.
            return !e.HasError
                ? EHealthSendState.Ok
                : e.IsQueued
                    ? EHealthSendState.Queued
                    : e.RunsFromQueue ? EHealthSendState.Expired : EHealthSendState.Error;
        }

        /// <summary>
        /// Gets the caller's info object back from the request's UserState and stamps it with the
        /// event's message id, queue flags and error details. Other UserState types give null
        /// unless shallThrowIfNullInfo is set.
        /// </summary>
        public static TInfoData GetRequestInfoData<T, TInfoData>(this RequestCompletedEventArgs<T> e,
            bool shallThrowIfNullInfo)
            where TInfoData : InfoDataBase
        {
            TInfoData requestInfo;
            if (e.UserState is TInfoData)
            {
                // The object passed as user state is changed in place, so whoever still holds it
                // sees the added fields.
                requestInfo = (TInfoData) e.UserState;
            }
            else if (e.UserState is string json)
            {
                // A JSON string is deserialized with ServiceStack into a new instance on each
                // call.
                requestInfo = json.FromJson<TInfoData>();
            }
            else
            {
                if (shallThrowIfNullInfo)
                {
                    // Null user state and user state of the wrong type throw different exceptions,
                    // so the message can name the actual type.
                    if (e.UserState == null)
                    {
                        throw new ArgumentNullException(nameof(e.UserState), "Parameter musí byť zadaný.");
                    }

                    throw new ArgumentException("Parameter musí byť typu JSON reťazec alebo InfoDataBase." +
                                                $"\nMomentálne je typu '{e.UserState.GetType()}'.",
                        nameof(e.UserState));
                }

                return default(TInfoData);
            }

            requestInfo.MessageId = e.MessageId.ToString();
            requestInfo.RequestIsQueued = e.IsQueued;
            requestInfo.RequestIsReraised = e.IsReraised;
            requestInfo.RequestRunsFromQueue = e.RunsFromQueue;
            // This runs even when Error is null; FillToInfoData then sets HasError to false and
            // leaves the error fields as they are.
            e.Error.FillToInfoData(requestInfo);
            return requestInfo;
        }

        /// <summary>
        /// Picks a success phrase and a failure phrase from the record state, then lets the send
        /// state choose between them or replace both. For example, Queued with Canceled gives the
        /// Canceled failure phrase followed by the queue suffix, while Unknown and Sending ignore
        /// the record state.
        /// </summary>
        public static string GetSendStateMessage(this EHealthSendState sendState, EHealthRecordState? recordState,
            bool shallIncludeSaveToDbMessage)
        {
            string successMessage;
            string failureMessage;

            if (recordState.HasValue)
            {
                switch (recordState.Value)
                {
                    case EHealthRecordState.Draft:
                        successMessage = "Draft odoslaný do NZIS";
                        break;
                    case EHealthRecordState.Valid:
                        successMessage = "Odoslaný do NZIS";
                        break;
                    case EHealthRecordState.Canceled:
                        successMessage = "Stornovaný v NZIS";
                        break;
                    case EHealthRecordState.Invalidated:
                        successMessage = "Zneplatnený v NZIS";
                        break;
                    default:
                        successMessage = "Úspešne vykonané v NZIS";
                        break;
                }

                switch (recordState.Value)
                {
                    case EHealthRecordState.Draft:
                        failureMessage = "Nepodarilo sa odoslať draft do NZIS";
                        break;
                    case EHealthRecordState.Valid:
                        failureMessage = "Nepodarilo sa odoslať do NZIS";
                        break;
                    case EHealthRecordState.Canceled:
                        failureMessage = "Nepodarilo sa stornovať v NZIS";
                        break;
                    case EHealthRecordState.Invalidated:
                        failureMessage = "Nepodarilo sa zneplatniť v NZIS";
                        break;
                    default:
                        failureMessage = "Nepodarilo sa vykonať v NZIS";
                        break;
                }
            }
            else
            {
                // Without a record state both phrases are the same not-yet-sent text, so Ok,
                // Error, Queued and Expired all start with it.
                failureMessage = successMessage = "Ešte neodoslaný do NZIS.";
            }

            string innerMessage;
            switch (sendState)
            {
                case EHealthSendState.Error:
                    innerMessage = failureMessage;
                    break;
                case EHealthSendState.Ok:
                    innerMessage = successMessage;
                    break;
                case EHealthSendState.Queued:
                    innerMessage = failureMessage + " a čaká vo fronte";
                    break;
                case EHealthSendState.Expired:
                    // Expired is worded the same as Error; only Queued adds the waiting-in-queue
                    // suffix.
                    innerMessage = failureMessage;
                    break;
                case EHealthSendState.Unknown:
                    innerMessage = "Zatiaľ neposielané do NZIS";
                    break;
                case EHealthSendState.Sending:
                    innerMessage = "Odosiela sa do NZIS...";
                    break;
                default:
                    innerMessage = "Neznámy stav";
                    break;
            }

            // The save-to-database suffix is added after every branch, including Unknown, Sending
            // and the unknown-state text.
            return innerMessage + (shallIncludeSaveToDbMessage ? ", ukladám do databázy..." : string.Empty);
        }

        /// <summary>
        /// Logs at Error level with the inline EhError text when the request failed and at Debug
        /// level otherwise. CallerMemberName fills procName with the calling member's name.
        /// </summary>
        public static void RequestCompleted<T>(this Logger logger, RequestCompletedEventArgs<T> e, [CallerMemberName] string procName = "")
        {
            // A null logger or null event args makes this do nothing.
            if (logger == null || e == null)
            {
                return;
            }

            if (e.HasError)
            {
                var errorMessage = e.Error.GetEhExceptionErrorOrExceptionMessageInline();
                logger.Error(
                    $"{procName} Request error (MessageId={e.MessageId}, IsQueued={e.IsQueued}, IsReRaised={e.IsReraised}, RunsFromQueue={e.RunsFromQueue}): {errorMessage}");
                return;
            }

            logger.Debug(
                $"{procName} Request OK (MessageId={e.MessageId}, IsQueued={e.IsQueued}, IsReRaised={e.IsReraised}, RunsFromQueue={e.RunsFromQueue})");
        }

        public static IMessage GetErrorFromRequestCompletedEventArgs<TVystup>(
            this RequestCompletedEventArgs<TVystup> eventArgs, string title)
        {
            if (!eventArgs.HasError)
            {
                return null;
            }

            // Returns null when the request succeeded. An EhException's EhError object is returned
            // unchanged, and title is used only when wrapping other exceptions.
            if (eventArgs.Error is EhException ehEx)
            {
                return ehEx.EhError;
            }

            return new ErrorMessage(eventArgs.Error.Message, title);
        }

        /// <summary>
        /// Vráti Code + Title + Message + Description - z inlineExceptiony error alebo chybovu hlášku obsiahnuntú v exceptione
        /// </summary>
        public static string GetEhExceptionErrorOrExceptionMessageInline(this Exception ex)
        {
            if (ex == null)
            {
                return null;
            }

            if (ex is EhException ehEx && ehEx.EhError != null)
            {
                var error = ehEx.EhError;
                // Joins code, title, message and description with newlines, trims the ends, then
                // turns each newline into ': '. For example, E1, T, M and an empty description
                // give 'E1: T: M', because the trailing newline is trimmed. Empty middle parts
                // still leave ': : ' runs.
                return ($"{error.Code}\n{error.Title}\n{error.Message}\n{error.Description}".Trim()
                    .Replace("\n", ": "));
            }

            return ex.Message;
        }

        /// <summary>
        /// Copies an exception's error details into info. A null info does nothing, and a null
        /// exception only sets HasError to false.
        /// </summary>
        public static void FillToInfoData(this Exception ex, InfoDataBase info = null)
        {
            if (info == null)
            {
                return;
            }

            info.HasError = ex != null;
            if (ex == null)
            {
                return;
            }

            if (ex is EhException ehEx && ehEx.EhError != null)
            {
                var error = ehEx.EhError;
                info.ErrorCode = error.Code;
                info.ErrorMessage = error.Message;
                info.ErrorDescription = error.Description;
            }
            else
            {
                // Only the message is set here, so ErrorCode and ErrorDescription keep whatever
                // values info already had.
                info.ErrorMessage = ex.Message;
            }
        }
    }
}
