namespace BelroVik
{
    /// <summary>
    /// One command to write to the port, and the character to await after it; '\0' means no wait.
    /// </summary>
    public struct CommandResponsePair
    {
        public string command;
        public char response;

        /// <summary>
        /// Contructor to set fields in the struct, resulting in an initialized object
        /// </summary>
        /// <param name="_command">The command value</param>
        /// <param name="_response">The repsonse value</param>
        public CommandResponsePair(string _command, char _response)
        {
            command = _command;
            response = _response;
        }
    }
}
