namespace VelnoRo.Model
{
    public class vRepairItem
    {
        /// <summary>
        /// 故障项编码
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 故障项名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 故障项标识码
        /// </summary>
        public string barcode { get; set; }
    }
}
