/*
 * Requests patient data and presence confirmations from the shared EhealthCryptoController, one
 * call at a time. Both public methods follow the same path. They take the semaphore and run the
 * blocking GetPatientData on a thread-pool thread. Each known exception type is mapped to an
 * EhError code, logged and rethrown as EhException, and the semaphore is released. The returned
 * XML is then written to a file through EHealthClient, deserialized into patientDataResponse and
 * checked for the fields the caller needs before it is wrapped in a result object.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BspConsulting.Security.SmartCards;
using Iam.Client;
using NLog;
using SelroLor.EHealth.Xsd.Ppp;

namespace SelroLor.EHealth.Modules.SmartCard
{
	public static class EidManager
    {
        private static readonly object SyncLock = new object();

        /// <summary>
        /// Single-slot semaphore shared by both public methods, so only one GetPatientData call
        /// runs at a time; unlike a lock it can be held across the awaits below.
        /// </summary>
        private static readonly SemaphoreSlim Mutex = new SemaphoreSlim(1);

        private static NLog.Logger Logger { get; } = NLog.LogManager.GetCurrentClassLogger();

        public static async Task<PatientInformations> GetPatientInformationsAsync()
        {
            string response;

            try
            {
                // The wait sits inside the try so the finally below releases the slot whether
                // GetPatientData returns or throws.
                await Mutex.WaitAsync().ConfigureAwait(false);
                
                // Asks for PatientData.MainData with PresenceConfirmationLevel.None; Task.Run
                // moves the synchronous call off the caller's thread.
                response = await Task.Run(() => CryptoController.Instance.GetPatientData(PatientData.MainData, PresenceConfirmationLevel.None)).ConfigureAwait(false);

            }
            catch (SecureChannelFailureException e)
            {
                // Each catch follows the same pattern: look up the code's EhError, log the
                // original exception with that message and throw EhException carrying both; the
                // general Exception catch must stay last.
                var error = EhErrorManager.GetErrorFromCode("EHC-10201");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (UnableContactIdentityProviderException e)
            {
                // Identity-provider failures are split by their inner exception: a wrapped timeout
                // gets its own code, anything else falls back to EHC-10303 with the outer message
                // as argument.
                var innerException = e.InnerException;
                var error = innerException is System.TimeoutException
                    ? EhErrorManager.GetErrorFromCode("EHC-10202")
                    : EhErrorManager.GetErrorFromCode("EHC-10303", e.Message);

                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (TooManyCertificatesFoundException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10203");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (CertificateNotFoundException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10204");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (EndpointNotFoundException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30301");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (System.TimeoutException e)
            {
                // Only timeouts thrown directly reach here; timeouts wrapped in
                // UnableContactIdentityProviderException were handled above.
                var error = EhErrorManager.GetErrorFromCode("EHC-30302");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (RequestedOperationFailedException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10301");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (ProtocolException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10302");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (CryptographicException e)
            {
                // Cryptographic failures share EHC-10302 with protocol errors.
                var error = EhErrorManager.GetErrorFromCode("EHC-10302");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (Exception e)
            {
                // Any other failure becomes EHC-10303, with the exception message passed into the
                // error text.
                var error = EhErrorManager.GetErrorFromCode("EHC-10303", e.Message);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            finally
            {
                Mutex.Release();
            }

            patientDataResponse patientData;
            try
            {
                // The raw response is saved before parsing, so it is on file even when
                // deserialization fails; a failure in either step becomes EHC-10304.
                await EHealthClient.WriteRawXmlToFileAsync("GetPatientData", response).ConfigureAwait(false);
                patientData = await GetPatientDataResponseAsync(response).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10304", e.Message);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }

            // Birth number and jruzIdentifier are required: a null response or a blank value in
            // either gives EHC-10305, while the other two identifiers are passed through even if
            // empty.
            if (patientData == null || string.IsNullOrWhiteSpace(patientData.birthNumber) ||
                string.IsNullOrWhiteSpace(patientData.jruzIdentifier))
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10305");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var patientInformations = new PatientInformations(patientData.birthNumber, patientData.jruzIdentifier, patientData.personComputerNumber, patientData.personMeaninglessIdentifier);
            return patientInformations;
        }

	    /// <summary>
	    /// Requests only a presence confirmation, with no patient data, and returns its XML. The
	    /// level comes from the arguments. askForPin true gives Low, whatever the message.
	    /// askForPin false with a null or blank cardReaderMessage gives Middle. askForPin false
	    /// with a non-blank message such as "X" gives High, and cardReaderMessage is passed on to
	    /// GetPatientData. Error mapping mirrors GetPatientInformationsAsync.
	    /// </summary>
	    public static async Task<PatientPresenceConfirmation> GetPatientPresenceConfirmationAsync(bool askForPin = true, string cardReaderMessage = null)
	    {
            string response;

            try
            {
                await Mutex.WaitAsync().ConfigureAwait(false);
                
                response = await Task.Run(() => CryptoController.Instance.GetPatientData(PatientData.None, askForPin ? PresenceConfirmationLevel.Low : 
                   (string.IsNullOrWhiteSpace(cardReaderMessage) ? PresenceConfirmationLevel.Middle : PresenceConfirmationLevel.High), cardReaderMessage)).ConfigureAwait(false);
            }
            catch (SecureChannelFailureException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10201");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (UnableContactIdentityProviderException e)
            {
                var innerException = e.InnerException;
                var error = innerException is System.TimeoutException ? 
                    EhErrorManager.GetErrorFromCode("EHC-10202") : 
                    EhErrorManager.GetErrorFromCode("EHC-10303", e.Message);

                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (TooManyCertificatesFoundException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10203");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (EndpointNotFoundException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30301");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (System.TimeoutException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30302");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (RequestedOperationFailedException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10301");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (ProtocolException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10302");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (Exception e)
            {
                // Anything not matched above ends here as EHC-10306. This includes
                // certificate-not-found and cryptographic exceptions, which
                // GetPatientInformationsAsync maps separately.
                var error = EhErrorManager.GetErrorFromCode("EHC-10306", e.Message);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            finally
            {
                Mutex.Release();
            }
            
            patientDataResponse patientData; 
	        try
	        {
                // Same save-then-parse step as above, filed under a different name; failures map
                // to EHC-10307.
                await EHealthClient.WriteRawXmlToFileAsync("GetPatientPresenceConfirmation", response).ConfigureAwait(false);
                patientData = await GetPatientDataResponseAsync(response).ConfigureAwait(false);
	        }
	        catch (Exception e)
	        {
	            var error = EhErrorManager.GetErrorFromCode("EHC-10307", e.Message);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }

	        // No presenceConfirmation element or an empty Any array gives EHC-10308, so Any[0]
	        // below always exists.
	        if (patientData?.presenceConfirmation?.Any == null || patientData.presenceConfirmation.Any.Length == 0)
	        {
                var error = EhErrorManager.GetErrorFromCode("EHC-10308");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

	        // Only the first element of Any is kept, including its own tag via OuterXml; any
	        // further elements are ignored.
	        string presenceConfirmationXml = patientData.presenceConfirmation.Any[0].OuterXml;
	        var patientPresenceConfirmation = new PatientPresenceConfirmation(presenceConfirmationXml);
            return patientPresenceConfirmation;
	    }

	    /// <summary>
	    /// Deserializes the response string on a thread-pool thread. The await is inside the using
	    /// block, so the reader is disposed only after Deserialize finishes. Malformed XML surfaces
	    /// as InvalidOperationException to the callers' general catch blocks.
	    /// </summary>
	    private static async Task<patientDataResponse> GetPatientDataResponseAsync(string utf8Xml)
	    {
	        using (TextReader sr = new StringReader(utf8Xml))
	        {
	            var serializer = new XmlSerializer(typeof(patientDataResponse));
	            return await Task.Run(()=> (patientDataResponse) serializer.Deserialize(sr)).ConfigureAwait(false);
	        }
	    }
	}
}
