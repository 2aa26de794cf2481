using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
    [ComImport, Guid("174A0DDA-E9F9-449D-993B-21AB667CA456"), TypeIdentifier]
    public interface INetFwProfile
    {
        [DispId(8)]
        NetFwTypeLib.INetFwOpenPorts GloballyOpenPorts { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(10)]
        NetFwTypeLib.INetFwAuthorizedApplications AuthorizedApplications { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
