namespace VelnoRo.Model
{
    /// <summary>
    /// 实体类 cc_instruction
    /// </summary>
    public class cc_instruction
    {
        /// <summary>
        /// id
        /// </summary>		
        public int id { get; set; }
        /// <summary>
        /// instruction_id
        /// </summary>		
        public string instruction_id { get; set; }
        /// <summary>
        /// instruction_type
        /// </summary>		
        public int instruction_type { get; set; }
        /// <summary>
        /// instruction_args
        /// </summary>		
        public string instruction_args { get; set; }
        /// <summary>
        /// is_exec
        /// </summary>		
        public int is_exec { get; set; }
        /// <summary>
        /// result_status
        /// </summary>		
        public int result_status { get; set; }
        /// <summary>
        /// result_message
        /// </summary>		
        public string result_message { get; set; }
        /// <summary>
        /// create_date
        /// </summary>		
        public string create_date { get; set; }
        /// <summary>
        /// modify_date
        /// </summary>		
        public string modify_date { get; set; }
        /// <summary>
        /// category
        /// </summary>		
        public int category { get; set; }
    }
}
