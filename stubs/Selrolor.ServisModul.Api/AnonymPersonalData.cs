// A stand-in for the service-module API contracts, written for this project:
// the anonymised personal-data records the eHealth client encrypts and decrypts as XML.
using System;
using System.Collections.Generic;

namespace Selrolor.ServisModul.Api
{
    [Serializable]
    public class AnonymPersonalDataPlain
    {
        public string AsId { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public short YearOfBirth { get; set; }
    }

    [Serializable]
    public class AnonymPersonalDataListPlain
    {
        public List<AnonymPersonalDataPlain> AnonymPersonalDataPlain { get; set; } = new List<AnonymPersonalDataPlain>();
    }
}
