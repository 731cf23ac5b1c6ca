using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Ein zu einem Dokument passendes Attribut
    /// </summary>
    public class DocumentAttribute
    {
        /// <summary>
        /// Same fields as DocTypeAttribute plus Value, which carries this document's entry as a
        /// string whatever the DataType.
        /// </summary>
        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// <ul>
        /// <li>0 = STRING</li>
        /// <li>1 = EDIT</li>
        /// <li>2 = DATETIME</li>
        /// <li>3 = CUSTOM_PICKER</li>
        /// <li>4 = CHECKBOX</li>
        /// <li>7 = READONLY</li>
        /// <li>13 = ATTRIBUTE_COUNTERPART_EMAIL_ADDRESS</li>
        /// <li>14 = ATTRIBUTE_EMAIL_ADDRESS_OR_DOMAIN</li>
        /// <li>15 = ATTRIBUTE_POWERED_BY_TAXBRAIN</li>
        /// <li>16 = TOP_10_INDICATOR</li>
        /// <li>17 = CLASSIFICATION_ANALYSIS</li>
        /// <li>18 = ONLY_SIMULATION_FOR_COUNTERPART</li>
        /// <li>19 = COUNTERPART_EMAIL_ADDRESS</li>
        /// <li>20 = EMAIL_ADDRESS_OR_DOMAIN</li>
        /// <li>21 = TAG</li>
        /// <li>22 = LIST</li>
        /// </ul>
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// Dates, checkboxes and lists also arrive here as text, so clients parse Value according
        /// to DataType.
        /// </summary>
        public string Value { get; set; }

        public int Length { get; set; }

        public int Rows { get; set; }
    }
}
