using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Belmetra;

/// <summary>
/// Gets the text of a local file or a saved attachment for the index. Mail files (.eml) are read as
/// mail, the text formats by reading the file (markup removed). Formats that only a Windows IFilter
/// reads (doc, pdf, xls, ...) give no text here: such files are indexed by name, folder, size and
/// dates.
/// </summary>
public static class TextExtractor
{
    /// <summary>
    /// The text of the file; for a mail file its subject and sender come first. maxChars above 0
    /// cuts the text to that length.
    /// </summary>
    public static string Extract(string path, int maxChars, string sep)
    {
        IndexItem info = new IndexItem();
        string text = Extract(path, ref info, maxChars, sep);
        if (info.IndexAsMail)
            text = info.Subject + sep + info.SenderName + sep + info.SenderAddress + sep + text;
        return text;
    }

    /// <summary>
    /// The text of the file. A mail file also fills the mail fields of info and sets IndexAsMail.
    /// </summary>
    public static string Extract(string path, ref IndexItem info, int maxChars, string sep)
    {
        string text = string.Empty;
        try
        {
            switch (Path.GetExtension(path).ToLower().TrimStart('.'))
            {
                case "eml":
                    MimeKit.MimeMessage mail = MimeKit.MimeMessage.Load(path);
                    MimeKit.MailboxAddress from = mail.From.Mailboxes.FirstOrDefault();
                    info.IndexAsMail = true;
                    info.Subject = mail.Subject ?? string.Empty;
                    info.SenderName = from == null ? string.Empty : from.Name ?? string.Empty;
                    info.SenderAddress = from == null ? string.Empty : from.Address ?? string.Empty;
                    info.Recipients = string.Join("; ", mail.To.Mailboxes.Select(m => m.Address));
                    info.RecipientNames = string.Join("; ", mail.To.Mailboxes.Select(m => m.Name));
                    info.SentTime = info.ReceivedTime = mail.Date == DateTimeOffset.MinValue ? DateTime.MinValue : mail.Date.LocalDateTime;
                    text = mail.TextBody ?? StripTags(mail.HtmlBody ?? string.Empty);
                    break;
                case "txt": case "log": case "csv":
                    text = File.ReadAllText(path);
                    break;
                case "htm": case "html": case "shtml": case "xhtm": case "xhtml": case "haml": case "xml": case "aspx": case "cfm":
                    text = StripTags(File.ReadAllText(path));
                    break;
                case "rtf":
                    // Control words, hex escapes and braces go; the text between them stays.
                    text = Regex.Replace(File.ReadAllText(path), @"\\[a-z]+-?\d* ?|\\'[0-9a-f]{2}|[{}]", " ", RegexOptions.IgnoreCase);
                    break;
            }
        }
        catch (Exception e)
        {
            Logger.LogToFile("TextExtractor: " + path, e);
        }

        if (maxChars > 0 && text.Length > maxChars)
            text = text.Substring(0, maxChars);

        return text;
    }

    private static string StripTags(string html)
    {
        html = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " "));
    }
}
