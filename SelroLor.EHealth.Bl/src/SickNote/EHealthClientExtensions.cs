/*
 * Wraps the event-based operations of EHealthClient as awaitable extension methods, each
 * forwarding to the EapToTap helper. Every call gives the helper four lambdas: one starts the
 * client operation with a userData token, one attaches a handler to the matching Completed event,
 * one detaches it, and one converts a plain handler into the event's own delegate type. The two
 * write operations, cancel and send, go through EhQueueableCallAsync with caller-supplied info
 * data and return the full RequestCompletedEventArgs. The read and search operations go through
 * EhCallAsync, pull e.Response out of the completion arguments and pass null in the last argument.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Utils;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using System;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.SickNote {
	/// <summary>
	/// Holds no state of its own, so concurrent calls share only the EHealthClient instance they
	/// extend.
	/// </summary>
	public static class EHealthClientExtensions {
		/// <summary>
		/// The caller gets the whole RequestCompletedEventArgs, not a bare output, so it must read
		/// the result from those arguments.
		/// </summary>
		public static async Task<RequestCompletedEventArgs<StornujPotvrdenieDocasnejPraceneschopnostiVystup>> CancelSickNoteAsync(
			this EHealthClient client,
			StornujPotvrdenieDocasnejPraceneschopnostiVstup input,
			CancelSickNoteInfoData infoData
		) {
			// The lambdas are passed in the order start, subscribe, unsubscribe, convert, and the
			// helper's generic arguments fix that order; the subscribe and unsubscribe lambdas
			// must name the same Completed event.
			var response = await
				EapToTap<StornujPotvrdenieDocasnejPraceneschopnostiVystup>.EhQueueableCallAsync<EHealthClient,
					EHealthClient.StornujPotvrdenieDocasnejPraceneschopnostiCompletedHandler>(
					client,
					(o, userData) => o.StornujPotvrdenieDocasnejPraceneschopnostiAsync(input, userData),
					(o, handler) => o.StornujPotvrdenieDocasnejPraceneschopnostiCompleted += handler,
					(o, handler) => o.StornujPotvrdenieDocasnejPraceneschopnostiCompleted -= handler,
					handler => new EHealthClient.StornujPotvrdenieDocasnejPraceneschopnostiCompletedHandler(handler),
					infoData
				);

			return response;
		}

		/// <summary>
		/// Unlike the other wrappers, this one takes raw strings and builds the request itself, so
		/// callers need not construct the input type.
		/// </summary>
		public static async Task<DajPotvrdenieDocasnejPraceneschopnostiVystup> GetSickNoteAsync(this EHealthClient client,
			string sickNoteExtIdValue, string patientJruzIdValue) {
			// JruzExtId and JruzEntity turn the two strings into the typed identifiers the request
			// expects.
			var input = new DajPotvrdenieDocasnejPraceneschopnostiVstup {
				IdPotvrdeniaDocasnejPraceneschopnosti = JruzExtId.PotvrdenieDocasnejPraceneschopnosti(
					sickNoteExtIdValue
				),
				IdPrZs = JruzEntity.PrZs(
					patientJruzIdValue
				)
			};

			// The e => e.Response selector is what turns the completion arguments into the plain
			// output this method returns.
			var response = await
				EapToTap<DajPotvrdenieDocasnejPraceneschopnostiVystup>.EhCallAsync<EHealthClient,
					EHealthClient.DajPotvrdenieDocasnejPraceneschopnostiCompletedHandler>(
					client,
					e => e.Response,
					(o, userData) => o.DajPotvrdenieDocasnejPraceneschopnostiAsync(input, userData),
					(o, handler) => o.DajPotvrdenieDocasnejPraceneschopnostiCompleted += handler,
					(o, handler) => o.DajPotvrdenieDocasnejPraceneschopnostiCompleted -= handler,
					handler => new EHealthClient.DajPotvrdenieDocasnejPraceneschopnostiCompletedHandler(handler),
					null
				);

			return response;
		}

		/// <summary>
		/// Passes the caller's search input through unchanged, so any filtering is set up by the
		/// caller.
		/// </summary>
		public static async Task<VyhladajPotvrdenieDocasnejPraceneschopnostiVystup> GetSickNotesAsync(
			this EHealthClient client, VyhladajPotvrdenieDocasnejPraceneschopnostiVstup input) {
			var response = await
				EapToTap<VyhladajPotvrdenieDocasnejPraceneschopnostiVystup>.EhCallAsync<EHealthClient,
					EHealthClient.VyhladajPotvrdenieDocasnejPraceneschopnostiCompletedHandler>(
					client,
					e => e.Response,
					(o, userData) => o.VyhladajPotvrdenieDocasnejPraceneschopnostiAsync(input, userData),
					(o, handler) => o.VyhladajPotvrdenieDocasnejPraceneschopnostiCompleted += handler,
					(o, handler) => o.VyhladajPotvrdenieDocasnejPraceneschopnostiCompleted -= handler,
					handler => new EHealthClient.VyhladajPotvrdenieDocasnejPraceneschopnostiCompletedHandler(handler),
					null
				);

			return response;
		}

		/// <summary>
		/// Follows the same pattern as GetSickNotesAsync, differing only in the history operation
		/// and its Completed event.
		/// </summary>
		public static async Task<VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup> GetSickNoteHistoryAsync(
			this EHealthClient client, VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVstup input) {
			var response = await
				EapToTap<VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiVystup>.EhCallAsync<EHealthClient,
					EHealthClient.VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompletedHandler>(
					client,
					e => e.Response,
					(o, userData) => o.VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiAsync(input, userData),
					(o, handler) => o.VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted += handler,
					(o, handler) => o.VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompleted -= handler,
					handler => new EHealthClient.VyhladajHistoriuPotvrdeniaDocasnejPraceneschopnostiCompletedHandler(handler),
					null
				);

			return response;
		}

		/// <summary>
		/// Mirrors CancelSickNoteAsync, carrying SendSickNoteInfoData to the queueable call in
		/// place of the cancel info data.
		/// </summary>
		public static async Task<RequestCompletedEventArgs<ZapisPotvrdenieDocasnejPraceneschopnostiVystup>>
			SendSickNoteAsync(
				this EHealthClient client,
				ZapisPotvrdenieDocasnejPraceneschopnostiVstup input,
				SendSickNoteInfoData infoData
			) {
			// The infoData argument sits in the same slot where the read wrappers pass null.
			var response = await
				EapToTap<ZapisPotvrdenieDocasnejPraceneschopnostiVystup>.EhQueueableCallAsync<EHealthClient,
					EHealthClient.ZapisPotvrdenieDocasnejPraceneschopnostiCompletedHandler>(
					client,
					(o, userData) => o.ZapisPotvrdenieDocasnejPraceneschopnostiAsync(input, userData),
					(o, handler) => o.ZapisPotvrdenieDocasnejPraceneschopnostiCompleted += handler,
					(o, handler) => o.ZapisPotvrdenieDocasnejPraceneschopnostiCompleted -= handler,
					handler => new EHealthClient.ZapisPotvrdenieDocasnejPraceneschopnostiCompletedHandler(handler),
					infoData
				);

			return response;
		}

		/// <summary>
		/// Uses the same EhCallAsync pattern as the other reads; its input and output are the
		/// social insurance search types, not sick-note types.
		/// </summary>
		public static async Task<VyhladajPoisteniaSocialnejPoistovneVystup> GetSocialInsurancesAsync(
			this EHealthClient client, VyhladajPoisteniaSocialnejPoistovneVstup input) {
			var response = await
				EapToTap<VyhladajPoisteniaSocialnejPoistovneVystup>.EhCallAsync<EHealthClient,
					EHealthClient.VyhladajPoisteniaSocialnejPoistovneCompletedHandler>(
					client,
					e => e.Response,
					(o, userData) => o.VyhladajPoisteniaSocialnejPoistovneAsync(input, userData),
					(o, handler) => o.VyhladajPoisteniaSocialnejPoistovneCompleted += handler,
					(o, handler) => o.VyhladajPoisteniaSocialnejPoistovneCompleted -= handler,
					handler => new EHealthClient.VyhladajPoisteniaSocialnejPoistovneCompletedHandler(handler),
					null
				);

			return response;
		}
	}
}
