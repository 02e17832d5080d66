/*
 * Keeps one scraping session's changing state in public properties that other code reads and
 * writes directly. The constructor gives every member a starting value. SetData later replaces the
 * lead and log lists together and refreshes LastUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using Mapster;
using Obsalin.Shared.Entities;
using Z.ExtensionMethods;

namespace Obsalin;

public class AppSession
{
    public string Code { get; set; } = null!;

    public string? Name { get; set; } = null!;

    public string? LastProcess { get; set; } = null!;
    public string? SearchKeyword { get; set; } = null!;
    public string? Category { get; set; } = null!;
    public int TargetLimit { get; set; }
    public bool IsDebug { get; set; }
    public bool IsLoadImage { get; set; }

    public int Page { get; set; }

    public int ScrollKe { get; set; }

    public bool IsProcessing { get; set; }
    
    public bool IsStopScroll { get; set; }

    /// <summary>
    /// Has no default value. It holds whatever the caller passed to the constructor.
    /// </summary>
    public AppSettings Cfg {
        get;
        set;
    }

    public List<LeadTarget> Targets { get; set; } = [];

    public List<Lead> Results { get; set; } = [];

    public List<Log> Logs { get; set; } = [];


    public List<string> ListIds { get; set; } = [];
    public List<string> ListIdsStr { get; set; } = [];
    public int JmlInsert { get; set; } = 0;
    public int JmlUpdate { get; set; } = 0;
    public int JmlIgnored { get; set; } = 0;

    public DateTime LastUpdate {
        get;
        set;
    }

    /// <summary>
    /// A new session starts with TargetLimit 10, Page and ScrollKe at 1, both run flags false,
    /// empty lists, zero counts and a UTC LastUpdate. The property initializers above are set again
    /// here.
    /// </summary>
    public AppSession(string code, string name, AppSettings cfg)
    {
        this.Code = code;
        this.Name = name;
        this.LastProcess = "";
        this.SearchKeyword = "";
        this.Category = "";
        this.TargetLimit = 10;
        this.IsDebug = false;
        this.IsLoadImage = false;
        this.Page = 1;
        this.ScrollKe = 1;
        this.IsProcessing = false;
        this.IsStopScroll = false;
        this.Cfg = cfg;
        this.Targets = [];
        this.Results = [];
        this.Logs = [];
        this.ListIds = [];
        this.ListIdsStr = [];
        this.JmlInsert = 0;
        this.JmlUpdate = 0;
        this.JmlIgnored = 0;
        this.LastUpdate = DateTime.UtcNow;
    }

    /// <summary>
    /// Keeps the caller's list references without copying them, so later changes to those lists
    /// also show in the session. LastUpdate uses UTC, the same as in the constructor.
    /// </summary>
    public void SetData(List<Lead> results, List<Log> logs)
    {
        this.Results = results;
        this.Logs = logs;
        this.LastUpdate = DateTime.UtcNow;
    }
}
