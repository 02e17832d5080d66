/*
 * Gives each settings class one shared instance, and holds the interface texts as plain fields
 * that forms read when they translate.
 */
namespace Obsalin;

public class BaseConfig<T> where T : new()
{
    /// <summary>
    /// Created once per type argument when BaseConfig&lt;T&gt; is first used, so every caller of
    /// BaseConfig&lt;CT&gt;.Current sees the same CT object and any change to its fields.
    /// </summary>
    public static T Current { get; } = new T();
}

/// <summary>The interface texts.</summary>
public class CT
{
    /// <summary>
    /// The fields are writable, so changing a text and then calling TranslateForm on the registered
    /// forms shows it.
    /// </summary>
    public string Options = "Options";
    public string Filters = "Filters";
    public string Login = "Login";
    public string Username = "Username";
    public string Password = "Password";
    public string IsSaveOnlyHasPhone = "Save only vendors with a phone";
    public string Interval = "Pauses";
    public string GetList = "Get list";
    public string GetDetail = "Get detail";
    public string NextPage = "Next page";
    public string Seconds = "seconds";
    public string FilterBlockedUrls = "Blocked URLs, one a line";
    public string ResetDefault = "Reset to default";
    public string PhoneInitial = "phone initials, separated by ;";
    public string Keyword = "Keyword";
    public string Category = "Category";
    public string TargetLimit = "Target";
    public string Inserted = "Inserted";
    public string Updated = "Updated";
    public string Ignored = "Ignored";
}
