/*
 * Exposes one process-wide EhealthCryptoController, created on first access to Instance;
 * ExecutionAndPublication ensures concurrent first callers share a single construction.
 */
using System;
using System.Threading;
using Iam.Client;

namespace SelroLor.EHealth.Modules.SmartCard
{
	public static class CryptoController
	{
        private static readonly Lazy<EhealthCryptoController> LazyInstance = new Lazy<EhealthCryptoController>(() => new EhealthCryptoController(), LazyThreadSafetyMode.ExecutionAndPublication);

		public static EhealthCryptoController Instance => LazyInstance.Value;
    }
}
