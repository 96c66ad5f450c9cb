/*
 * A named template entry whose text form is its Name.
 */
namespace MailManager4Act.Config;

public class Favourite
{
    public string Name { get; set; }
    public string Template { get; set; }

    public override string ToString()
    {
        // Anything that shows the object as text shows its name.
        return Name;
    }
}
