namespace MailManager4Act.Config
{
    /// <summary>
    /// An enum declaring the variables for document alignment
    /// </summary>
    public enum DocumentAlign
    {
        /// <summary>
        /// Values are set explicitly so stored or serialized settings keep their meaning if members
        /// are reordered.
        /// </summary>
        Left = 0,
        Middle = 1,
        Right = 2,
    }
}
