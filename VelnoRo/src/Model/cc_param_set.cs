/*
 * Holds one named parameter and its value as strings, keyed by an integer id.
 */
namespace VelnoRo.Model
{
    public class cc_param_set
    {
        public int id { get; set; }
        public string param_name { get; set; }
        public string param_value { get; set; }
    }
}
