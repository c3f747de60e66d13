/*
 * Holds one input file's name, page count and password.
 */
namespace PagePassword
{
    class PdfFile
    {
        public string Name { get; set; }
        public int Pages { get; set; }
        public string Password { get; set; }
    }
}
