/*
 * Units from seconds up to months for expressing an expiration.
 */
using SelroLor.Utils;
using System.Web;

namespace SelroLor.WinRecepcia
{
    public enum ExpirationTimeUnit
    {
        Seconds,
        Minutes,
        Hours,
        Days,
        Months
    } 
}
