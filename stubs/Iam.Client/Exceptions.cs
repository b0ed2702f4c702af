// A plain stand-in for the eHealth identity-provider client, written for this project:
// the exceptions the client's callers catch.
using System;

namespace Iam.Client
{
    public class UnableContactIdentityProviderException : Exception
    {
        public UnableContactIdentityProviderException(string message = null, Exception inner = null) : base(message, inner) { }
    }

    public class SecureChannelFailureException : Exception
    {
        public SecureChannelFailureException(string message = null, Exception inner = null) : base(message, inner) { }
    }

    public class TooManyCertificatesFoundException : Exception
    {
        public TooManyCertificatesFoundException(string message = null, Exception inner = null) : base(message, inner) { }
    }

    public class CertificateNotFoundException : Exception
    {
        public CertificateNotFoundException(string message = null, Exception inner = null) : base(message, inner) { }
    }

    public class RequestedOperationFailedException : Exception
    {
        public RequestedOperationFailedException(string message = null, Exception inner = null) : base(message, inner) { }
    }
}

namespace Iam.Client.CryptoController
{
    public class SmartCardNotPresentException : Exception
    {
        public SmartCardNotPresentException(string message = null, Exception inner = null) : base(message, inner) { }
    }

    public class NoSmartcardReadersException : Exception
    {
        public NoSmartcardReadersException(string message = null, Exception inner = null) : base(message, inner) { }
    }
}

namespace Iam.Client.StsLib.Metadata
{
    public class TrustFailureException : Exception
    {
        public TrustFailureException(string message = null, Exception inner = null) : base(message, inner) { }
    }

    public class UnknownServiceIdentifierException : Exception
    {
        public UnknownServiceIdentifierException(string message = null, Exception inner = null) : base(message, inner) { }
    }
}
