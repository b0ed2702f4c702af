/*
 * Carries the details of one smart card event: the reader, the card's status and type, an
 * attribute with its value, and a message.
 */
using System;

namespace SelroLor.EHealth.Modules.SmartCard
{
    /// <summary>
    /// Event data pre promenu stavu cipovej karty
    /// </summary>
    public class SmartCardEventArgs
    {
        public String Attribute { get; set; }
        public String Name { get; set; }
        public SmartCardStatus Status { get; set; }
        public SmartCardType Type { get; set; }
        public Object Value { get; set; }
        public String Message { get; set; }
        public String ReaderName { get; set; }
    }
}
