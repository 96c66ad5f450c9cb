namespace MailManager4Act.Config
{
    /// <summary>
    /// Default values of a new configuration.
    /// </summary>
    public static class Constants
    {
        public const string C_Default_Greeting = "Dear";
        public const string C_Default_DefaultSmtpServerAddress = "localhost";
        public const string C_Default_DefaultSmtpServerUsername = "";
    }
}
