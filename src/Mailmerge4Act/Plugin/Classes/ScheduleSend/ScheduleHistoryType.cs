/*
 * Numbered levels of history recorded for a scheduled send, None being zero.
 */
namespace Mailmerge4Act.Plugin.Classes.ScheduleSend
{
    public enum ScheduleHistoryType
    {
        None = 0,
        Subject = 1,
        SubjectAndDetails = 2,
        SubjectAndBody = 3,
        SubjectBodyAndAttachments = 4,
    }
}
