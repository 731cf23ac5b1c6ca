/*
 * Wraps a copy of an FxDocTypeAttribute for display, adding localized text for its data type,
 * length and rows. The constructor copies the source values, then passes the data type code to a
 * write-only setter that picks the label and decides whether length and rows are shown.
 */
using TALMEVEL.CAPI.Types;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.DocTypeManager
{
	public class DocTypeAttribute : FxDocTypeAttribute
	{
		private int rows { get; set; }
		private int length { get; set; }

		/// <summary>
		/// Codes 1 and 2 show length and rows as text, while codes 3 to 5 blank them; for example,
		/// code 3 gives the numeric label with empty StrLength and StrRows.
		/// </summary>
		private int strDataType
		{
			set
			{
				switch (value)
				{
					case 1:
						StrDataType = DALSAVELLanguage.getString("FDXGUIDocTypeManagerDocTypeAttributeText");
						StrLength = length.ToString();
						StrRows = rows.ToString();
						break;
					case 2:
						StrDataType = DALSAVELLanguage.getString("FDXGUIDocTypeManagerDocTypeAttributeMultilineText");
						StrLength = length.ToString();
						StrRows = rows.ToString();
						break;
					case 3:
						StrDataType = DALSAVELLanguage.getString("FDXGUIDocTypeManagerDocTypeAttributeNumeric");
						StrLength = string.Empty;
						StrRows = string.Empty;
						break;
					case 4:
						StrDataType = DALSAVELLanguage.getString("FDXGUIDocTypeManagerDocTypeAttributeCurrency");
						StrLength = string.Empty;
						StrRows = string.Empty;
						break;
					case 5:
						StrDataType = DALSAVELLanguage.getString("FDXGUIDocTypeManagerDocTypeAttributeDateTime");
						StrLength = string.Empty;
						StrRows = string.Empty;
						break;
					// Any other code leaves StrLength and StrRows unassigned, so they stay null
					// after construction.
					default:
						StrDataType = DALSAVELLanguage.getString("FDXGUIDocTypeManagerDocTypeAttributeUnkown");
						break;
				}
			}
		}

		public string StrDataType { get; set; }

		public string StrLength { get; set; }

		public string StrRows { get; set; }

		public DocTypeAttribute(FxDocTypeAttribute dalsavelDocTypeAttribute)
		{
			Id = dalsavelDocTypeAttribute.Id;
			Name = dalsavelDocTypeAttribute.Name;
			rows = dalsavelDocTypeAttribute.Rows;
			Rows = rows;
			length = dalsavelDocTypeAttribute.Length;
			Length = length;
			DataType = dalsavelDocTypeAttribute.DataType;
			// This must follow the assignments to rows and length, because the setter reads both
			// for codes 1 and 2.
			strDataType = dalsavelDocTypeAttribute.DataType;
		}
	}
}
