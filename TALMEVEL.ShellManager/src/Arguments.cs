using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace TALMEVEL.ShellManager
{
	/// <summary>
	/// Parses command-line switches into a case-insensitive name/value map; StringDictionary
	/// lowercases keys, so "-Install" and "-install" are the same switch.
	/// </summary>
	public class Arguments
	{
        /// <summary>
        /// Variables
        /// </summary>
		StringDictionary Parameters;

        /// <summary>
        /// Konstruktor
        /// </summary>
		public Arguments(string[] Args)
		{
			Parameters = new StringDictionary();
			// Splits off a leading "-", "--" or "/" and the first "=" or ":"; with a limit of 3,
			// "/param3:"Test-:-work"" yields "", "param3", the quoted value, so later colons stay
			// in the value.
			Regex Spliter = new Regex(@"^-{1,2}|^/|=|:",RegexOptions.IgnoreCase | RegexOptions.Compiled);
			// Strips one optional quote at each end, e.g. "'--=nice=--'" becomes "--=nice=--".
			Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",RegexOptions.IgnoreCase | RegexOptions.Compiled);

			string Parameter = null;
			string[] Parts;

            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3:"Test-:-work" /param4=happy -param5 '--=nice=--'
            foreach(string Txt in Args)
			{
                // Look for new parameters (-,/ or --) and a
                // possible enclosed value (=,:)
                Parts = (Parameter != null && !Regex.IsMatch(Txt, @"^(-{1,2}|/)")) ? new string[] { Txt } : Spliter.Split(Txt, 3);

				// One part means a bare value, two means a switch alone, three means a switch with
				// an inline value.
				switch (Parts.Length)
				{
                    // Found a value (for the last parameter 
                    // found (space separator))
                    case 1:
                        if (Parameter != null)
                        {
                            // The first occurrence of a switch wins; later duplicates are dropped
                            // without notice.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] = Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        // else Error: no parameter waiting for a value
                        // (skipped)
                        break;
                    // Found just a parameter
                    case 2:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            // A switch followed directly by another switch is a flag and gets the
                            // string "true".
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;
                    // Parameter with enclosed value
                    case 3:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter)) Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        // Remove possible enclosing characters (",')
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }
                        Parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            if (Parameter != null)
            {
                // A trailing switch with no value is also a flag set to "true".
                if (!Parameters.ContainsKey(Parameter)) Parameters.Add(Parameter, "true");
            }
		}

		/// <summary>
		/// Returns null for a switch that was not given, which callers test to detect absence.
		/// </summary>
		public string this[string Param]
		{
			get
			{
				return (Parameters[Param]);
			}
		}
	}
}
