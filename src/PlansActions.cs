/*
 * Keeps the one shared plan list that GetHosts fills from the file header and SaveFile writes
 * back; a plan's position is the index stored on each entry. The list exists only after AddPlans
 * first runs. Until then, Plans returns a new empty list that is not kept, and each index-based
 * method needs the list to exist and the index to be in range.
 */
using HostsConfig.Models;
using System.ComponentModel;

namespace HostsConfig
{
    public class PlansActions
    {
        private static BindingList<Plan> plans;

        public static BindingList<Plan> Plans
        {
            get
            {
                if (null == plans)
                {
                    return new BindingList<Plan>();
                }
                return plans;
            }
        }



        public static void AddPlansItems(int index, HostsItem hi) {

            plans[index].Items.Add(hi);        
        }

        /// <summary>
        /// Clears in place, so the same list object stays in use.
        /// </summary>
        public static void ClearPlans() {
            if (null != plans) {
                plans.Clear();
            }
        }

        public static void ClearPlansItems(int index)
        {
           plans[index].Items.Clear();
        
        }

        public static void SetPlansName(int index,string name) {
            plans[index].Name = name;
        }

        /// <summary>
        /// Removing shifts later plans down by one, so entries saved afterwards get the new
        /// positions.
        /// </summary>
        public static void DelPlan(int index) {
            plans.RemoveAt(index);
        }

        public static void AddPlans(Plan p) {
            if (null == plans)
            {
                plans = new BindingList<Plan>();          
            }

            plans.Add(p);        
        }
    }
}
