using System;

namespace Obsalin;

/// <summary>A session's settings; a new instance holds the defaults. Intervals are whole seconds.</summary>
public class AppSettings
{
    /// <summary>The site's address; MATRIMONIO_URL overrides it.</summary>
    public string BaseUrl { get; set; } = Environment.GetEnvironmentVariable("MATRIMONIO_URL") ?? "https://www.matrimonio.com.pe/";
    public string Username { get; set; } = "";
    /// <summary>Kept encrypted.</summary>
    public string Password { get; set; } = "";
    public string FilterPhoneInitial { get; set; } = "";
    public string PhoneFormat { get; set; } = "Peru (+51)";
    public bool IsSaveOnlyHasPhone { get; set; }
    public int IntervalListMin { get; set; } = 2;
    public int IntervalListMax { get; set; } = 5;
    public int IntervalNextPageMin { get; set; } = 3;
    public int IntervalNextPageMax { get; set; } = 6;
    public int IntervalDetailMin { get; set; } = 1;
    public int IntervalDetailMax { get; set; } = 3;
    /// <summary>One blocked URL a line.</summary>
    public string FilterUrls { get; set; } = "";
}
