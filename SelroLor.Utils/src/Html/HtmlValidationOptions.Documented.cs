using System.Linq;

namespace SelroLor.Utils.Html
{
    /// <summary>
    /// How HTML markup is handled when content is cleaned; RemoveAll is value 0 and so is the
    /// default of an unset field.
    /// </summary>
    public enum HtmlValidationOptions
    {
        /// <summary>
        /// Remove All options from the HTML syntax - any tags: left from the concreate encoding
        /// </summary>
        RemoveAll = 0,

        /// <summary>
        /// Keep the standart content within the HTML encoded tags - bold will be still bold, ul/ol/li will be kept
        /// Only issues like span or styles shall be removed - that is the idea
        /// </summary>
        KeepContent = 1,

        /// <summary>
        /// Replaces encoded tags with the desired value - no introduced values to be used
        /// </summary>
        Replace = 2,

        /// <summary>
        /// Custom instance will be passed that can handle the concreate issue
        /// </summary>
        Custom = 3,
    }
}
