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
    public class SmsPatternModel
    {

        private long idField;

        private SmsPatternTypes smsPatternTypeField;

        private string textField;

        public long ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public SmsPatternTypes SmsPatternType
        {
            get
            {
                return this.smsPatternTypeField;
            }
            set
            {
                this.smsPatternTypeField = value;
            }
        }

        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
}
