using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;


namespace VelnoRo.ServerDB
{
    public class CCPacketService : ICCPacketService
    {
        public Model.AbpResult<Model.vTerminalInstruction> Save(Model.vPacketInfo packet)
        {
            Model.AbpResult<Model.vTerminalInstruction> vInstruction = null;
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("SchoolID", packet.SchoolID);
                parameters.Add("SchoolName", packet.SchoolName);
                parameters.Add("GradeID", packet.GradeID);
                parameters.Add("Mac", packet.Mac);
                parameters.Add("PlaceName", packet.PlaceName);
                parameters.Add("ClassRoomID", packet.ClassRoomID);
                parameters.Add("ClassRoomName", packet.ClassRoomName);
                parameters.Add("ClassAdjustID", packet.ClassAdjustID);
                parameters.Add("ClassAdjustName", packet.ClassAdjustName);
                parameters.Add("CourseIndex", packet.CourseIndex.ToString());
                parameters.Add("TerminalID", packet.TerminalID);
                parameters.Add("EmployeeID", packet.EmployeeID);
                parameters.Add("EmployeeName", packet.EmployeeName);
                parameters.Add("CourseID", packet.CourseID);
                parameters.Add("CourseName", packet.CourseName);
                parameters.Add("OnlineTime", packet.OnlineTime);
                parameters.Add("Province", packet.Province);
                parameters.Add("City", packet.City);
                parameters.Add("County", packet.County);

                StringBuilder sb = new StringBuilder();
                sb.Append(packet.SchoolName);
                sb.Append(packet.EmployeeName);
                sb.Append(packet.ClassRoomName);
                sb.Append("Security_PacketToken");
                sb.Append(GetTimeStamp(Convert.ToDateTime(packet.OnlineTime)));
                string authorizationCode = MD5Encoding(sb.ToString());
                parameters.Add("Token", authorizationCode);

                var responseText = HttpClientRequestApi.HttpPost(HttpClientRequestApi.GetPacketRequest("Packet/AsyncSave"), parameters);
                vInstruction = responseText.FromJSON<Model.AbpResult<Model.vTerminalInstruction>>();
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message);
            }
            return vInstruction;
        }

        #region 校验码生成
        private long GetTimeStamp(DateTime dateTime)
        {
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return (long)(dateTime - dt).TotalSeconds;
        }

        private string MD5Encoding(string rawPass)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                var bytes = Encoding.UTF8.GetBytes(rawPass);
                var hash = md5Hash.ComputeHash(bytes);
                StringBuilder builder = new StringBuilder();
                foreach (var t in hash)
                {
                    builder.Append(t.ToString("x2"));
                }
                return builder.ToString();
            }
        }

        #endregion

        public string UpdateTerminalInstructionState(List<Model.vTerminalInstructionUpdate> lsTerminalInstruction)
        {
            string retJson = string.Empty;
            try
            {
                var batchInstruction = new Model.vTerminalInstructionBatch { InstructionList = lsTerminalInstruction };
                var requestJson = CommonMethod.Obj2Json(batchInstruction);
                retJson = HttpClientRequestApi.PostResponseJson(HttpClientRequestApi.GetPacketRequest("Instruction/BatchUpdate"), requestJson);

                var output = retJson.FromJSON<Model.AbpResult2<string>>();
                return (output != null && output.success) ? "1" : "";
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                retJson = "";
            }
            return retJson;
        }
    }
}
