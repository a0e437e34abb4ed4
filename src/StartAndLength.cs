namespace TechEditor_Provoke
{
    /// <summary>
    /// This is just a simple little class that let's me return two numbers, the start of something and the length of it.
    /// </summary>
    class StartAndLength
    {
        public int start;
        public int length;

        /// <summary>
        /// A plain pair of values with no checks; nothing stops a negative start or length.
        /// </summary>
        public StartAndLength(int theStart, int theLength) {
            start = theStart;
            length = theLength;
        }
    }
}
