using System;

using System.CodeDom.Compiler;
using System.ComponentModel;

namespace TALMEVEL.CAPI
{
    public class Credentials
    {
        [GeneratedCode("System.Xml", "2.0.50727.3038")]
        [Serializable()]
        [System.Diagnostics.DebuggerStepThrough()]
        [System.ComponentModel.DesignerCategory("code")]
        [System.Xml.Serialization.XmlType(AnonymousType = true)]
        [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
        public class clsMain
        {
        }
    }
}
