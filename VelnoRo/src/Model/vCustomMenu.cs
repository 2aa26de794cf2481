/*
 * Describes one custom menu item: its type, name, icon URL, sort order and the file it starts.
 */
namespace VelnoRo.Model
{
    public class vCustomMenu
    {
        public string id { get; set; }

        public int menu_type { get; set; }

        public string name { get; set; }

        public string icon_url { get; set; }

        public int sort_code { get; set; }

        public string start_file { get; set; }
    }
}
