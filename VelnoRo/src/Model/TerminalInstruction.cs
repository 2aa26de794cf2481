namespace VelnoRo.Model
{
    /// <summary>
    /// 终端指令
    /// </summary>
    public class TerminalInstruction
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 状态
        /// 0执行失败，1未执行，2执行成功
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyDate { get; set; }
    }
}
