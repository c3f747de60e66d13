/*
 * Checks the HTML that SummaryGenerator builds by searching each returned string for expected
 * snippets instead of comparing whole pages. Each test builds PdfFile, PdfProcessingResult or
 * ProcessedFile values by hand and calls one generator method. The password-log test switches the
 * thread culture and restores it in a finally block, so the machine's own culture cannot affect
 * the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace PagePassword.Tests
{
    public class SummaryGeneratorTests
    {
        /// <summary>
        /// These cases cover merge wording, the one-file status line and separate wording for
        /// several files.
        /// </summary>
        [Theory]
        [InlineData(true, 2, "You chose to merge them into a single file")]
        [InlineData(false, 1, "Status: A password has been added!")]
        [InlineData(false, 2, "You chose to leave these as separate files.")]
        public void TopCountsStartFilesAndResultPagesAndShowsFirstPassword(bool merge, int startCount, string wording)
        {
            // The start files have 100 pages each, which differs from the expected total. The
            // asserted 7 therefore proves that pages are summed from result.Files (3 + 4), while
            // the file count comes from startFiles.
            var startFiles = Enumerable.Repeat(new PdfFile { Pages = 100 }, startCount).ToList();
            var result = new PdfProcessingResult
            {
                Operation = merge ? Operation.Merge : Operation.Separate,
                Files = new List<PdfFile> { new PdfFile { Pages = 3, Password = "first" }, new PdfFile { Pages = 4, Password = "second" } }
            };

            var html = SummaryGenerator.GetTopHtml(result, startFiles).ToString();

            // For example, startCount 2 must give "Started with 2 files totaling 7 pages" inside
            // the total labels.
            Assert.Contains("Started with <label class=\"total\">" + startCount + "</label> files totaling <label class=\"total\">7</label> pages.", html);
            Assert.Contains(wording, html);
            // Only the first result file's password is expected to appear.
            Assert.Contains("<label class=\"password\">first</label>", html);
        }

        [Fact]
        public void OutputFileSectionCutsLongNamesAndLinksTheIndex()
        {
            var shortHtml = SummaryGenerator.GetFileSection(new PdfFile { Name = "out.pdf" }, 3);
            // This name is 47 characters long. The expected text keeps its first 42 characters and
            // adds "...", while the 7-character "out.pdf" stays whole.
            var longHtml = SummaryGenerator.GetFileSection(new PdfFile { Name = new string('a', 42) + "b.pdf" }, 0);

            Assert.Contains("File: &nbsp;&nbsp;out.pdf</label>", shortHtml);
            // The index passed in becomes part of the folder link's anchor.
            Assert.Contains("<a href=\"#folder#3\">Open folder</a>", shortHtml);
            Assert.Contains("File: &nbsp;&nbsp;" + new string('a', 42) + "...</label>", longHtml);
        }

        [Fact]
        public void PagesSectionLinksLowercasedTitleAndDisablesEmptyLink()
        {
            var html = SummaryGenerator.GetFileSection(5, "Odd Pages");
            // A zero page count is used to check the disabled-link branch.
            var empty = SummaryGenerator.GetFileSection(0, "Even");

            Assert.Contains("Odd Pages Pages: 5</label>", html);
            // The anchor is the lowercased title with its space kept.
            Assert.Contains("<a href=\"#odd pages\">Open file</a>", html);
            // The style attribute follows the closing quote with no space, so it is asserted
            // exactly that way.
            Assert.Contains("<a href=\"#even\"style=\"cursor:none\" disabled=\"disabled\">Open file</a>", empty);
        }

        [Fact]
        public void ReportSectionShowsTitleAndReportLink()
        {
            var html = SummaryGenerator.GetReportSection();

            // The report section takes no input and is expected to show a fixed title with count
            // 1.
            Assert.Contains("Stacking Order Report: 1</label>", html);
            Assert.Contains("<a href=\"#stacking order report\">Open file</a>", html);
        }

        [Fact]
        public void PasswordLogListsEachFileWithSlashDateUnderAnyCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // German culture would write short dates with dots. The slash-separated month/day/year
            // expected below shows that the date format does not depend on culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var html = SummaryGenerator.GeneratePasswordLog(new List<ProcessedFile>
                {
                    new ProcessedFile { FileDate = new DateTime(2026, 3, 7), Pages = 12, FilePath = Path.Combine("docs", "a.pdf"), Password = "s3cret" },
                    new ProcessedFile { FileDate = new DateTime(2025, 11, 30), Pages = 1, FilePath = "b.pdf", Password = "other" }
                });

                Assert.Contains("03/07/2026 - Pages: 12</label>", html);
                Assert.Contains("<label class=\"inputFile\">a.pdf</label>", html);
                // The file name and its directory are asserted separately. Path.Combine lets the
                // test build the directory with the platform's separator.
                Assert.Contains("href=\"#openFolder#docs\">docs</a>", html);
                Assert.Contains("<label class=\"password\">s3cret</label>", html);
                // The second entry checks another date and a single page. Its file has no
                // directory part.
                Assert.Contains("11/30/2025 - Pages: 1</label>", html);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
