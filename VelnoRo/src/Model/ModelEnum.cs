namespace VelnoRo.Model
{
    /// <summary>
    /// 按表分组的状态枚举，取值与 RecordStatusEnum、INSTRUCTIN_CONFIG 一致
    /// </summary>
    public class ModelEnum
    {
        /// <summary>
        /// cc_course_record.status
        /// </summary>
        public enum CourseRecordStatus
        {
            Normal = RecordStatusEnum.正常,
            Invalid = RecordStatusEnum.无效
        }

        /// <summary>
        /// cc_instruction.instruction_type
        /// </summary>
        public enum cc_instruction_type
        {
            SpeedTest = INSTRUCTIN_CONFIG.INSTRUCTION_SPEEDTEST
        }
    }
}
