/*
 * Declares COM interop bindings for the Windows Firewall management API, so managed code can reach
 * the firewall through IDispatch calls. Navigation runs from the manager to its local policy and
 * then to the current profile. The profile holds two collections: globally open ports and
 * authorized applications. Entries are added by building a port or application object and passing
 * it to Add, and removed by key through Remove. Each DispId fixes which COM member a property or
 * method maps to, so these values must match the type library.
 */
namespace NetFwTypeLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B5E64FFA-C2C5-444E-A301-FB5E00018050"), TypeLibType((short) 0x10c0), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwAuthorizedApplication
    {
        [DispId(1)]
        string Name { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string ProcessImageFileName { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        bool Enabled { [DispId(6)] get; [DispId(6)] [param: In] set; }
    }

    [Guid("644EFD52-CCF9-486C-97A2-39F352570B30"), TypeLibType((short) 0x1040), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwAuthorizedApplications : IEnumerable
    {
        [DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] NetFwTypeLib.INetFwAuthorizedApplication app);
        /// <summary>
        /// DispId -4 is the standard COM enumerator member. The custom marshaler turns the returned
        /// IEnumVARIANT into a .NET IEnumerator, so the collection works with foreach.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Applications are keyed by executable path, so removal takes the image file name rather
        /// than the application object.
        /// </summary>
        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string imageFileName);
    }

    [ComImport, TypeLibType((short) 0x1040), Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
    public interface INetFwMgr
    {
        [DispId(1)]
        NetFwTypeLib.INetFwPolicy LocalPolicy { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("E0483BA0-47FF-4D9C-A6D6-7741D0B195F7"), TypeLibType((short) 0x10c0), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwOpenPort
    {
        [DispId(1)]
        string Name { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        NetFwTypeLib.NET_FW_IP_PROTOCOL_ Protocol { [DispId(3)] get; [DispId(3)] [param: In] set; }
        [DispId(4)]
        int Port { [DispId(4)] get; [DispId(4)] [param: In] set; }
        [DispId(5)]
        NetFwTypeLib.NET_FW_SCOPE_ Scope { [DispId(5)] get; [DispId(5)] [param: In] set; }
        [DispId(7)]
        bool Enabled { [DispId(7)] get; [DispId(7)] [param: In] set; }
    }

    [Guid("C0E9D7FA-E07E-430A-B19A-090CE82D92E2"), ComImport, TypeLibType((short) 0x1040), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwOpenPorts : IEnumerable
    {
        [DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] NetFwTypeLib.INetFwOpenPort Port);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Ports are keyed by number and protocol together, so removal needs both to select the
        /// entry.
        /// </summary>
        [DispId(3)]
        void Remove([In] int portNumber, [In] NetFwTypeLib.NET_FW_IP_PROTOCOL_ ipProtocol);
    }

    [Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC"), ComImport, TypeLibType((short) 0x1040)]
    public interface INetFwPolicy
    {
        [DispId(1)]
        NetFwTypeLib.INetFwProfile CurrentProfile { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("174A0DDA-E9F9-449D-993B-21AB667CA456"), ComImport, TypeLibType((short) 0x1040), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwProfile
    {
        [DispId(8)]
        NetFwTypeLib.INetFwOpenPorts GloballyOpenPorts { [DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(10)]
        NetFwTypeLib.INetFwAuthorizedApplications AuthorizedApplications { [DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [TypeLibType((short) 0), Guid("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08")]
    public enum NET_FW_IP_PROTOCOL_
    {
        /// <summary>
        /// TCP 6 and UDP 17 are the standard IP protocol numbers. The value 256 lies outside that
        /// range and is used here for any protocol.
        /// </summary>
        NET_FW_IP_PROTOCOL_ANY = 0x100,
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 0x11
    }

    [Guid("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08"), TypeLibType((short) 0)]
    public enum NET_FW_SCOPE_
    {
        /// <summary>
        /// Members take 0, 1, 2 and 3 in declaration order, and the COM side reads these numbers,
        /// so reordering the members would change their meaning.
        /// </summary>
        NET_FW_SCOPE_ALL,
        NET_FW_SCOPE_LOCAL_SUBNET,
        NET_FW_SCOPE_CUSTOM,
        NET_FW_SCOPE_MAX
    }
}
