/*
 * Describes one error entry: its message and the class and method it came from, plus the computer,
 * terminal, school and classroom it belongs to.
 */
namespace VelnoRo.Model
{
    public class ErrLog
    {
        public string ComputerName { get; set; }

        public string Mac { get; set; }

        public string IP { get; set; }

        public string TerminalId { get; set; }

        public string SchoolId { get; set; }

        public string SchoolName { get; set; }

        public string ClassRoomId { get; set; }

        public string ClassRoomName { get; set; }

        public string CreateDate { get; set; }

        /// <summary>
        /// A separate field from CreateDate, so both times are kept.
        /// </summary>
        public string UploadDate { get; set; }

        public string Message { get; set; }

        public string MethodName { get; set; }

        public string ClassName { get; set; }
    }
}
