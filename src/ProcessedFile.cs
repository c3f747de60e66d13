/*
 * Holds one password-log row: full path, date, page count and password.
 */
using System;

namespace PagePassword
{
    class ProcessedFile
    {
        public DateTime FileDate { get; set; }
        public int Pages { get; set; }
        public string FilePath { get; set; }
        public string Password { get; set; }
    }
}
