/*
 * Defines three email types, numbered explicitly from zero to two.
 */
namespace Mailmerge4Act.Plugin.Classes
{
    public enum EmailType
    {
        SMTP= 0,
        Microsoft = 1,
        Google = 2
    }
}
