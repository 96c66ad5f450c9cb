// The obfuscator's string and resource lookups and its start-up hooks. Their data is not part of
// the source: every text lookup gives the empty string, every icon lookup null, and every hook
// does nothing.
namespace ResourceLoader
{
    /// <summary>
    /// Both lookups ignore id, so every id gives the same result.
    /// </summary>
    internal static class StringResources
    {
        internal static string fmr(int id) => string.Empty;
        internal static string GetString(int id) => string.Empty;
    }
}

namespace d
{
    internal static class ResourceLookup
    {
        internal static string ff(int id) => string.Empty;
    }

    internal static class StringTable
    {
        /// <summary>
        /// Typed as object though it returns a string, so callers need a cast; the id is ignored.
        /// </summary>
        internal static object jo(int id) => string.Empty;
    }
}

namespace e
{
    /// <summary>
    /// cqv and cqr give an empty string, while cqq and cqs give null, so code using the last two
    /// has to allow for null.
    /// </summary>
    internal static class BrandResources
    {
        internal static object cqv() => string.Empty;
        internal static object cqr() => string.Empty;
        internal static object cqq() => null;
        internal static object cqs() => null;
    }
}

namespace Core
{
    /// <summary>
    /// Warmup and both Preload methods take no input and have no effect, so calling them in any
    /// order or any number of times changes nothing.
    /// </summary>
    internal static class Bootstrap
    {
        internal static void Warmup() { }
    }
}

namespace Bootstrap
{
    internal static class Bootstrapper
    {
        internal static void Preload() { }
    }

    internal static class Initializer
    {
        internal static void Preload() { }
    }
}

namespace MailManager4Act.Lic
{
    internal static class ResourceStrings
    {
        internal static object fd(int id) => string.Empty;
    }

    /// <summary>
    /// The one lookup here with a real value: Environment.MachineName reads this computer's NetBIOS
    /// name, so the result differs between machines.
    /// </summary>
    internal static class MachineIdentity
    {
        internal static string cs() => System.Environment.MachineName;
    }

    public sealed partial class MLicenseManager
    {
        /// <summary>
        /// Without an access modifier it is private, so only MLicenseManager can call it; the
        /// instance argument is ignored.
        /// </summary>
        static void RegisterInstance(object instance) { }
    }
}

namespace MailManager4Act.Config
{
    internal static class StringTable
    {
        internal static string Get(int id) => string.Empty;
    }

    public partial class AutoSyncSettings
    {
        /// <summary>
        /// Private and ignoring its argument like the other instance and form hooks below, so even
        /// a null argument does nothing.
        /// </summary>
        static void InitializeInstance(object instance) { }
    }

    public partial class ConfigurationItem
    {
        static void InitializeInstance(object instance) { }
    }
}

namespace MailManager4Act.API
{
    public sealed partial class WebApiHelper
    {
        static void InitializeInstance(object instance) { }
    }
}

namespace TextSecurity
{
    internal sealed partial class RijndaelStringCipher
    {
        static void InitializeInstance(object instance) { }
    }
}

namespace OptinManager.ActPlugin
{
    public partial class AboutForm
    {
        static void PrepareForm(object form) { }
    }

    public partial class frmUpdate
    {
        static void PrepareForm(object form) { }
    }

    public partial class frmEmail
    {
        static void ConfigureForm(object form) { }
    }
}

namespace Mailmerge4Act.Plugin.Forms
{
    public partial class EditSignatureForm
    {
        static void PrepareForm(object form) { }
    }

    public partial class LookupEmailsListForm
    {
        static void PrepareForm(object form) { }
    }
}

namespace Mailmerge4Act.Plugin
{
    public partial class CustomRichEditCommandFactoryService
    {
        static void ehj(object instance) { }
    }
}
