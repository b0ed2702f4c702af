/*
 * Defines the error codes used across the eHealth module, one public string constant per code.
 * Each value is "EHC-" followed by the five digits in the constant's name. EhErrorManager keys its
 * message dictionary on these values, so a message is found by the value and not by the field
 * name. Every constant here has a message registered there; a new constant added without one would
 * yield only the default unknown-error text.
 */
namespace SelroLor.EHealth
{
    /// <summary>
    /// The class holds only const fields. C# copies constants into the code that uses them when
    /// that code is built, so changing a value here reaches other assemblies only after they are
    /// rebuilt.
    /// </summary>
    public class EhErrorCodes
    {
        /// <summary>
        /// The first digit matches the region where EhErrorManager registers the message: 1 for the
        /// client region, 3 and 4 for the server region, 6 for the code list region. The 999xx
        /// codes have a region of their own.
        /// </summary>
        public const string SP10101 = "EHC-10101";
        public const string SP10102 = "EHC-10102";
        public const string SP10103 = "EHC-10103";
        public const string SP10104 = "EHC-10104";
        public const string SP10105 = "EHC-10105";
        public const string SP10106 = "EHC-10106";
        public const string SP10201 = "EHC-10201";
        public const string SP10202 = "EHC-10202";
        public const string SP10203 = "EHC-10203";
        public const string SP10204 = "EHC-10204";
        public const string SP10205 = "EHC-10205";
        public const string SP10206 = "EHC-10206";
        public const string SP10207 = "EHC-10207";
        public const string SP10208 = "EHC-10208";
        public const string SP10209 = "EHC-10209";
        public const string SP10210 = "EHC-10210";
        public const string SP10211 = "EHC-10211";
        public const string SP10212 = "EHC-10212";
        public const string SP10213 = "EHC-10213";
        public const string SP10214 = "EHC-10214";
        public const string SP10215 = "EHC-10215";
        public const string SP10216 = "EHC-10216";
        public const string SP10217 = "EHC-10217";
        public const string SP10301 = "EHC-10301";
        public const string SP10302 = "EHC-10302";
        public const string SP10303 = "EHC-10303";
        public const string SP10304 = "EHC-10304";
        public const string SP10305 = "EHC-10305";
        public const string SP10306 = "EHC-10306";
        public const string SP10307 = "EHC-10307";
        public const string SP10308 = "EHC-10308";
        public const string SP10309 = "EHC-10309";
        public const string SP10310 = "EHC-10310";
        public const string SP10311 = "EHC-10311";
        public const string SP10312 = "EHC-10312";
        public const string SP10313 = "EHC-10313";
        public const string SP10401 = "EHC-10401";
        public const string SP10402 = "EHC-10402";
        public const string SP10403 = "EHC-10403";
        public const string SP10404 = "EHC-10404";
        public const string SP10405 = "EHC-10405";
        public const string SP10406 = "EHC-10406";
        public const string SP10501 = "EHC-10501";
        public const string SP10502 = "EHC-10502";
        public const string SP10504 = "EHC-10504";
        public const string SP10505 = "EHC-10505";
        public const string SP10506 = "EHC-10506";
        public const string SP10601 = "EHC-10601";
        public const string SP10602 = "EHC-10602";
        public const string SP10603 = "EHC-10603";
        public const string SP10604 = "EHC-10604";
        public const string SP10701 = "EHC-10701";
        public const string SP30101 = "EHC-30101";
        public const string SP30102 = "EHC-30102";
        public const string SP30103 = "EHC-30103";
        public const string SP30104 = "EHC-30104";
        public const string SP30105 = "EHC-30105";
        public const string SP30106 = "EHC-30106";
        public const string SP30107 = "EHC-30107";
        public const string SP30108 = "EHC-30108";
        public const string SP30109 = "EHC-30109";
        public const string SP30201 = "EHC-30201";
        public const string SP30202 = "EHC-30202";
        public const string SP30203 = "EHC-30203";
        public const string SP30204 = "EHC-30204";
        public const string SP30205 = "EHC-30205";
        public const string SP30206 = "EHC-30206";
        public const string SP30207 = "EHC-30207";
        public const string SP30208 = "EHC-30208";
        public const string SP30209 = "EHC-30209";
        public const string SP30301 = "EHC-30301";
        public const string SP30302 = "EHC-30302";
        public const string SP30303 = "EHC-30303";
        public const string SP30304 = "EHC-30304";
        public const string SP30305 = "EHC-30305";
        public const string SP30399 = "EHC-30399";
        /// <summary>
        /// Declaration order does not matter to the lookup: SP39999 sits among the 303xx and 304xx
        /// codes and is found by its value like any other.
        /// </summary>
        public const string SP39999 = "EHC-39999";
        public const string SP30401 = "EHC-30401";
        public const string SP30402 = "EHC-30402";
        public const string SP30403 = "EHC-30403";
        public const string SP40201 = "EHC-40201";
        public const string SP40202 = "EHC-40202";
        public const string SP40203 = "EHC-40203";
        public const string SP40299 = "EHC-40299";

        /// <summary>
        /// The SP60101 message takes one argument, which is inserted between quotes; SP60102 takes
        /// none.
        /// </summary>
        public const string SP60101 = "EHC-60101";
        public const string SP60102 = "EHC-60102";

        /// <summary>
        /// Neither 999xx message has placeholders, so any arguments passed with them are ignored.
        /// </summary>
        public const string SP99994 = "EHC-99994";
        public const string SP99995 = "EHC-99995";
    }
}
