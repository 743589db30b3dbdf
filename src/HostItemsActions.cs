/*
 * Holds the shared list of hosts entries and reloads it from the file. ReadList stores a new list
 * returned by HostsActions.GetHosts, which also rebuilds the plans. Code still holding the
 * previous list instance keeps the old one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HostsConfig.Models;
using System.ComponentModel;

namespace HostsConfig
{
    public class HostItemsActions
    {
        private static BindingList<HostsItem> hostsItems;

        public static BindingList<HostsItem> HostsItems
        {
            get {
                if (hostsItems == null) {
                    hostsItems = new BindingList<HostsItem>();
                }

                return hostsItems; 
            }
            set { hostsItems = value; }
        }

        public static void ReadList()
        {
           hostsItems =  HostsActions.GetHosts();
        }

        public static List<string> GetIps()
        {
            List<string> list = new List<string>();
            foreach (HostsItem h in HostsItems)
            {
                if (!list.Contains(h.IP)) {
                    list.Add(h.IP);
                }
            }

            return list;
        }

    }
}
