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
    public class SmsesModel
    {

        private SmsModel[] smsesField;

        private int startDateField;

        private int endDateField;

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

        public int StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        public int EndDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }
    }
}
