using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System;
using System.Xml.Serialization;

namespace SelroLor.EHealth.Xsd.EhrExtract
{
    /// <remarks/>
    [Serializable()]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "CEN/13606/RM")]
    [XmlRoot(Namespace = "CEN/13606/RM",IsNullable = false)]
    public partial class EHR_EXTRACT
    {
        private IIEhrSystem ehr_systemField;

        private IIEhrId ehr_idField;

        private IISubjectOfCare subject_of_careField;

        private TS time_createdField;

        private II authorising_partyField;

        private string rm_idField;

        private FOLDER[] foldersField;

        private COMPOSITION[] all_compositionsField;

        private EXTRACT_CRITERIA[] criteriaField;

        private IDENTIFIED_ENTITY[] demographic_extractField;

        public EHR_EXTRACT()
        {
            this.rm_idField = "EN13606";
        }

        /// <remarks/>
        public IIEhrSystem ehr_system
        {
            get
            {
                return this.ehr_systemField;
            }
            set
            {
                this.ehr_systemField = value;
            }
        }

        /// <remarks/>
        public IIEhrId ehr_id
        {
            get
            {
                return this.ehr_idField;
            }
            set
            {
                this.ehr_idField = value;
            }
        }

        /// <remarks/>
        public IISubjectOfCare subject_of_care
        {
            get
            {
                return this.subject_of_careField;
            }
            set
            {
                this.subject_of_careField = value;
            }
        }

        /// <remarks/>
        public TS time_created
        {
            get
            {
                return this.time_createdField;
            }
            set
            {
                this.time_createdField = value;
            }
        }

        /// <remarks/>
        public II authorising_party
        {
            get
            {
                return this.authorising_partyField;
            }
            set
            {
                this.authorising_partyField = value;
            }
        }

        /// <remarks/>
        public string rm_id
        {
            get
            {
                return this.rm_idField;
            }
            set
            {
                this.rm_idField = value;
            }
        }

        /// <remarks/>
        [XmlElement("folders")]
        public FOLDER[] folders
        {
            get
            {
                return this.foldersField;
            }
            set
            {
                this.foldersField = value;
            }
        }

        /// <remarks/>
        [XmlElement("all_compositions")]
        public COMPOSITION[] all_compositions
        {
            get
            {
                return this.all_compositionsField;
            }
            set
            {
                this.all_compositionsField = value;
            }
        }

        /// <remarks/>
        [XmlElement("criteria")]
        public EXTRACT_CRITERIA[] criteria
        {
            get
            {
                return this.criteriaField;
            }
            set
            {
                this.criteriaField = value;
            }
        }

        /// <remarks/>
        [XmlElement("demographic_extract")]
        public IDENTIFIED_ENTITY[] demographic_extract
        {
            get
            {
                return this.demographic_extractField;
            }
            set
            {
                this.demographic_extractField = value;
            }
        }
    }
}
