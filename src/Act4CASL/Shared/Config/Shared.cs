using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace Act4CASL.Shared.Config
{
    /// <summary>
    /// Addresses of the opt-in web service. The base address comes from the MM4A_OPTIN_URL
    /// environment variable and defaults to a service on this machine.
    /// </summary>
    public static class WebServiceConstants
    {
        public static string BaseURL = Environment.GetEnvironmentVariable("MM4A_OPTIN_URL") ?? "http://127.0.0.1:8085/";
        public const string URL_OptinCheck = "api/optin/";
        public const string Param_UID = "?uid=";
        public const string Field_EmailAddress = "E-mail";
    }
}

namespace Act4CASL.Shared.FormSettings
{
    public class FormConfig
    {
        public string AccountID { get; set; }
        public bool AllowNewContacts { get; set; }
        public DateTime SubmissionDate { get; set; }
        public List<FormField> FormFields { get; set; } = new List<FormField>();
    }

    public class FormField
    {
        public string ActFieldName { get; set; }
        public string FieldLabel { get; set; }
        public bool DupeCheck { get; set; }
    }
}

namespace Act4CASL.Shared.APIResults
{
    public class FormSubmissionsAPIResult
    {
        public List<Guid> Submissions { get; set; } = new List<Guid>();
    }
}

namespace Act4CASL.Shared
{
    public class FormSettingAPIResult
    {
        public bool IsValid { get; set; }
        public string Data { get; set; }
    }

    public static class VersionHelper
    {
        public static string GetFileFVersion()
        {
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }
    }
}

namespace OptInManager.Shared
{
    /// <summary>
    /// The opt-in service's answer for one subscriber.
    /// </summary>
    public class APIResponse
    {
        public Guid guid { get; set; }
        public bool Accepted { get; set; }
        public DateTime DateSubmitted { get; set; }
    }

    /// <summary>
    /// The opt-in service's list of subscriber record IDs.
    /// </summary>
    public class Wrapper
    {
        public Guid[] RecordIDs { get; set; }
    }

    /// <summary>
    /// Texts of the permission update; LanguageSelector also looks them up as resource keys.
    /// </summary>
    public static class LocalizedString
    {
        public const string Title_Update = "Update Contact Permissions";
        public const string Log_CheckFD = "The permission field was not found.";
        public const string Field_Action = "Action";
        public const string Field_DateActioned = "Date Actioned";
        public const string Error_WeirdError = "Unexpected error";
        public const string Error_URL = "The opt-in service could not be reached.";
        public const string Info_NothingToSync = "There is nothing to synchronise.";
        public const string Info_SyncNotNeeded = "No update needed";
    }
}
