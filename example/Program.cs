/*
 * Turns command-line arguments into two HTML pages: a summary made of a top section, two sections
 * per file and a closing report section, then a password log from the same files. Both pages go to
 * the current directory, and their full paths are printed.
 */
using System;
using System.IO;
using System.Linq;

namespace PagePassword
{
    class Program
    {
        // Arguments: merge|separate PASSWORD NAME:PAGES...
        static void Main(string[] args)
        {
            // Each argument is split on colons, so a name that contains a colon misreads the page
            // count and int.Parse throws. Every file gets args[1] as its password.
            var files = args.Skip(2).Select(arg => arg.Split(':')).Select(parts => new PdfFile { Name = parts[0], Pages = int.Parse(parts[1]), Password = args[1] }).ToList();
            // The operation name is matched case-insensitively, so "merge" and "MERGE" both work;
            // an unknown name makes Enum.Parse throw.
            var result = new PdfProcessingResult { Files = files, Operation = (Operation)Enum.Parse(typeof(Operation), args[0], true) };
            var summary = SummaryGenerator.GetTopHtml(result, files);
            for (var index = 0; index < files.Count; index++)
            {
                summary.Append(SummaryGenerator.GetFileSection(files[index], index));
                summary.Append(SummaryGenerator.GetFileSection(files[index].Pages, Path.GetFileNameWithoutExtension(files[index].Name)));
            }
            summary.Append(SummaryGenerator.GetReportSection());
            File.WriteAllText("summary.html", summary.ToString());
            var processed = files.Select(file => new ProcessedFile { FilePath = Path.GetFullPath(file.Name), FileDate = DateTime.Today, Pages = file.Pages, Password = file.Password }).ToList();
            File.WriteAllText("passwords.html", SummaryGenerator.GeneratePasswordLog(processed));
            Console.WriteLine(Path.GetFullPath("summary.html"));
            Console.WriteLine(Path.GetFullPath("passwords.html"));
        }
    }
}
