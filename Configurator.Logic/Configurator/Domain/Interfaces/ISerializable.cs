/*
 * Contract for objects that are written to and read back from binary streams.
 */
using System.IO;
namespace Domain.Interfaces
{
    public interface ISerializable
    {
        void Deserialize(BinaryReader reader);
        void Serialize(BinaryWriter writer);
    }
}
