/*
 * Adds an operating room name and a type to a device; equality stays address-only from the base,
 * so these fields never affect comparisons.
 */
using System;

namespace HikPlayer.Entities
{
    public class DeviceEx : Device
    {
        public DeviceEx(string id, string alias, string addr, short port, string name, string pwd, string orname, string type)
            : base(id, alias, addr, port, name, pwd)
        {
            OperatingRoomName = orname;
            Type = type;
        }

        public string OperatingRoomName { get; set; }

        public string Type { get; set; }
    }
}
