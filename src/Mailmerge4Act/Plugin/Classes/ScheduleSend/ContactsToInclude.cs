/*
 * Numbered contact selections a scheduled send can target, with None as zero.
 */
namespace Mailmerge4Act.Plugin.Classes.ScheduleSend
{
    public enum ContactsToInclude
    {
        None = 0,
        CurrentContact = 1,
        CurrentLookup = 2,
        AllContacts = 3,
        Group = 4,
        Company = 5,
        Opp = 6,
    }
}
