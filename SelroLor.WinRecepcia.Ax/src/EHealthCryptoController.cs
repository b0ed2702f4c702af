using System;
using System.Runtime.InteropServices;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.Utils;
using SelroLor.WinRecepcia.Model;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// Kryptografický radič.
	/// </summary>
	[ComVisible(true)]
	[Guid("3FA1ECFB-4537-4362-915B-B15D0953F99E")]
	[ProgId("SpWinRecAxEHealthCryptoController")]
	[ClassInterface(ClassInterfaceType.None)]
	public class EHealthCryptoController : IAxEHealthCryptoController
	{


		/// <summary>
		/// Vráti identifikátor zdravotníckeho pracovníka.
		/// </summary>
		/// <returns>Identifikátor zdravotníckeho pracovníka.</returns>
		public string GetHealthProfessionalIdentifier()
		{
			// Delegates to the process-wide CryptoController singleton; this COM class keeps no
			// state of its own.
			return CryptoController.Instance.GetHealthProfessionalIdentifier();
		}


		/// <summary>
		/// Podpíše XML dokument identifikátorom zdravotníckeho pracovníka.
		/// </summary>
		/// <param name="aXmlToBeSigned">XML, ktoré má byť podpísané.</param>
		/// <returns>Výstupný XML dokument.</returns>
		public string SignXmlDocumentByHealthProfessional(string aXmlToBeSigned)
		{
			// The signing itself is done by the shared CryptoController; the input XML string is
			// passed through unchanged.
			return CryptoController.Instance.SignXmlDocumentByHealthProfessional(aXmlToBeSigned);
		}


        /// <summary>
        /// Shall be ALWAYS called prior to the potential reservation transaction.
        /// It provides safety that the scenario is really taking place in the
        /// patient presence and will then include the PatientPresence into the
        /// PatientsRequest message.
        /// </summary>
        /// <param name="aAskForPin">Defines whether to ask user for confirmation or not.</param>
        /// <returns>XML segment containing PatientPresenceConfirmation element.</returns>
        public string GetPatientPresenceConfirmation(bool aAskForPin = true)
        {
            // COM callers cannot await, so the async presence check is run to completion on the
            // calling thread, which blocks until it finishes.
            var result = AsyncHelpers.RunSync(() => 
                        EidManager.GetPatientPresenceConfirmationAsync(aAskForPin, null));
            // Returns null when the confirmation call yields no result, so COM callers must handle
            // a null string.
            return result?.PresenceConfirmation;
        }

    }
}
