/*
 * Names the two OAuth providers a caller can choose between.
 */
namespace Mailmerge4Act.Merge
{
    public enum OAuthType
    {
        /// <summary>
        /// As the zero value, a default or unassigned OAuthType reads as Office365.
        /// </summary>
        Office365,
        Google
    }
}
