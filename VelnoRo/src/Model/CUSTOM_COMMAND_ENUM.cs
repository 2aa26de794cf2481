namespace VelnoRo.Model
{
    /// <summary>
    /// 特定指令
    /// </summary>
    public enum CUSTOM_COMMAND_ENUM
    {
        RdpRegister = 130,//Rdp注册到认证服务
        SetUSB = 131,//修改USB端口开关模式
        OneKey=132,//一键模式切换
         SetInternetTime=134,//终端校对互联网时间
        WakeOnLan=135,
        Exit=136,//退出客户端
        ProcessStart=137,//设置进程自启动
    }
}
