/*
 * Carries terminal instructions: vTerminalInstruction holds an ID, an integer Instruction code and
 * a remark, and vTerminalInstructionUpdate adds State and ModifyDate. Lists of updates travel in
 * vTerminalInstructionBatch, and lists of TerminalInstruction items, which have no Instruction
 * code, travel in vTerminalInstructionBatch2.
 */
using System.Collections.Generic;

namespace VelnoRo.Model
{
    /// <summary>
    /// 终端指令视图
    /// </summary>
    public class vTerminalInstruction
    {
        public string ID { get; set; }

        public int Instruction { get; set; }

        public string Remark { get; set; }
    }

    public class vTerminalInstructionUpdate
    {
        public string ID { get; set; }

        public int Instruction { get; set; }

        public int State { get; set; }

        public string Remark { get; set; }

        public string ModifyDate { get; set; }
    }

    /// <summary>
    /// 批量提交终端指令
    /// </summary>
    public class vTerminalInstructionBatch
    {
        /// <summary>
        /// 终端执行指令
        /// </summary>
        public List<vTerminalInstructionUpdate> InstructionList { get; set; }
    }

    /// <summary>
    /// 批量提交终端指令
    /// </summary>
    public class vTerminalInstructionBatch2
    {
        /// <summary>
        /// 终端执行指令
        /// </summary>
        public List<TerminalInstruction> TerminalInstructionList { get; set; }
    }
}
