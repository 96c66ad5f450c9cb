using System;

namespace Mailmerge4Act.Plugin
{
    public partial class CustomRichEditCommandFactoryService
    {
        // DevExpress.Utils.Guard, which the DevExpress stand-in lacks: throws for a null argument.
        private static class Guard
        {
            internal static void ArgumentNotNull(object value, string name)
            {
                if (value is null)
                    throw new ArgumentNullException(name);
            }
        }
    }
}
