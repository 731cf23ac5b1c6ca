using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Common envelope for every result: an HTTP-style status, a message meant for people, and an
    /// error code meant for programs.
    /// </summary>
    public class BaseResult
    {

        /// <summary>
        /// HTTP-Codes
        /// </summary>
        public int Status { get; set; }


        /// <summary>
        /// Optional. Eine Fehlermeldung die für die Anwendung relevant ist.
        /// </summary>
        /// <remarks>Fehlermeldungen können jederzeit geändert werden. Eine softwaregesteuerte Verarbeitung
        /// sollte nie auf String.Contains oder einen regulären Ausdruck in der Statusmeldung
        /// zugreifen um Inhalte zu bekommen.</remarks>
        /// <example>Beispielsweise wäre es nicht möglich die Anzahl der noch zu importierenden Dokumente
        /// indem man eine Integerzahl aus der Fehlermeldung extrahiert.</example>
        public string StatusMsg { get; set; }


        /// <summary>
        /// Fehlercodes. Wird ein Code zurückgesendet, kann dieser gezielt in der Anwendung ausgewertet werden.
        /// </summary>
        public ErrorCode Error { get; set; }


        public BaseResult()
        {
            // Zero here means no status has been set yet, so every handler has to assign a real
            // HTTP code before it sends the result.
            Status = 0;
            // Empty message rather than null, so clients can show it without a null check.
            StatusMsg = "";
            // Starts at ErrorCode.None so results without an error need no explicit assignment.
            Error = ErrorCode.None;
        }
    }
}
