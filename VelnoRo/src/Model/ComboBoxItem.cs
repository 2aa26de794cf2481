namespace VelnoRo.Model
{
    /// <summary>
    /// 下拉项：值与显示文本
    /// </summary>
    public class ComboBoxItem
    {
        public ComboBoxItem(string itemValue, string itemText)
        {
            ItemValue = itemValue;
            ItemText = itemText;
        }

        public string ItemValue { get; set; }

        public string ItemText { get; set; }

        public override string ToString()
        {
            return ItemText;
        }
    }
}
