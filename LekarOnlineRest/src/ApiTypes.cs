/*
 * Plain property containers for error replies: ApiRestChyba gathers error strings, an optional
 * status code, message, code, details, arbitrary data and a display text; ValidacnaChyba pairs a
 * name with reasons.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LekarOnlineRest
{
    public class ApiRestChyba
    {
        public List<string> errors { get; set; }
        public int? statusCode { get; set; }
        public string message { get; set; }
        public string code { get; set; }
        public List<string> details { get; set; }
        public object data { get; set; }
        public string hlaskaNaZobrazenie { get; set; }
    }
    public class ValidacnaChyba
    {
        public string name { get; set; }
        public List<string> reasons { get; set; }
    }
}
