/*
 * What a collection run makes: the postings it picks from the listing pages (LeadTarget), the
 * leads it keeps (Lead) and the lines of its log (Log).
 */
using System;

namespace Obsalin.Entities;

public class LeadTarget
{
    public string Id { get; set; }
    public string Title { get; set; }
}

public class Lead
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string Phone { get; set; }
    public string Url { get; set; }
}

public class Log
{
    public DateTime Time { get; set; }
    public string Text { get; set; }
}
