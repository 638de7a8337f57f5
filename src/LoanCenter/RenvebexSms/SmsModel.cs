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
    public class SmsModel
    {

        private long localIdField;

        private long webIdField;

        private long toNoField;

        private string textField;

        private string toNameField;

        public long LocalId
        {
            get
            {
                return this.localIdField;
            }
            set
            {
                this.localIdField = value;
            }
        }

        public long WebId
        {
            get
            {
                return this.webIdField;
            }
            set
            {
                this.webIdField = value;
            }
        }

        public long ToNo
        {
            get
            {
                return this.toNoField;
            }
            set
            {
                this.toNoField = value;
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

        public string ToName
        {
            get
            {
                return this.toNameField;
            }
            set
            {
                this.toNameField = value;
            }
        }
    }
}
