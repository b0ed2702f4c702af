/*
 * Holds the per-environment lookup tables and process-wide settings the eHealth client reads at
 * run time. Every table in EnvironmentConfiguration is keyed by EnvironmentType, so a caller looks
 * up the current Environment first and then reads the matching file name, certificate name or
 * endpoint. The certificate tables add a second key for the certificate version.
 * GlobalConfiguration and its nested CovidConfiguration are plain static properties that stay at
 * their type defaults until something assigns them, and they are shared by every caller in the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using SelroLor.EHealth.Api;
using SelroLor.Utils;

namespace SelroLor.EHealth
{
    public partial class EHealthClient : IClient, IDisposable
    {
        public static partial class EnvironmentConfiguration
        {
            /// <summary>
            /// Prod is explicitly 0, so default(EnvironmentType) and an uninitialised field of this
            /// type both mean production.
            /// </summary>
            public enum EnvironmentType
            {
                Prod = 0,
                Preprod = 1
            }

            /// <summary>
            /// Only code inside this assembly can switch the environment, and the default is Prod.
            /// Because it is static, a switch affects every later lookup in the whole process.
            /// </summary>
            public static EnvironmentType Environment { get; internal set; } = EnvironmentType.Prod;

            /// <summary>
            /// These tables are typed as IDictionary rather than IReadOnlyDictionary, so code
            /// holding them can add or replace entries. Every lookup in the process sees such a
            /// change.
            /// </summary>
            public static readonly IDictionary<EnvironmentType, string> EHealthCilsenikySqliteName =
                new Dictionary<EnvironmentType, string>
                {
                    {EnvironmentType.Preprod, "eHealth.ciselniky.PREPROD.sqlite"},
                    {EnvironmentType.Prod, "eHealth.ciselniky.sqlite"}
                };

            public static readonly IDictionary<EnvironmentType, string> EHealthSqliteName =
                new Dictionary<EnvironmentType, string>
                {
                    {EnvironmentType.Preprod, "eHealth.PREPROD.sqlite"},
                    {EnvironmentType.Prod, "eHealth.sqlite"}
                };


            /// <summary>
            /// Lookups use the dictionary indexer, so an EnvironmentType value with no entry throws
            /// KeyNotFoundException. Both defined environments have entries in every table.
            /// </summary>
            public static readonly IDictionary<EnvironmentType, string> EsbExtCertificateName =
                new Dictionary<EnvironmentType, string>
                {
                    {EnvironmentType.Preprod, "ESBExt.PREPROD.crt"},
                    {EnvironmentType.Prod, "ESBExt.crt"},
                };

            /// <summary>
            /// Unlike AuthCertificateName, each value here is a single name with no R1-1 or R1-2
            /// version suffix.
            /// </summary>
            public static readonly IReadOnlyDictionary<EnvironmentType, string> IssuerName = new Dictionary<EnvironmentType, string>
            {
                {EnvironmentType.Preprod, "NCZI PreProd HPRO Authentication CA"},
                {EnvironmentType.Prod, "NCZI HPRO Authentication CA"}
            };

            /// <summary>
            /// Both addresses use plain http. The matching https endpoints are held separately in
            /// SslViaBehaviorUri.
            /// </summary>
            public static readonly IReadOnlyDictionary<EnvironmentType, string> ServiceAddress =
                new Dictionary<EnvironmentType, string>
                {
                    {EnvironmentType.Preprod, "http://services2022.preprod.npz.sk/ESB.SyncServiceExt/Service2017.svc"},
                    {EnvironmentType.Prod, "http://services.infra.npz.sk/ESB.SyncServiceExt/Service.svc"}
                };

            /// <summary>
            /// Each value is the scheme and host of the ServiceAddress entry for the same
            /// environment, without the service path.
            /// </summary>
            public static readonly IReadOnlyDictionary<EnvironmentType, string> ServiceIdentifier =
                new Dictionary<EnvironmentType, string>
                {
                    {EnvironmentType.Preprod, "http://services2022.preprod.npz.sk"},
                    {EnvironmentType.Prod, "http://services.infra.npz.sk"}
                };

            /// <summary>
            /// The host differs from ServiceAddress in both environments, but the path is the same.
            /// For example, Preprod maps services2022.preprod.npz.sk to sslpzs.preprod.npz.sk, and
            /// both keep /ESB.SyncServiceExt/Service2017.svc.
            /// </summary>
            public static readonly IReadOnlyDictionary<EnvironmentType, string> SslViaBehaviorUri =
                new Dictionary<EnvironmentType, string>
                {
                    {EnvironmentType.Preprod, "https://sslpzs.preprod.npz.sk/ESB.SyncServiceExt/Service2017.svc"},
                    {EnvironmentType.Prod, "https://ssl-zpr.npz.sk/ESB.SyncServiceExt/Service.svc"}
                };

            /// <summary>
            /// A name is found in two steps: first by environment, then by
            /// IntermediateCertificateVersion. For example, [Prod][R12] gives "NCZI HPRO
            /// Authentication CA R1-2". The Protection and Tech tables below work the same way, and
            /// each covers the R11 and R12 versions.
            /// </summary>
            public static readonly IReadOnlyDictionary<EnvironmentType, IReadOnlyDictionary<IntermediateCertificateVersion, string>>
                AuthCertificateName = new Dictionary<EnvironmentType, IReadOnlyDictionary<IntermediateCertificateVersion, string>>
                {
                    {
                        EnvironmentType.Preprod,
                        new Dictionary<IntermediateCertificateVersion, string>
                        {
                            {IntermediateCertificateVersion.R11, "NCZI PreProd HPRO Authentication CA R1-1"},
                            {IntermediateCertificateVersion.R12, "NCZI PreProd HPRO Authentication CA R1-2"}
                        }
                    },
                    {
                        EnvironmentType.Prod,
                        new Dictionary<IntermediateCertificateVersion, string>
                        {
                            {IntermediateCertificateVersion.R11, "NCZI HPRO Authentication CA R1-1"},
                            {IntermediateCertificateVersion.R12, "NCZI HPRO Authentication CA R1-2"}
                        }
                    }
                };

            public static readonly IReadOnlyDictionary<EnvironmentType, IReadOnlyDictionary<IntermediateCertificateVersion, string>>
                ProtCertificateName = new Dictionary<EnvironmentType, IReadOnlyDictionary<IntermediateCertificateVersion, string>>
                {
                    {
                        EnvironmentType.Preprod,
                        new Dictionary<IntermediateCertificateVersion, string>
                        {
                            {IntermediateCertificateVersion.R11, "NCZI PreProd HPRO Protection CA R1-1"},
                            {IntermediateCertificateVersion.R12, "NCZI PreProd HPRO Protection CA R1-2"}
                        }
                    },
                    {
                        EnvironmentType.Prod,
                        new Dictionary<IntermediateCertificateVersion, string>
                        {
                            {IntermediateCertificateVersion.R11, "NCZI HPRO Protection CA R1-1"},
                            {IntermediateCertificateVersion.R12, "NCZI HPRO Protection CA R1-2"}
                        }
                    }
                };

            public static readonly IReadOnlyDictionary<EnvironmentType, IReadOnlyDictionary<IntermediateCertificateVersion, string>>
                TechCertificateName = new Dictionary<EnvironmentType, IReadOnlyDictionary<IntermediateCertificateVersion, string>>
                {
                    {
                        EnvironmentType.Preprod,
                        new Dictionary<IntermediateCertificateVersion, string>
                        {
                            {IntermediateCertificateVersion.R11, "NCZI PreProd Tech CA R1-1"},
                            {IntermediateCertificateVersion.R12, "NCZI PreProd Tech CA R1-2"}
                        }
                    },
                    {
                        EnvironmentType.Prod,
                        new Dictionary<IntermediateCertificateVersion, string>
                        {
                            {IntermediateCertificateVersion.R11, "NCZI Tech CA R1-1"},
                            {IntermediateCertificateVersion.R12, "NCZI Tech CA R1-2"}
                        }
                    }
                };

            /// <summary>
            /// Only RootCertificateVersion.R1 has an entry. Any other version value throws on
            /// lookup in either environment.
            /// </summary>
            public static readonly IReadOnlyDictionary<EnvironmentType, IReadOnlyDictionary<RootCertificateVersion, string>>
                RootCertificateName = new Dictionary<EnvironmentType, IReadOnlyDictionary<RootCertificateVersion, string>>
                {
                    {
                        EnvironmentType.Preprod,
                        new Dictionary<RootCertificateVersion, string>
                        {
                            {RootCertificateVersion.R1, "NCZI PreProd Root CA 1"},
                        }
                    },
                    {
                        EnvironmentType.Prod,
                        new Dictionary<RootCertificateVersion, string>
                        {
                            {RootCertificateVersion.R1, "NCZI Root CA 1"},
                        }
                    }
                };

            /// <summary>
            /// Base URI only; request paths are appended to it. The app setting
            /// SelroLor.eHealth.Covid19BaseUri, when present, replaces it in both environments.
            /// </summary>
            public static readonly IReadOnlyDictionary<EnvironmentType, string> Covid19BaseUri = new Dictionary<EnvironmentType, string>
            {
                {EnvironmentType.Preprod, ConfigurationManager.AppSettings.Get("SelroLor.eHealth.Covid19BaseUri") ?? "https://test-mojeezdravie.nczisk.sk/api/v1/ais"},
                {EnvironmentType.Prod, ConfigurationManager.AppSettings.Get("SelroLor.eHealth.Covid19BaseUri") ?? "https://mojeezdravie.nczisk.sk/api/v1/ais"}
            };
        }

        /// <summary>
        /// Nothing in the type assigns these properties. Strings and EhSystemUid start as null,
        /// booleans as false, and SecurityType as its zero value until startup code sets them.
        /// Nothing synchronises access, so they should be set before the client is used
        /// concurrently.
        /// </summary>
        public static class GlobalConfiguration
        {
            public static string EhSystemInstallationId { get; set; }
            public static string ProgramRootDirectory { get; set; }
            public static string EhClientId { get; set; }
            public static SecurityType SecurityType { get; set; }
            /// <summary>
            /// Declared nullable, so a lookup needs a HasValue check before reading .Value.
            /// </summary>
            public static JruzEntity? EhSystemUid { get; set; }
            public static string EhSystemSourceId { get; set; }
            /// <summary>
            /// A plain static flag with no logic attached here. Whatever reads it sees the last
            /// value assigned in the process.
            /// </summary>
            public static bool ShouldMockResponses { get; set; }

            /// <summary>
            /// Settings for the Covid19 API are grouped here apart from the base URI, which lives
            /// in EnvironmentConfiguration.Covid19BaseUri.
            /// </summary>
            public static class CovidConfiguration
            {
                public static bool ShouldAuthenticate { get; set; }
                /// <summary>
                /// There are separate tokens for production and test, but nothing here links either
                /// one to EnvironmentConfiguration.Environment. Both start null until they are
                /// assigned.
                /// </summary>
                public static string BearerTokenProd { get; set; }
                public static string BearerTokenTest { get; set; }
            }
        }
    }
}
