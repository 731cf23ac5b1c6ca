using System;
using System.ComponentModel;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Art des Feldes
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// No description
        /// </summary>
        [Description("Nicht angegeben")]
        None = 0,

        /// <summary>
        /// Das Feld ist ein string
        /// </summary>
        [Description("Text")]
        String = 1,

        /// <summary>
        /// Das Feld ist ein Integer
        /// </summary>
        [Description("Ganzzahl")]
        Integer = 2,

        /// <summary>
        /// Das Feld ist ein Double
        /// </summary>
        [Description("Zahl mit Nachkommastellen")]
        Double = 3,

        /// <summary>
        /// Das Feld ist ein Date
        /// </summary>
        [Description("Datum")]
        Date = 4,

        /// <summary>
        /// Das Feld ist ein DateTime
        /// </summary>
        [Description("Datum und Uhrzeit")]
        DateTime = 5,

        /// <summary>
        /// Das Feld ist ja/nein feld
        /// </summary>
        [Description("Ja / Nein")]
        Boolean = 6,

        /// <summary>
        /// Das Feld ist ein Kennwortfeld
        /// </summary>
        [Description("Kennwort")]
        Password = 7
    }


    /// <summary>
    /// Typ eines Dokumentenattributs aus Sicht vom Desktop Client
    /// </summary>
    public enum DocumentAttributeType
    {
        /// <summary>
        /// 0 means no type is assigned. The numeric values are part of the client contract, so
        /// existing members must not be renumbered.
        /// </summary>
        [Description("Nicht zugewiesen")]
        None = 0,
        /// <summary>
        /// Single-line text.
        /// </summary>
        [Description("Text")]
        Text = 1,
        /// <summary>
        /// Text that may span several lines.
        /// </summary>
        [Description("Mehrzeiliger Text")]
        MultilineText = 2,
        /// <summary>
        /// A plain number.
        /// </summary>
        [Description("Numerisch")]
        Numeric = 3,
        /// <summary>
        /// An amount of money.
        /// </summary>
        [Description("Währung")]
        Currency = 4,
        /// <summary>
        /// Shares the value 5 with FieldType.DateTime, but the two enums are separate types.
        /// </summary>
        [Description("Datum & Uhrzeit")]
        DateTime = 5
    }    
}
