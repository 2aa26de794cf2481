namespace VelnoRo.Model
{
    public class CommonItem
    {
        public string id { get; set; }

        public string name { get; set; }
    }
}
