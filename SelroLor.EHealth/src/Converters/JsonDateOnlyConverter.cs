/*
 * A Newtonsoft.Json converter that serializes DateTime values as yyyy-MM-dd text, which drops the
 * time of day.
 */
using Newtonsoft.Json.Converters;

namespace SelroLor.EHealth.Converters
{
    public class JsonDateOnlyConverter : IsoDateTimeConverter
    {
        public JsonDateOnlyConverter()
        {
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
