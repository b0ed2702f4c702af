/*
 * Declares the two provider interfaces that other code calls through, the shared enums IconStyle,
 * TypChyby, LorreRoRolastring and PotvrdenieTyp, and local definitions of attribute types under
 * the Microsoft.CodeAnalysis and System.Runtime.CompilerServices namespaces. The attribute classes
 * only store the constructor argument in a public readonly field.
 */
using System;
using Microsoft.Win32;
using System.Windows.Interop;

using LekarOnlineRest.Extension;
using LekarOnlineRest.Model;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace LekarOnlineRest {
    /// <summary>
    /// Lets callers get RozsireneNastavenia and hand PacientHost, Ziadost and DekurzHost objects to
    /// whatever implements it; the meaning of the returned values is up to the implementer.
    /// </summary>
    public interface ISpravyDataProvider {
        RozsireneNastavenia RozsireneNastavenia { get; }
        int OtvorKartu(PacientHost pacientHost);
        bool SpracujZiadost(Ziadost ziadost);
        bool ZapisDekurz(PacientHost pacientHost, DekurzHost dekurz);
    }
    public interface ISablonaReceptovDataProvider {
        SablonaReceptov DajSablonuReceptov(PacientHost pacient);
        SablonaReceptov DajMinulePredpisy(PacientHost pacient);
        /// <summary>
        /// Takes an error number, a line number, the procedure name, the error text and its
        /// content, and reports success as a bool.
        /// </summary>
        bool OdosliChybu(int cisloChyby, int cisloRiadku, string procedura, string chyba, string obsahChyby);
    }

}
namespace LekarOnlineRest {
    public enum IconStyle { Lined, Filled }
    /// <summary>
    /// Explicit values keep the numbers stable when they are stored or passed as int. No member is
    /// 0, so default(TypChyby) matches no named value.
    /// </summary>
    public enum TypChyby {
        Error = 1,
        Info = 2,
        Warning = 3
    }
}

namespace LekarOnlineRest.Model {
    public enum LorreRoRolastring {
        Vendor,
        Lekar,
        Pacient,
        Lekaren
    }
    /// <summary>
    /// Only NONE carries a Description, and its text is empty.
    /// </summary>
    public enum PotvrdenieTyp {
        [Description("")]
        NONE,
        CERTIFIKAT_COVID,
        VYMENNY_LISTOK,

    }
}

namespace Microsoft.CodeAnalysis {
    internal sealed class EmbeddedAttribute : Attribute {

    }
}

namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute {
        public readonly byte[] NullableFlags;
        /// <summary>
        /// A single flag is wrapped in a one-element array, so NullableFlags is always an array.
        /// </summary>
        public NullableAttribute(byte c) => NullableFlags = new byte[] { c };
        public NullableAttribute(byte[] c) => NullableFlags = c;
    }
}

namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute {
        public readonly byte Flag;
        public NullableContextAttribute(byte c) => Flag = c;
    }
}

namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute {
        public readonly int Version;
        public RefSafetyRulesAttribute(int c) => Version = c;
    }
}
