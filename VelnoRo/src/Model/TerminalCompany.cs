/*
 * Holds an integer id, a company code and a creation date string.
 */
namespace VelnoRo.Model
{
    public class TerminalCompany
    {
        public int id { get; set; }

        public string company_code { get; set; }

        public string create_date { get; set; }
    }
}
