/*
 * Numbered output kinds for a merge: Word, email or PDF, Word being zero.
 */
namespace Mailmerge4Act.Plugin
{
    public enum MergeType
    {
        Word = 0,
        Email = 1,
        PDF = 2,
    }
}
