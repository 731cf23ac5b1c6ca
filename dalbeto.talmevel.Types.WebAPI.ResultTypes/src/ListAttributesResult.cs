using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListAttributesResult : BaseResult
    {
        /// <summary>
        /// Liste der Attribute des Dokumenttypen
        /// </summary>
        public List<DocTypeAttribute> Items { get; set; }

        /// <summary>
        /// Obwohl der Konstruktor im Modelvalidator verwendet wird,
        /// muss er leider nach Aussen sichtbar sein.
        /// </summary>
        public ListAttributesResult()
        {
            // Items starts empty, so no attributes serialize as an empty list rather than null.
            Items = new List<DocTypeAttribute>();
        }

    }
}
