using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Common;
using SelroLor.EHealth.Bl.Exam;
using SelroLor.EHealth.Dal;

namespace SelroLor.EHealth.Bl.Exam
{
    /// <summary>
    /// Reprezentácia info dát rušenia vyšetrenia na serveri.
    /// </summary>
    public class CancelExamInfoData : InfoDataBase
    {
        /// <summary>
        /// The current name for the examination id; queued JSON from older senders fills it through
        /// ExaminationRecordId.
        /// </summary>
        public int ExamId { get; set; }

        /// <summary>
        /// Len pre deserializáciu z frontového JSON stringu.
        /// </summary>
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        public int ExaminationRecordId { get { return this.ExamId; } set { this.ExamId = value; } }

        /// <summary>
        /// Id výmenného lístka, ak nejde o storno vyšetrenia, ale o storno výmenného lístka.
        /// </summary>
        public int ExchangeDocId { get; set; }

        /// <summary>
        /// Len pre deserializáciu z frontového JSON stringu.
        /// </summary>
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        public string ExtId { get { return this.ExtIdValue; } set { this.ExtIdValue = value; } }

        /// <summary>
        /// Pairs the cancel message with a request; none of this class's own code reads it.
        /// </summary>
        public string RequestId { get; set; }

        /// <summary>
        /// Type compares these strings exactly, including case, so the queue producer must send
        /// exactly the same text.
        /// </summary>
        public const string CancelExamType = "cancelExam";
        public const string CancelExchangeDocType = "cancelExchangeDoc";

        /// <summary>
        /// Typ storna.
        /// 
        /// Storno vyšetrenia = "cancelExam".
        /// 
        /// Storno výmenného lístka = "cancelExchangeDoc".
        /// </summary>
        public string Type { get; set; } = CancelExamInfoData.CancelExamType;

        /// <summary>
        /// Any Type other than CancelExamType, including null or an unknown value, shows as an
        /// exchange ticket cancellation.
        /// </summary>
        public string TypeDisplayName { get { return this.Type == CancelExamType ? "storno vyšetrenia" : "storno výmenného lístka"; } }
    }

    /// <summary>
    /// Queue message for sending an examination or its exchange tickets. The obsolete properties
    /// let JSON with older field names still deserialize into the current ones.
    /// </summary>
    public class SendExamInfoData : InfoDataBase
    {
        /// <summary>
        /// Filled either directly or through the obsolete ExaminationRecordId alias used in older
        /// queued JSON.
        /// </summary>
        public int ExamId { get; set; }

        /// <summary>
        /// Len pre deserializáciu z frontového JSON stringu.
        /// </summary>
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        public int ExaminationRecordId { get { return this.ExamId; } set { this.ExamId = value; } }

        /// <summary>
        /// Len pre deserializáciu z frontového JSON stringu.
        /// </summary>
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        public string ExtId { get { return this.ExtIdValue; } set { this.ExtIdValue = value; } }

        /// <summary>
        /// Len pre deserializáciu z frontového JSON stringu.
        /// </summary>
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        public string ExchangeDocExtId { get { return this.ExchangeDocExtIdValues; } set { this.ExchangeDocExtIdValues = value; } }

        /// <summary>
        /// Len pre deserializáciu z frontového JSON stringu.
        /// </summary>
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        public string ExchangeDocId { get { return this.ExchangeDocIds; } set { this.ExchangeDocIds = value; } }

        /// <summary>
        /// Kept as a single string, not a list; the obsolete ExchangeDocExtId alias writes into it
        /// too.
        /// </summary>
        public string ExchangeDocExtIdValues { get; set; }

        /// <summary>
        /// A string, while the obsolete alias ExchangeDocId with the same role is also a string, so
        /// older JSON stores its value here unchanged.
        /// </summary>
        public string ExchangeDocIds { get; set; }

        public bool IsDraft { get; set; }

        public string RequestId { get; set; }

        /// <summary>
        /// Identifikátor reštrikcie.
        /// 
        /// Nula znamená bez reštrikcie.
        /// </summary>
        public int RestrictionId { get; set; }

        /// <summary>
        /// Externý identifikátor reštrikcie. Null znamená bez reštrikcie.
        /// </summary>
        public string RestrictionExtIdValue { get; set; }

        /// <summary>
        /// Type always holds one of these two current names once an old name has been set, because
        /// the setter maps the old names onto them.
        /// </summary>
        public const string SendExamType = "sendExam";
        public const string SendExchangeDocsType = "sendExchangeDocs";

        /// <summary>
        /// Name used by older queued messages; it is only compared in the Type setter, so it must
        /// remain until those messages are gone.
        /// </summary>
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        private const string OldSendExamType = "examinationRecords";
        [Obsolete("Nepoužívať.\nLen pre účely deserializácie z frontového JSON string-u.\nOdstrániť po čase, za ktorý by sa z fronty od lekárov mohli 'minúť' vyšetrenia, ktoré boli posielané pred eVv7.")]
        private const string OldSendExchangeDocsType = "exchangeDocs";

        /// <summary>
        /// Typ tohto zápisu.
        /// 
        /// Zápis vyšetrenia = "sendExam".
        /// 
        /// Zápis výmenných lístkov = "sendExchangeDocs".
        /// </summary>
        public string Type
        {
            get { return _type; }
            // Maps the old names onto the new ones: "examinationRecords" becomes "sendExam",
            // "exchangeDocs" becomes "sendExchangeDocs", and any other value, including null, is
            // kept as given.
            set { _type = value == OldSendExamType ? SendExamType :value == OldSendExchangeDocsType? SendExchangeDocsType : value; }
        }
        /// <summary>
        /// A message deserialized without a Type therefore stays an examination send.
        /// </summary>
        private string _type = SendExamInfoData.SendExamType;

        /// <summary>
        /// Reads the field after old names are mapped; any value other than SendExamType shows as
        /// an exchange ticket send.
        /// </summary>
        public string TypeDisplayName { get { return this._type == SendExamType ? "zápis vyšetrenia" : "zápis výmenných lístkov"; } }
    }
}
