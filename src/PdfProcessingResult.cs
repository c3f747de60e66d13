/*
 * Holds the files and chosen operation that feed the summary's top section.
 */
using System.Collections.Generic;

namespace PagePassword
{
    class PdfProcessingResult
    {
        public List<PdfFile> Files { get; set; }
        public Operation Operation { get; set; }
    }
}
