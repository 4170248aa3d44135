/*
 * Device equality goes by address alone. A Device and a DeviceEx that share an IP address but
 * differ in every other field are equal and collapse to one HashSet entry, which also needs equal
 * hash codes. Another address, or a plain string, is unequal.
 */
using HikPlayer.Entities;
using System.Collections.Generic;
using Xunit;

namespace BraveTra.Tests.Hik
{
    public class DeviceTests
    {
        [Fact]
        public void DevicesWithTheSameAddressAreOneDevice()
        {
            var a = new Device("1", "cam", "10.0.0.5", 8000, "admin", "a");
            var b = new DeviceEx("2", "dome", "10.0.0.5", 8001, "user", "b", "OR 1", "ptz");
            Assert.True(a.Equals(b));
            Assert.Single(new HashSet<Device> { a, b });
        }

        [Fact]
        public void AnotherAddressOrAnotherTypeIsNotEqual()
        {
            var a = new DeviceEx("1", "cam", "10.0.0.5", 8000, "admin", "a", "OR 1", "ptz");
            Assert.False(a.Equals(new DeviceEx("1", "cam", "10.0.0.6", 8000, "admin", "a", "OR 1", "ptz")));
            Assert.False(a.Equals("10.0.0.5"));
        }
    }
}
