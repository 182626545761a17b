/*
 * Exercises the Memory library through LX20-family devices. The tests set parameters and read them
 * back, export maps with GetMap and load them again with SetMap, and check that a changed map
 * fails its CRC. They also cover scrambling a map with a serial-number key, the pool end stored in
 * a map header, phone number lists, the static per-model event tables, event reindexing, and CPX
 * user records turned into bytes and parsed back. BlankLx20WithServer and ReadServer give most
 * tests a device with one known server value to check after a round trip.
 */
using System;
using Memory;
using ENDeviceType = Configurator.Logic.Device.DeviceType;
using Xunit;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The memory library (namespace Memory) as the main window uses it: a blank device of a model,
    /// parameters set and read, the map taken with GetMap and loaded again with SetMap.
    /// </summary>
    public class MemoryTests
    {
        /// <summary>
        /// A new LX20 device carrying only the server parameter, so a round trip can be judged by
        /// that one string.
        /// </summary>
        private static LxDevice BlankLx20WithServer(string server)
        {
            LxDevice device = new LxDevice(ENDeviceType.LX20);
            device.SetParam(new SERVER(server));
            return device;
        }

        /// <summary>
        /// GetParam fills the SERVER passed in; if it returns false, the device has no such
        /// parameter and the test fails.
        /// </summary>
        private static string ReadServer(Device device)
        {
            SERVER server = new SERVER("");
            Assert.True(device.GetParam(server));
            return server.Get();
        }

        [Fact]
        public void ParameterSetOnBlankDeviceReadsBack()
        {
            Assert.Equal("192.168.1.20", ReadServer(BlankLx20WithServer("192.168.1.20")));
        }

        [Fact]
        public void MapFromGetMapLoadsIntoNewDeviceWithSameValues()
        {
            byte[] map = BlankLx20WithServer("srv.example").GetMap(true);

            LxDevice copy = new LxDevice(ENDeviceType.LX20);
            // The same true flag is used for the export and for the load.
            copy.SetMap(map, true, false);

            Assert.Equal("srv.example", ReadServer(copy));
        }

        [Fact]
        public void MapWithSpoiltCrcIsRefused()
        {
            byte[] map = BlankLx20WithServer("srv.example").GetMap(true);
            // XOR flips bits in one byte in the middle of the map, so the stored CRC no longer
            // matches and SetMap must throw.
            map[map.Length / 2] ^= 0x5A;

            LxDevice copy = new LxDevice(ENDeviceType.LX20);
            Assert.Throws<Domain.Exceptions.WrongCrcException>(() => copy.SetMap(map, true, false));
        }

        [Fact]
        public void MapScrambledWithSerialNumberRoundTrips()
        {
            LxDevice device = BlankLx20WithServer("srv.example");
            // The plain map is taken before the key is set, so the two maps can be compared.
            byte[] plain = device.GetMap(false);
            device.setEncodeDecodeMap("305419896");
            byte[] scrambled = device.GetMap(false);
            Assert.NotEqual(plain, scrambled);

            LxDevice copy = new LxDevice(ENDeviceType.LX20);
            // The copy gets the same key before SetMap, and decodeMap runs with it after loading,
            // in that order, before the server is read back.
            copy.setEncodeDecodeMap("305419896");
            copy.SetMap(scrambled, false, false);
            copy.decodeMap("305419896");

            Assert.Equal("srv.example", ReadServer(copy));
        }

        [Fact]
        public void BlockFromGetMapEndsAtTheEndOfThePool()
        {
            // A data parameter (here a number list) is stored in the block's pool.
            LxDevice device = BlankLx20WithServer("srv.example");
            PERMITTED_SMS_NUMBERS numbers = new PERMITTED_SMS_NUMBERS(1);
            numbers.Set("600100200");
            // PrepareValue builds the stored value from the list's strings before SetParam takes
            // it, as in each list test here.
            numbers.PrepareValue();
            device.SetParam(numbers);
            byte[] block = device.GetMap(true);

            // The header's end-of-pool field (big-endian, at byte 12) counts from the block start.
            int end = (block[12] << 24) | (block[13] << 16) | (block[14] << 8) | block[15];
            Assert.Equal(end, block.Length);
        }

        [Fact]
        public void StringListWithAFreeSlotReadsBackItsStrings()
        {
            PERMITTED_SMS_NUMBERS numbers = new PERMITTED_SMS_NUMBERS(3);
            numbers.Set("600100200");
            numbers.Set("600300400");
            numbers.PrepareValue();
            LxDevice device = new LxDevice(ENDeviceType.LX20);
            device.SetParam(numbers);

            // A list of size 0 receives the stored value; PrepareStrListFromValue rebuilds its
            // strings so they can be read by index.
            PERMITTED_SMS_NUMBERS read = new PERMITTED_SMS_NUMBERS(0);
            Assert.True(device.GetParam(read));
            read.PrepareStrListFromValue();

            Assert.Equal("600100200", read.Get(0));
            Assert.Equal("600300400", read.Get(1));
        }

        [Fact]
        public void EmptyStringListReadIntoAUsedListHoldsNoOldString()
        {
            PERMITTED_SMS_NUMBERS numbers = new PERMITTED_SMS_NUMBERS(1);
            numbers.Set("600100200");
            PERMITTED_SMS_NUMBERS empty = new PERMITTED_SMS_NUMBERS(0);
            empty.PrepareValue();

            // The used list takes the empty list's value; rebuilding its strings must drop the old
            // number, so its size becomes 0 and GetIndex returns -1.
            numbers.Value = empty.Value;
            numbers.PrepareStrListFromValue();

            Assert.Equal(0, numbers.GetSize());
            Assert.Equal(-1, numbers.GetIndex("600100200"));
        }

        [Fact]
        public void EventTableSetForLx20GIsTheOneLookedUpForIt()
        {
            // Both tables are saved first and restored in finally, because the tables are static
            // and outlive this test.
            System.Collections.ArrayList lx10 = LxDevice.getEvtConTableForDevice(ENDeviceType.LX10, false);
            System.Collections.ArrayList lx20g = LxDevice.getEvtConTableForDevice(ENDeviceType.LX20G, false);
            System.Collections.ArrayList table = new System.Collections.ArrayList();
            try
            {
                LxDevice.setEvtConTableForDevice(ENDeviceType.LX20G, table);

                Assert.Same(table, LxDevice.getEvtConTableForDevice(ENDeviceType.LX20G, false));
                // Setting LX20G's table must leave LX10's table unchanged.
                Assert.Same(lx10, LxDevice.getEvtConTableForDevice(ENDeviceType.LX10, false));
            }
            finally
            {
                LxDevice.setEvtConTableForDevice(ENDeviceType.LX20G, lx20g);
                LxDevice.setEvtConTableForDevice(ENDeviceType.LX10, lx10);
            }
        }

        [Fact]
        public void ReindexGivesAnEventWithEqualOnAndOffStatesOneId()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList
            {
                new event_info("input", "", "", 0, Configurator.Devices.Events.LXEventType.INPUT_LOST, 1, Configurator.Devices.Events.LXEventType.INPUT_RESTORE, 1),
                new event_info("time lost", "", "", 0, Configurator.Devices.Events.LXEventType.NOTIFICATION, 18, Configurator.Devices.Events.LXEventType.NOTIFICATION, 18),
            };

            // The second event has the same on and off type and number, so it takes a single id,
            // 2, for both states.
            Assert.Equal(3, LxDevice.reindexEvents(list));
            Assert.Equal(2, ((event_info)list[1]).evt_id_on);
            Assert.Equal(2, ((event_info)list[1]).evt_id_off);
        }

        [Fact]
        public void CpxUsersKeepCodesAndPartitionsThroughExtraData()
        {
            // A CPXUsers made from null starts with a blank table; createBytes turns it into
            // bytes, and the constructor parses them back.
            CPXUsers users = new CPXUsers(null);
            users.users_table[0].active = true;
            users.users_table[0].setCode("1111");
            users.users_table[0].PartPermissions = 0x303;
            users.users_table[4].active = true;
            users.users_table[4].setCode("4321");
            users.users_table[4].PartPermissions = 0x202;

            CPXUsers read = new CPXUsers(users.createBytes());

            Assert.True(read.users_table[4].active);
            Assert.Equal("4321", read.users_table[4].getCode());
            Assert.Equal(0x202u, read.users_table[4].PartPermissions);
            // Slot 3 was never activated, so it must stay inactive after the round trip.
            Assert.False(read.users_table[3].active);
        }
    }
}
