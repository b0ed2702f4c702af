// A stand-in for the eHealth eSID security library, written for this project:
// only the types the client names when it reads an eSID.
using System.Collections.Generic;

namespace eHealth.Security.Esid
{
    /// <summary>Hashes of the compositions an eSID was issued for.</summary>
    public class CompositionHashCollection : List<string>
    {
    }

    /// <summary>Outcome of the eSID signature check.</summary>
    public enum EsidSignatureStatus
    {
        Unknown,
        Valid,
        Invalid
    }
}
