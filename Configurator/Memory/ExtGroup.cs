using System;
using System.Collections.Generic;

namespace Memory
{
    /// <summary>
    /// A user of an extended SMS group, known by name.
    /// </summary>
    public class ExtUser
    {
        private String name;

        public ExtUser(String name)
        {
            this.name = name;
        }

        public String getName()
        {
            return name;
        }
    }

    /// <summary>
    /// A named group of extended SMS users; a user name stands in a group at most once.
    /// </summary>
    public class ExtGroup
    {
        private String name;
        private List<ExtUser> users = new List<ExtUser>();

        public ExtGroup(String name)
        {
            this.name = name;
        }

        public String getName()
        {
            return name;
        }

        public void setName(String name)
        {
            this.name = name;
        }

        public List<ExtUser> getUsers()
        {
            return users;
        }

        public bool userExists(String userName)
        {
            return users.Exists(u => u.getName().Equals(userName));
        }

        public bool addUser(String userName)
        {
            if (userExists(userName))
                return false;
            users.Add(new ExtUser(userName));
            return true;
        }

        public bool removeUser(String userName)
        {
            return users.RemoveAll(u => u.getName().Equals(userName)) > 0;
        }

        public void removeUsers()
        {
            users.Clear();
        }
    }

    public class ExtGroups : List<ExtGroup>
    {
        public ExtGroup getGroupByName(String name)
        {
            return Find(g => g.getName().Equals(name));
        }

        /// <summary>
        /// Index of the group with this name, -1 when there is none.
        /// </summary>
        public int getGroupIndexByName(String name)
        {
            return FindIndex(g => g.getName().Equals(name));
        }

        public bool removeGroupByName(String name)
        {
            ExtGroup group = getGroupByName(name);
            return group != null && Remove(group);
        }

        /// <summary>
        /// A renamed user keeps its place in every group it stands in.
        /// </summary>
        public void renameUserName(String oldName, String newName)
        {
            foreach (ExtGroup group in this)
            {
                List<ExtUser> users = group.getUsers();
                int i = users.FindIndex(u => u.getName().Equals(oldName));
                if (i >= 0)
                    users[i] = new ExtUser(newName);
            }
        }
    }
}
