/*
 * Builds HTML fragments for a summary of processed PDF files and for a password log. GetTopHtml
 * starts the summary document with the shared style header, the start counts and a password. The
 * two GetFileSection overloads and GetReportSection return entries to append after it. Their links
 * use "#" anchors such as "#folder#2" or "#merged", so whatever displays the HTML can tell which
 * link was clicked. GeneratePasswordLog builds a separate document that starts with the same
 * header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PagePassword
{
    class SummaryGenerator
    {
        /// <summary>
        /// Holds the style classes that every fragment refers to. It is written out only by
        /// GetTopHtml and GeneratePasswordLog, so fragments added after either of them pick up
        /// these styles.
        /// </summary>
        const string Header = @"<html><head><style type=""text/css"">
            .total {color:red} .pages {font-weight:bold; text-decoration:underline;}
            .passLabel {text-decoration:underline;}
            .file {color: grey}
            .inputFile {font-size: 14px}
            .password {color: green} .bold {font-weight:bold;}
            .ico {margin-top:5px;  vertical-align: middle;}        </style></head>
            <body style=""font-family: sans-serif;"">";

        public static StringBuilder GetTopHtml(PdfProcessingResult result, List<PdfFile> startFiles)
        {
            var topHtml = new StringBuilder(1024);
            // Header is argument {2}, so it comes before the text. The file count comes from
            // startFiles, but the page total sums result.Files, so the two numbers can describe
            // different lists.
            topHtml.AppendFormat("{2}Started with <label class=\"total\">{0}</label> files totaling <label class=\"total\">{1}</label> pages.<br/>", startFiles.Count, result.Files.Sum(file => file.Pages), Header);
            if (result.Operation == Operation.Merge)
            {
                topHtml.Append(@"You chose to merge them into a single file");
            }
            else
            {
                // With one start file and no merge, the status line says a password was added.
                // With several start files it says the files were kept separate.
                topHtml.AppendLine(startFiles.Count == 1 ? "Status: A password has been added!" : "You chose to leave these as separate files.");
            }
            topHtml.AppendLine("<br/>");
            topHtml.AppendLine("<br/>");
            topHtml.AppendLine("<br/>");
            // Shows only the password of the first result file. An empty Files list throws
            // ArgumentOutOfRangeException here.
            topHtml.AppendFormat("<label class=\"passLabel\">Password:</label> &nbsp;&nbsp;&nbsp;&nbsp; <label class=\"password\">{0}</label><br/>", result.Files[0].Password);
            topHtml.Append("<br/>");
            return topHtml;
        }

        public static string GetFileSection(PdfFile file, int index)
        {
            var html = new StringBuilder();
            // Names longer than 42 characters are cut. For example, a 50-character name shows its
            // first 42 characters followed by "...".
            var displayName = file.Name.Length > 42 ? file.Name.Substring(0, 42) + "..." : file.Name;
            html.AppendFormat("<label class=\"inputFile\">File: &nbsp;&nbsp;{0}</label><br/>", displayName);
            // The index is carried in the "#folder#{index}" anchor so a click can be traced back
            // to this file. The icon is loaded from the application's startup folder.
            html.AppendFormat(@"<img class=""ico"" src=""{0}""></img>
                                    <a href=""#folder#{1}"">Open folder</a>&nbsp;&nbsp;
                                    <br/><br/>", Path.Combine(Application.StartupPath, "folder.png"), index);
            return html.ToString();
        }

        public static string GetFileSection(int pageCount, string title)
        {
            var html = new StringBuilder();
            html.AppendFormat("<label class=\"pages\">{1} Pages: {0}</label><br/>", pageCount, title);
            // The anchor is the lowercased title, so the title "Merged" gives "#merged". When
            // pageCount is 0, the link gets disabled attributes instead of being left out.
            html.AppendFormat(@"<img class=""ico"" src=""{0}""></img>
                                    <a href=""#{1}""{2}>Open file</a><br/><br/>", Path.Combine(Application.StartupPath, "pdf.png"), title.ToLower(), pageCount == 0 ? @"style=""cursor:none"" disabled=""disabled""" : "");
            return html.ToString();
        }

        public static string GetReportSection(string title = "Stacking Order Report")
        {
            var html = new StringBuilder();
            // The page count is always shown as 1. The anchor below is fixed and does not change
            // with a custom title.
            html.AppendFormat("<label class=\"pages\">{0}: 1</label><br/>", title);
            html.AppendFormat(@"<img class=""ico"" src=""{0}""></img>
                                    <a href=""#stacking order report"">Open file</a><br/><br/>", Path.Combine(Application.StartupPath, "report.png"));
            return html.ToString();
        }

        public static string GeneratePasswordLog(ICollection<ProcessedFile> files)
        {
            // Reserves about 1024 characters per file. An empty collection returns the header
            // alone.
            var html = new StringBuilder(files.Count * 1024);
            html.Append(Header);
            foreach (var file in files)
            {
                html.Append("Date: &nbsp;&nbsp;&nbsp;&nbsp;");
                // Quoting the slashes makes them literal, so the current culture's date separator
                // is not used in their place.
                html.AppendFormat("<label class=\"inputFile\">{0:MM'/'dd'/'yyyy} - Pages: {1}</label>", file.FileDate, file.Pages);
                html.Append("<br/>");
                html.Append("File: &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");
                html.AppendFormat("<label class=\"inputFile\">{0}</label>", Path.GetFileName(file.FilePath));
                html.Append("<br/>");
                html.Append("Folder: &nbsp;");
                // The folder path is used twice: as the text after "#openFolder#" in the anchor
                // and as the visible link text.
                html.AppendFormat("<a class=\"inputFile\" href=\"#openFolder#{0}\">{0}</a>&nbsp;&nbsp;", Path.GetDirectoryName(file.FilePath));
                html.Append("<br/>");
                html.Append("Pswd: &nbsp;&nbsp;&nbsp;");
                html.AppendFormat("<label class=\"password\">{0}</label>", file.Password);
                html.Append("<br/><br/>");
            }
            return html.ToString();
        }
    }
}
