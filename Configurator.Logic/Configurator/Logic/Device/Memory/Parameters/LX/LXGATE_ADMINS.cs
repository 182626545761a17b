/*
 * Holds the admin phone numbers and password of an s_AdminBase structure and converts it to and
 * from the parameter's raw Value through LxGateReader and LxGateWriter over ASCII binary streams.
 * Reset builds an empty structure, and GetData replaces it with what Value holds; one of them
 * supplies the structure that the setters and getters work on. SetData serialises the current
 * structure back into Value, so edits made through SetAdmins or SetPassword reach Value only after
 * SetData.
 */
using System;
using System.Linq;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Configurator.Logic.Common;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;
using Configurator.Logic.Device.Memory.Parameters.AG;     
  

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class LXGATE_ADMINS : DtaParam
    {
        public s_AdminBase admins;

        public LXGATE_ADMINS()
            : base((int)LxElementIndex.LXGATE_ADMINS, true)
        {
        }

        /// <summary>
        /// Discards all admin data, leaving a fresh structure with a zero size field and a new
        /// s_Admin in every slot.
        /// </summary>
        public void Reset()
        {
            admins = new s_AdminBase();

            admins.sizeOfThisStruct = 0;

            for (int i = 0; i < admins.adminNumbers.Length; ++i)
            {
                admins.adminNumbers[i] = new s_Admin();
                admins.adminNumbers[i].phoneNumber.Initialize();              
            }

            admins.security.password.Initialize();
        }

        public void SetAdmins(List<string> adminList)
        {
            for (int i = 0; i < admins.adminNumbers.Length; ++i)
            {
                // Clears the slot first, so a shorter number leaves nothing of a longer old one.
                Array.Clear(admins.adminNumbers[i].phoneNumber, 0, admins.adminNumbers[i].phoneNumber.Length);
                // adminList needs at least as many entries as there are admin slots, or indexing
                // throws. A number longer than its slot makes CopyTo throw.
                adminList[i].ToCharArray().CopyTo(admins.adminNumbers[i].phoneNumber, 0);
            }
        }

        public List<string> GetAdmins()
        {
            List<string> adminList = new List<string>();

            for (int i = 0; i < admins.adminNumbers.Length; ++i)
            {
                // The char buffer is cut at the first NUL, so "123\0\0" yields "123". Empty slots
                // still add an empty string, so the result has one entry per slot, in slot order.
                string[] admin = new string(admins.adminNumbers[i].phoneNumber).Split('\0');

                if (admin.Length > 0)
                {
                    if (admin[0].Length > 0)
                    {
                        adminList.Add(admin[0]);
                    }
                    else
                    {
                        adminList.Add("");
                    }
                }
                else
                {
                    adminList.Add("");
                }
            }

            return adminList;
        }

        public void SetPassword(string pass)
        {
            // Clears what is already there before copying, like SetAdmins.
            Array.Clear(admins.security.password, 0, admins.security.password.Length);
            pass.ToCharArray().CopyTo(admins.security.password, 0);
        }

        public string GetPassword()
        {
            // Returns the whole buffer with any trailing NULs included, unlike GetAdmins, which
            // cuts at the first NUL.
            return new string(admins.security.password);
        }

        public void GetData()
        {
            LxGateReader reader = new LxGateReader(new BinaryReader(new MemoryStream(Value), Encoding.ASCII));

            admins = reader.ReadAdminBase();
        }

        public void SetData()
        {
            MemoryStream memoryStrem = new MemoryStream();
            BinaryWriter brw = new BinaryWriter(memoryStrem, Encoding.ASCII);

            LxGateWriter writer = new LxGateWriter(brw);

            writer.WriteAdminBase(admins);

            // Closing the writer flushes it before the bytes are taken. MemoryStream.ToArray still
            // works after the stream is closed.
            brw.Close();

            Prepare(memoryStrem.ToArray());
        }
    }
}
