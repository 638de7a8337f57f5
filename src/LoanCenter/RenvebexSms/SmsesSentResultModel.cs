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
    public class SmsesSentResultModel
    {

        private bool isValidClientField;

        private bool hasChargeField;

        private int smesesCountField;

        private int remainChargeField;

        private bool hasErrorField;

        private string errorField;

        private SmsModel[] smsesField;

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

        public bool HasCharge
        {
            get
            {
                return this.hasChargeField;
            }
            set
            {
                this.hasChargeField = value;
            }
        }

        public int SmesesCount
        {
            get
            {
                return this.smesesCountField;
            }
            set
            {
                this.smesesCountField = value;
            }
        }

        public int RemainCharge
        {
            get
            {
                return this.remainChargeField;
            }
            set
            {
                this.remainChargeField = value;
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

        public SmsModel[] Smses
        {
            get
            {
                return this.smsesField;
            }
            set
            {
                this.smsesField = value;
            }
        }
    }
}
