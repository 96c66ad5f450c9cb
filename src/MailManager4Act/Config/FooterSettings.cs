/*
 * Footer details with a list of saved presets of the same shape.
 */
using System.Collections.Generic;

namespace MailManager4Act.Config;

public class FooterSettings
{
    public string Label { get; set; }
    public string Name { get; set; }
    public string Company { get; set; }
    public string Phone { get; set; }
    public string Address { get; set; }
    public bool HideFooter { get; set; }

    /// <summary>
    /// Each preset is itself a FooterSettings and gets its own empty Presets list.
    /// </summary>
    public List<FooterSettings> Presets { get; set; }

    public FooterSettings()
    {
        // Only a newly built instance is guaranteed a non-null list. The public setter can still
        // assign null later.
        if (Presets == null)
            Presets = new List<FooterSettings>();
    }
}
