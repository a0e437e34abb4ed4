/*
 * Holds a command string and integer length, both assigned by its only constructor.
 */
namespace TechEditor_Provoke
{
    class CommandAndLength
    {
        public string command;
        public int length;

        public CommandAndLength(string theCommand, int theLength)
        {
            command = theCommand;
            length = theLength;
        }
    }
}
