/*
 * Builds a WCF channel factory to the eHealth service for the configured security type and sends
 * one request through it. CallServiceAsync picks one of two factories. The VPN factory uses a
 * federation binding with message security. The SSL factory uses a custom binding with an
 * issued-token-for-certificate security element, HTTPS transport requiring a client certificate
 * and a separate physical via address. Both read the service address and the ESB certificate file
 * name from EHealthClient's environment-keyed configuration. The request is initialized with the
 * SAML token, logged, sent and its response logged, and the factory is aborted after each send
 * attempt.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using NLog;
using SelroLor.EHealth.Requests;
using SelroLor.EHealth.Modules.SmartCard;

namespace SelroLor.EHealth.Service
{
	/// <summary>
	/// Generická trieda pre komunikáciu s eHealth.
	/// </summary>
	internal class ServiceCaller
    {
        private ChannelFactory<IEHealthSyncService> GetChannelFactoryVpn()
        {
            Logger?.Trace("GetChannelFactoryVpn BEGIN");

            // Message security without a security-context session or service-credential
            // negotiation, so each message carries the issued token on its own and the service
            // certificate has to be supplied below.
            var binding = new WS2007FederationHttpBinding(WSFederationHttpSecurityMode.Message);
            binding.Security.Message.EstablishSecurityContext = false;
            binding.Security.Message.NegotiateServiceCredential = false;
            // Limits are raised to int.MaxValue so large responses are not rejected by the default
            // 65536-byte quota.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;

            var address = new Uri(EHealthClient.EnvironmentConfiguration.ServiceAddress[EHealthClient.EnvironmentConfiguration.Environment]);
            var regex = new Regex(@"http://([^/]+)");
            var m = regex.Match(address.AbsoluteUri);
            string identity = m.Groups[1].Captures[0].Value;

            var factory = new ChannelFactory<IEHealthSyncService>(
                binding,
                new EndpointAddress(address, new DnsEndpointIdentity(identity)));

            byte[] esbExtCertificate;

            // A factory without credentials cannot carry the service certificate, so the call
            // stops early with EHC-30201.
            if (factory.Credentials == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30201");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            factory.Credentials.SupportInteractive = false;

            try
            {
                // The ESB certificate is read from a file under ProgramRootDirectory; any read
                // failure, such as a missing file, becomes EHC-30202 naming the file.
                esbExtCertificate = File.ReadAllBytes(Path.Combine(EHealthClient.GlobalConfiguration.ProgramRootDirectory,
                    EHealthClient.EnvironmentConfiguration.EsbExtCertificateName[EHealthClient.EnvironmentConfiguration.Environment]));
            }
            catch (Exception e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30202",
                    EHealthClient.EnvironmentConfiguration.EsbExtCertificateName[EHealthClient.EnvironmentConfiguration.Environment]);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }

            // The file's bytes become the default service certificate, which messages are secured
            // for because credential negotiation is off.
            factory.Credentials.ServiceCertificate.DefaultCertificate = new X509Certificate2(esbExtCertificate);
            factory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
            factory.Credentials.UseIdentityConfiguration = true;

            Logger?.Trace("GetChannelFactoryVpn END");

            return factory;
        }

        /// <summary>
        /// Builds the SSL-mode factory; certificates is the candidate set for the TLS client
        /// certificate and must be non-empty, otherwise EHC-10210.
        /// </summary>
        public ChannelFactory<IEHealthSyncService> GetChannelFactorySsl(X509Certificate2Collection certificates)
        {
            Logger?.Trace("GetChannelFactorySsl BEGIN");

            if (certificates.Count == 0)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10210");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            // Security element that presents an issued token bound to a certificate; derived keys
            // are required both in the token parameters and through SetKeyDerivation below.
            var securityBindingElement = SecurityBindingElement.CreateIssuedTokenForCertificateBindingElement(
                new System.ServiceModel.Security.Tokens.IssuedSecurityTokenParameters
                {
                    RequireDerivedKeys = true,
                    
                    // Dôležité!!!
                    KeyType = System.IdentityModel.Tokens.SecurityKeyType.SymmetricKey
                }
            );
            // WS-Security 1.1, WS-Trust 1.3 and WS-SecureConversation 1.3, with a strict header
            // layout and a timestamp in each message.
            securityBindingElement.MessageSecurityVersion = MessageSecurityVersion.WSSecurity11WSTrust13WSSecureConversation13WSSecurityPolicy12BasicSecurityProfile10;
            securityBindingElement.SecurityHeaderLayout = SecurityHeaderLayout.Strict;
            securityBindingElement.IncludeTimestamp = true;
            securityBindingElement.SetKeyDerivation(true);

            // Dôležité!!!
            securityBindingElement.KeyEntropyMode = System.ServiceModel.Security.SecurityKeyEntropyMode.ClientEntropy;

            // SOAP 1.2 with WS-Addressing 1.0, text-encoded as UTF-8.
            var textMessageEncodingBindingElement = new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, Encoding.UTF8);

            // HTTPS transport that presents a client certificate, keeps connections alive and
            // lifts size limits to int.MaxValue as in the VPN binding.
            var httpsTransportBindingElement = new HttpsTransportBindingElement
            {
                RequireClientCertificate = true,
                KeepAliveEnabled = true,
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue
            };

            // Element order follows the custom binding rule: security first, then encoding, with
            // transport last; another order makes the binding invalid.
            var binding = new CustomBinding(securityBindingElement, textMessageEncodingBindingElement, httpsTransportBindingElement);

            var address = new Uri(EHealthClient.EnvironmentConfiguration.ServiceAddress[EHealthClient.EnvironmentConfiguration.Environment]);

            var regex = new Regex(@"http://([^/]+)");
            var m = regex.Match(address.AbsoluteUri);
            string identity = m.Groups[1].Captures[0].Value;

            var factory = new ChannelFactory<IEHealthSyncService>(binding,
                new EndpointAddress(address, new DnsEndpointIdentity(identity)));

            if (factory.Credentials == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30203");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            string issuerName = EHealthClient.EnvironmentConfiguration.IssuerName[EHealthClient.EnvironmentConfiguration.Environment];
            // Keeps certificates whose issuer name contains the configured value and that are
            // currently valid, since validOnly is true; if none are left the result is EHC-10211.
            var selectedCertificates = certificates.Find(X509FindType.FindByIssuerName, issuerName, true);

            if (selectedCertificates == null || selectedCertificates.Count == 0)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-10211");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            // Several matches are not an error: the first in collection order is used, and the
            // choice is only logged at Debug level.
            if (selectedCertificates.Count > 1)
            {
                string message = string.Format("Našlo sa viac ako 1 autentifikačných certifikátov pre vydávateľa {0}. Berie sa defaultne prvý: {1}",
                    EHealthClient.EnvironmentConfiguration.IssuerName[EHealthClient.EnvironmentConfiguration.Environment],
                    selectedCertificates[0]);

                Logger?.Debug(message);
            }

            factory.Credentials.SupportInteractive = false;
            factory.Credentials.ClientCertificate.Certificate = selectedCertificates[0];

            byte[] esbExtCertificate;

            try
            {
                string esbCerName = EHealthClient.EnvironmentConfiguration.EsbExtCertificateName[EHealthClient.EnvironmentConfiguration.Environment];
                esbExtCertificate = File.ReadAllBytes(Path.Combine(EHealthClient.GlobalConfiguration.ProgramRootDirectory, esbCerName));
            }
            catch (Exception e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30202", EHealthClient.EnvironmentConfiguration.EsbExtCertificateName[EHealthClient.EnvironmentConfiguration.Environment]);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }

            factory.Credentials.ServiceCertificate.DefaultCertificate = new X509Certificate2(esbExtCertificate);
            factory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
            factory.Credentials.UseIdentityConfiguration = true;

            // ClientViaBehavior sends the messages to SslViaBehaviorUri, while the logical address
            // and DNS identity stay those of ServiceAddress.
            string address2 = EHealthClient.EnvironmentConfiguration.SslViaBehaviorUri[EHealthClient.EnvironmentConfiguration.Environment];
            factory.Endpoint.Behaviors.Add(new ClientViaBehavior(new Uri(address2)));

            return factory;
        }

        /// <summary>
        /// Sends ehRequest once and stores the reply in ResponseEhTalkMessage. certificates is used
        /// only in SSL mode. samlToken is attached to the channel and passed to
        /// ehRequest.Initialize before the request is written to file.
        /// </summary>
        public async Task CallServiceAsync(EhRequestCore ehRequest, SamlToken samlToken, X509Certificate2Collection certificates)
        {
            ChannelFactory<IEHealthSyncService> factory;
            switch (EHealthClient.GlobalConfiguration.SecurityType)
            {
                case SecurityType.Vpn:
                    factory = GetChannelFactoryVpn();
                    break;
                case SecurityType.Ssl:
                    factory = GetChannelFactorySsl(certificates);
                    break;
                default:
                    // A SecurityType other than Vpn or Ssl throws before any factory exists.
                    throw new ArgumentOutOfRangeException();
            }

            IEHealthSyncService channel;
            try
            {
                channel = factory.CreateChannelWithIssuedToken(samlToken.Token);

                ehRequest.Initialize(samlToken);

                await EHealthClient.WriteRequestToFileAsync(ehRequest).ConfigureAwait(false);
            }
            catch
            {
                // Setup failures abort the factory and then rethrow the original exception
                // unchanged.
                factory.Abort();
                throw;
            }

            try
            {
                var PodpisovanieNalezov = ConfigurationManager.AppSettings.Get("SelroLor.eHealth.PodpisovanieNalezov");
                // PodpisVysetrenia runs on the request message, with its message id, before
                // sending. It runs only when the PodpisovanieNalezov setting is exactly "true" and
                // the message class is ZapisZaznamOVysetreni_v5; a missing setting or "True" skips
                // it.
                if (PodpisovanieNalezov != null && PodpisovanieNalezov == "true" && ehRequest.MessageClassName == "ZapisZaznamOVysetreni_v5")
                {
                    EpzpManager.PodpisVysetrenia(ehRequest.RequestEhTalkMessage, ehRequest.MessageId.ToString());
                }
                ehRequest.ResponseEhTalkMessage = await channel.GetDataAsync(ehRequest.RequestEhTalkMessage).ConfigureAwait(false);
            }
            catch (System.TimeoutException e)
            {
                // TimeoutException is caught on its own because it is not a
                // CommunicationException, and EndpointNotFoundException must come before
                // CommunicationException, its base type; only these two pass true as the
                // EhException flag.
                var error = EhErrorManager.GetErrorFromCode("EHC-30302");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, true);
            }
            catch (EndpointNotFoundException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30301");
                Logger?.Error(error.Message);
                throw new EhException(error, e, true);
            }
            catch (CommunicationException e)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30301");
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            catch (Exception e)
            {
                // Anything else, including a failure in PodpisVysetrenia, becomes EHC-30399 naming
                // the request by its ReadableName.
                var error = EhErrorManager.GetErrorFromCode("EHC-30399", ehRequest.ReadableName);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e, false);
            }
            finally
            {
                // The factory is aborted rather than closed after every send attempt, which also
                // tears down the channel created from it.
                factory.Abort();
            }

            // Reached only when a reply arrived: the response is logged and the request finalized;
            // after any failure above neither runs.
            await EHealthClient.WriteResponseToFileAsync(ehRequest).ConfigureAwait(false);

            ehRequest.Finallize();
        }

        /// <summary>
        /// Static logger shared by all instances, set by the static field initializer before any
        /// instance method runs.
        /// </summary>
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
