/*
 * Keeps the phone numbers of an s_clipUsers structure in step with the parameter's raw Value.
 * SetUsers resets the structure, copies the numbers in and serialises at once, while GetUsers
 * parses Value again on every call. LxGateReader and LxGateWriter over ASCII binary streams handle
 * the byte layout, so callers only ever see plain string lists.
 */
using System;
using System.Linq;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;
using Configurator.Logic.Device.Memory.Parameters.AG;     
  

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class LXGATE_USERS: DtaParam
    {
        public s_clipUsers users;

        public LXGATE_USERS()
            : base((int)LxElementIndex.LXGATE_USERS, true)
        {
        }

        private void Reset()
        {
            users = new s_clipUsers();

            users.sizeOfThisStruct = 0;

            for (int i = 0; i < users.info.Length; ++i)
            {
                users.info[i] = new s_userAndOutput();
                users.info[i].outputs = 0;
                users.info[i].phoneNumber.Initialize();
            }
        }

        public void SetUsers(List<string> userList)
        {
            Reset();

            // Slots past the end of the list stay empty after Reset. A list longer than users.info
            // throws, as does a number longer than its slot.
            for (int i = 0; i < userList.Count; ++i)
            {
                userList[i].ToCharArray().CopyTo(users.info[i].phoneNumber, 0);
            }

            SetData();
        }

        public List<string> GetUsers()
        {
            List<string> userList = new List<string>();

            // The structure is rebuilt from Value on each call, so changes made to users after the
            // last SetUsers are not reflected in the result.
            Reset();

            GetData();

            for (int i = 0; i < users.info.Length; ++i)
            {
                string [] account = new string(users.info[i].phoneNumber).Split('\0');

                // Unlike GetAdmins, empty slots are skipped, so the list holds only set numbers
                // and its indexes need not match slot positions.
                if (account.Length > 0 && account[0].Length > 0)
                {
                    userList.Add(account[0]);
                }
            }

            return userList;
        }

        private void GetData()
        {
            LxGateReader reader = new LxGateReader(new BinaryReader(new MemoryStream(Value), Encoding.ASCII));
            
            users = reader.ReadClipUsers();
        }

        private void SetData()
        {
            MemoryStream memoryStrem = new MemoryStream();
            BinaryWriter brw = new BinaryWriter(memoryStrem, Encoding.ASCII);

            LxGateWriter writer = new LxGateWriter(brw);

            writer.WriteClipUsers(users);

            brw.Close();

            Prepare(memoryStrem.ToArray());
        }

    }
}
