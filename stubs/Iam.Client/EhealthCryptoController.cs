// A plain stand-in for the eHealth identity-provider client (SAML token, eSID, card signing and
// encryption), written for this project. No smart-card reader and no identity provider exist
// here:
// - what needs the card's private key (signing, decrypting, reading the patient's eID, the
//   identifier on the card) refuses with NoSmartcardReadersException;
// - encrypting for NZIS needs the service's certificate, which is not installed here: it refuses
//   with CertificateNotFoundException;
// - the SAML token and the eSID are handed back unsigned, made from the input, so the client can
//   go on building its messages: the token is a SAML 2.0 assertion for the service identifier,
//   valid for one hour; the eSID is base64 XML naming the patient, the token's id and a SHA-256
//   of the message it was made for, and ExtractPatientIdentifierFromEsid reads it back
//   (signature status Invalid, since nothing signs it).
using System;
using System.IdentityModel.Tokens;
using System.Linq;
using System.ServiceModel.Security.Tokens;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using eHealth.Security.Esid;
using Iam.Client.CryptoController;

namespace Iam.Client
{
    public enum PatientData
    {
        None,
        MainData
    }

    public enum PresenceConfirmationLevel
    {
        None,
        Low,
        Middle,
        High
    }

    public class EhealthCryptoController
    {
        private static readonly XNamespace Saml = "urn:oasis:names:tc:SAML:2.0:assertion";
        private static readonly XNamespace EsidNs = "urn:stand-in:esid";

        private static Exception NoReader() => new NoSmartcardReadersException("Nie je pripojená žiadna čítačka kariet.");

        public string GetHealthProfessionalIdentifier() => throw NoReader();

        public SecurityToken GetSamlTokenForHealthProfessional(string serviceIdentifier)
        {
            var id = "_" + Guid.NewGuid().ToString("N");
            var issued = DateTime.UtcNow;
            var expires = issued.AddHours(1);
            var assertion = new XElement(Saml + "Assertion",
                new XAttribute("ID", id),
                new XAttribute("Version", "2.0"),
                new XAttribute("IssueInstant", XmlConvert.ToString(issued, XmlDateTimeSerializationMode.Utc)),
                new XElement(Saml + "Issuer", "Iam.Client stand-in"),
                new XElement(Saml + "Conditions",
                    new XAttribute("NotBefore", XmlConvert.ToString(issued, XmlDateTimeSerializationMode.Utc)),
                    new XAttribute("NotOnOrAfter", XmlConvert.ToString(expires, XmlDateTimeSerializationMode.Utc)),
                    new XElement(Saml + "AudienceRestriction", new XElement(Saml + "Audience", serviceIdentifier))));

            var document = new XmlDocument();
            document.LoadXml(assertion.ToString(SaveOptions.DisableFormatting));

            var proofKey = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(proofKey);

            return new GenericXmlSecurityToken(document.DocumentElement, new BinarySecretSecurityToken(proofKey), issued, expires,
                new SamlAssertionKeyIdentifierClause(id), new SamlAssertionKeyIdentifierClause(id), null);
        }

        public string GetPatientData(PatientData data, PresenceConfirmationLevel level) => throw NoReader();

        public string GetPatientData(PatientData data, PresenceConfirmationLevel level, string cardReaderMessage) => throw NoReader();

        public byte[] EncryptForNzis(byte[] data) =>
            throw new CertificateNotFoundException("Certifikát NZIS pre šifrovanie nie je nainštalovaný.");

        public string SignXmlDocumentByHealthProfessional(string xml) => throw NoReader();

        public byte[] DecryptDataForHealthProfessional(byte[] data) => throw NoReader();

        public string CreateEsid(string patientIdentifier, SecurityToken samlToken, string requestXml)
        {
            if (string.IsNullOrWhiteSpace(patientIdentifier))
                throw new ArgumentException("Chýba identifikátor pacienta.", nameof(patientIdentifier));
            if (samlToken == null)
                throw new ArgumentNullException(nameof(samlToken));

            string hash = null;
            if (requestXml != null)
                using (var sha = SHA256.Create())
                    hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(requestXml)));

            var esid = new XElement(EsidNs + "Esid",
                new XElement(EsidNs + "PatientIdentifier", patientIdentifier),
                new XElement(EsidNs + "SamlTokenId", samlToken.Id),
                new XElement(EsidNs + "IssueInstant", XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc)),
                hash == null ? null : new XElement(EsidNs + "CompositionHash", hash));

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(esid.ToString(SaveOptions.DisableFormatting)));
        }

        public void ExtractPatientIdentifierFromEsid(string base64EncodedEsid, out string patientIdentifier,
            out CompositionHashCollection compositionHashes, out EsidSignatureStatus signatureStatus)
        {
            var esid = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedEsid)));
            patientIdentifier = (string)esid.Element(EsidNs + "PatientIdentifier");
            compositionHashes = new CompositionHashCollection();
            compositionHashes.AddRange(esid.Elements(EsidNs + "CompositionHash").Select(e => e.Value));
            signatureStatus = EsidSignatureStatus.Invalid;
        }
    }
}
