using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LoanCenter.RenvebexSms
{
    [GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class SmsPatternRequestsModel
    {

        private bool isValidClientField;

        private bool hasErrorField;

        private string errorField;

        public bool IsValidClient
        {
            get
            {
                return this.isValidClientField;
            }
            set
            {
                this.isValidClientField = value;
            }
        }

        public bool HasError
        {
            get
            {
                return this.hasErrorField;
            }
            set
            {
                this.hasErrorField = value;
            }
        }

        public string Error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
            }
        }
    }
}
