using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Ein Attribut als Teil eines Dokumenttyps
    /// </summary>
    public class DocTypeAttribute
    {
        /// <summary>
        /// Attribute as defined on a document type, without a value; DocumentAttribute adds the
        /// value.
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
        /// Length and Rows are size hints for the input field; how they are used depends on
        /// DataType.
        /// </summary>
        public int Length { get; set; }

        public int Rows { get; set; }
    }
}
