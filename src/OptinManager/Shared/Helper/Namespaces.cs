// Namespaces that the files name in a using directive and that hold nothing the build needs.
namespace OptinManager.Shared.Helper { }
namespace MailManager4Act.API.Common { }
namespace MailManager4Act.ResourceAccess { }
namespace Mailmerge4Act.Plugin.Controls.ScheduleSend { }
