// Stands in for the OAuth sign-in service the settings dialog used for Microsoft and Google mail
// accounts. That service is not rebuilt: it signs nobody in and says why.
namespace SignIn
{
    public static class OAuthSignIn
    {
        // Returns the account's access token, or null with the reason in 'reason'.
        public static string SignIn(string provider, out string reason)
        {
            reason = "The " + provider + " sign-in service is not available here; nobody was signed in.";
            return null;
        }
    }
}
