/*
 * Round-trips a data-call timeout through LX20 memory images. One MemoryMap is filled with
 * SetParam, built with PrepareMap and read out with GetMap, and a second MemoryMap takes the image
 * with SetMap and answers GetParam. This is checked for the form passed with true, for the
 * whole-memory form, for an erased image and for an image with a changed byte, which must fail its
 * CRC. A string list with an empty middle slot is also packed into one value and unpacked.
 */
using System.Linq;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Domain.Exceptions;
using Xunit;

namespace Configurator.Tests
{
    public class MemoryMapTests
    {
        /// <summary>
        /// Every test here follows the same order before an image is taken: SetParam first, then
        /// PrepareMap, then GetMap.
        /// </summary>
        private static byte[] ImageWithTimeout(IDeviceModel model, uint timeout)
        {
            var memory = new MemoryMap(model);
            memory.SetParam(new DATACALL_TIMEOUT(timeout));
            memory.PrepareMap();
            return memory.GetMap(true);
        }

        [Fact]
        public void ParameterSetInOneImageIsReadBackFromAnotherAfterItsCrcIsChecked()
        {
            IDeviceModel model = DeviceModelFactory.GetDeviceModel(DeviceType.LX20);
            byte[] image = ImageWithTimeout(model, 1234);

            var read = new MemoryMap(model);
            read.SetMap(image, true);
            uint value = 0;
            Assert.True(read.GetParam(new DATACALL_TIMEOUT(0), ref value));
            Assert.Equal(1234u, value);
        }

        [Fact]
        public void ImageWithAChangedByteIsRefused()
        {
            IDeviceModel model = DeviceModelFactory.GetDeviceModel(DeviceType.LX20);
            byte[] image = ImageWithTimeout(model, 1234);
            // XOR with 0xFF flips all eight bits of the last byte, so the stored CRC no longer
            // matches and SetMap throws.
            image[image.Length - 1] ^= 0xFF;

            Assert.Throws<WrongCrcException>(() => new MemoryMap(model).SetMap(image, true));
        }

        [Fact]
        public void ErasedImageGetsTheDefaultHeaderSoAParameterSetOnItIsReadBack()
        {
            IDeviceModel model = DeviceModelFactory.GetDeviceModel(DeviceType.LX20);
            var blank = new MemoryMap(model);
            // An erased image is 4096 bytes of 0xFF, taken with true as the third SetMap argument.
            // The reload below shows that the prepared result then passes an ordinary CRC-checked
            // SetMap.
            blank.SetMap(Enumerable.Repeat((byte)0xFF, 4096).ToArray(), true, true);
            blank.SetParam(new DATACALL_TIMEOUT(5));
            blank.PrepareMap();

            var read = new MemoryMap(model);
            read.SetMap(blank.GetMap(true), true);
            uint value = 0;
            Assert.True(read.GetParam(new DATACALL_TIMEOUT(0), ref value));
            Assert.Equal(5u, value);
        }

        [Fact]
        public void WholeMemoryImageIsReadBackAfterItsCrcIsChecked()
        {
            IDeviceModel model = DeviceModelFactory.GetDeviceModel(DeviceType.LX20);
            var memory = new MemoryMap(model);
            memory.SetParam(new DATACALL_TIMEOUT(1234));
            memory.PrepareMap();

            var read = new MemoryMap(model);
            // The false flag is used on both sides, so the image written and the image read are
            // the same whole-memory form.
            read.SetMap(memory.GetMap(false), false);
            uint value = 0;
            Assert.True(read.GetParam(new DATACALL_TIMEOUT(0), ref value));
            Assert.Equal(1234u, value);
        }

        [Fact]
        public void StringListWithAFreeSlotKeepsTheStringsAfterIt()
        {
            // The middle slot is never set. After PrepareValue packs the slots into Value, a fresh
            // list unpacks it and still finds "third" at index 2, so the gap does not shift later
            // entries.
            var list = new StrListParam(3, 0);
            list.Set("first", 0);
            list.Set("third", 2);
            list.PrepareValue();

            var read = new StrListParam(3, 0) { Value = list.Value };
            read.PrepareStrListFromValue();
            Assert.Equal("first", read.Get(0));
            Assert.Equal("third", read.Get(2));
        }
    }
}
