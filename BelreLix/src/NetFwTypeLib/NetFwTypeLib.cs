/*
 * Declares for .NET the part of the Windows Firewall COM type library that is needed to open ports
 * and allow programs through. Access runs down a chain: INetFwMgr.LocalPolicy gives the policy,
 * its CurrentProfile gives the active profile, and the profile exposes the globally open ports and
 * the authorized applications as collections. A port entry carries a name, protocol, port number,
 * scope and enabled flag, while an application entry carries a name, an executable path and an
 * enabled flag. Both collections can be enumerated, added to and removed from.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace NetFwTypeLib
{
    /// <summary>
    /// TypeIdentifier with this scope and name lets the runtime treat this local enum as the type
    /// library's own type, so no separate interop assembly is needed; the strings must stay exactly
    /// as they are.
    /// </summary>
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
    public enum NET_FW_IP_PROTOCOL_
    {
        /// <summary>
        /// These are the IP protocol numbers: TCP is 6 and UDP is 0x11, which is 17.
        /// </summary>
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 0x11,
        /// <summary>
        /// 0x100 is 256, one past the largest one-byte protocol number, so ANY can never equal a
        /// real protocol.
        /// </summary>
        NET_FW_IP_PROTOCOL_ANY = 0x100
    }

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_SCOPE_")]
    public enum NET_FW_SCOPE_
    {
        /// <summary>
        /// No values are given, so ALL is 0, LOCAL_SUBNET 1, CUSTOM 2 and MAX 3; inserting a member
        /// would shift the later numbers and change what a Scope assignment sends.
        /// </summary>
        NET_FW_SCOPE_ALL,
        NET_FW_SCOPE_LOCAL_SUBNET,
        NET_FW_SCOPE_CUSTOM,
        NET_FW_SCOPE_MAX
    }

    [ComImport, Guid("B5E64FFA-C2C5-444E-A301-FB5E00018050"), TypeIdentifier]
    public interface INetFwAuthorizedApplication
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The collection's Remove takes this path, so the executable path is what identifies an
        /// application entry.
        /// </summary>
        [DispId(2)]
        string ProcessImageFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(6)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
    }

    [ComImport, Guid("644EFD52-CCF9-486C-97A2-39F352570B30"), TypeIdentifier]
    public interface INetFwAuthorizedApplications : IEnumerable
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] INetFwAuthorizedApplication app);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.BStr), In] string imageFileName);
        /// <summary>
        /// DispId -4 is the standard COM enumerator identifier; the custom marshaler turns the
        /// returned COM enumerator into a .NET IEnumerator, and new hides IEnumerable's method so
        /// that foreach over the collection uses this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2"), TypeIdentifier]
    public interface INetFwMgr
    {
        [DispId(1)]
        INetFwPolicy LocalPolicy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("E0483BA0-47FF-4D9C-A6D6-7741D0B195F7"), TypeIdentifier]
    public interface INetFwOpenPort
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(3)]
        NET_FW_IP_PROTOCOL_ Protocol { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }

        [DispId(4)]
        int Port { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }

        [DispId(5)]
        NET_FW_SCOPE_ Scope { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }

        [DispId(7)]
        bool Enabled { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    [ComImport, Guid("C0E9D7FA-E07E-430A-B19A-090CE82D92E2"), TypeIdentifier]
    public interface INetFwOpenPorts : IEnumerable
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] INetFwOpenPort Port);
        /// <summary>
        /// Entries are identified by port and protocol together: if port 80 is open for both TCP
        /// and UDP, Remove(80, NET_FW_IP_PROTOCOL_TCP) leaves the UDP entry in place.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int portNumber, [In] NET_FW_IP_PROTOCOL_ ipProtocol);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC"), TypeIdentifier]
    public interface INetFwPolicy
    {
        [DispId(1)]
        INetFwProfile CurrentProfile { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, TypeIdentifier, Guid("174A0DDA-E9F9-449D-993B-21AB667CA456")]
    public interface INetFwProfile
    {
        [DispId(8)]
        INetFwOpenPorts GloballyOpenPorts { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(10)]
        INetFwAuthorizedApplications AuthorizedApplications { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
