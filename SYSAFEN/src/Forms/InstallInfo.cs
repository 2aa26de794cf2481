/*
 * One row of the room or teacher lists on the binding screen (frmSave): the room or employee ID,
 * its name, the text shown (the name, with a suffix on the current binding), how many other
 * devices are bound to it (TCount) and, for a room, the server's room type.
 */
namespace SYSAFEN.Forms
{
    public class InstallInfo
    {
        public InstallInfo(string id, string name, string text, int tCount, int type)
        {
            ID = id;
            Name = name;
            Text = text;
            TCount = tCount;
            Type = type;
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public int TCount { get; set; }
        public int Type { get; set; }
    }
}
