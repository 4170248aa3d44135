/*
 * Holds one device's connection details and defines equality and hashing by address alone, so
 * devices sharing an address but differing in id or credentials compare equal and collide as keys.
 */
using System;

namespace HikPlayer.Entities
{
    public class Device
    {
        public Device(string id, string alias, string addr, short port, string name, string pwd)
        {
            Id = id;
            Alias = alias;
            Address = addr;
            Port = port;
            UserName = name;
            Password = pwd;
        }

        public string Id { get; set; }

        public string Alias { get; set; }

        public string Address { get; set; }

        public short Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public override bool Equals(object obj)
        {
            // Subclasses pass this type check, so a DeviceEx equals a plain Device with the same
            // address.
            if (!(obj is Device))
                return false;
            Device d = obj as Device;
            return d.Address.Equals(Address);
        }

        public override int GetHashCode()
        {
            return Address.GetHashCode();
        }
    }
}
