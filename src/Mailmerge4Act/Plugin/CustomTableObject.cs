/*
 * Holds a name and a display name; ToString returns the display name.
 */
using System;

namespace Mailmerge4Act.Plugin
{
    public class CustomTableObject
    {
        public String DisplayName { get; set; }

        public String Name { get; set; }

        public override String ToString()
        {
            // Returns null if DisplayName was never set.
            return this.DisplayName;
        }
    }
}
