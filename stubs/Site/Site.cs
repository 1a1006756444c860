/*
 * Stand-in for the classified-ads site that the working form reads (the real site can't be
 * reached here). Serves on 127.0.0.1, from a list of postings, the Algeria listing pages
 * (/classifieds/algeria/[<category>/][index<from>.html], 100 postings a page) and each posting's
 * page (/cls/<id>.html); anything else is 404. Run: Site.exe <postings.json> <port>
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// Serves postings from memory through HttpListener on one background thread: listing paths filter
/// by category when one is given, skip the number in index&lt;n&gt;.html and take 100, and
/// /cls/&lt;id&gt;.html gives an HTML-encoded h1 title and p body.
/// </summary>
public class Posting
{
    public string id, category, title, body;
}

public class Site
{
    private readonly List<Posting> postings;
    private readonly HttpListener listener = new();

    public Site(List<Posting> postings, int port)
    {
        this.postings = postings;
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public static void Main(string[] args)
    {
        new Site(JsonConvert.DeserializeObject<List<Posting>>(File.ReadAllText(args[0])), int.Parse(args[1]));
        Console.WriteLine($"Site stand-in on http://127.0.0.1:{args[1]}");
        Thread.Sleep(Timeout.Infinite);
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            var context = listener.GetContext();
            string page = Page(context.Request.Url.AbsolutePath);
            byte[] body = Encoding.UTF8.GetBytes(page ?? "Not found");
            context.Response.StatusCode = page == null ? 404 : 200;
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    private string Page(string path)
    {
        static string Html(string text) => WebUtility.HtmlEncode(text);
        var list = Regex.Match(path, @"^/classifieds/algeria/(?:([^/]+)/)?(?:index(\d+)\.html)?$");
        if (list.Success)
        {
            var shown = postings.Where(p => !list.Groups[1].Success || p.category == list.Groups[1].Value)
                .Skip(list.Groups[2].Success ? int.Parse(list.Groups[2].Value) : 0).Take(100);
            return "<html><body>" + string.Concat(shown.Select(p => $"<a href=\"/cls/{p.id}.html\">{Html(p.title)}</a><br>\n")) + "</body></html>";
        }
        var post = postings.FirstOrDefault(p => path == $"/cls/{p.id}.html");
        return post == null ? null : $"<html><body><h1>{Html(post.title)}</h1><p>{Html(post.body)}</p></body></html>";
    }
}
