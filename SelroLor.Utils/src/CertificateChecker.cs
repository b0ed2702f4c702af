/*
 * Reports whether the current user's intermediate certification authority store or trusted root
 * store holds a certificate matching the given subject name. Each method opens its store read-only
 * and searches with FindBySubjectName, which matches any subject containing the text. validOnly is
 * true, so certificates that fail validation are not counted, and one or more matches gives true.
 */
using System.Security.Cryptography.X509Certificates;

namespace SelroLor.Utils
{
    public static class CertificateChecker
    {
        public static bool HasIntermediateCertificate(string certificateName)
        {
            X509Store certStore = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
            certStore.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certCollection = certStore.Certificates.Find(X509FindType.FindBySubjectName, certificateName, true);
            return certCollection.Count > 0;
        }

        public static bool HasRootCertificate(string certificateName)
        {
            X509Store certStore = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            certStore.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certCollection = certStore.Certificates.Find(X509FindType.FindBySubjectName, certificateName, true);
            return certCollection.Count > 0;
        }
    }
}
