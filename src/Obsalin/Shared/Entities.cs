/*
 * Holds the plain records the scraper fills: a saved vendor, a log entry and a result-page item.
 * Every string defaults to empty, not null.
 */
using System;

namespace Obsalin.Shared.Entities;

/// <summary>One scraped vendor.</summary>
public class Lead
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public string Category { get; set; } = "";
    public string Phone { get; set; } = "";
    public string Address { get; set; } = "";
    public string City { get; set; } = "";
    public string State { get; set; } = "";
    public string Website { get; set; } = "";
    public string Url { get; set; } = "";
    public string Image { get; set; } = "";
}

/// <summary>
/// One log line, kept in the session in the order AddLog writes them.
/// </summary>
public class Log
{
    public DateTime Time { get; set; }
    public string Type { get; set; } = "";
    public string Message { get; set; } = "";
}

/// <summary>One item of a result page.</summary>
public class LeadTarget
{
    /// <summary>
    /// Read from a result page's items and used only to fetch the detail and to fill the lead's Id
    /// and Url.
    /// </summary>
    public string Id { get; set; } = "";
    public string Url { get; set; } = "";
}
