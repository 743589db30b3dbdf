/*
 * Names a plan and holds its hosts entries; the constructor creates an empty Items list, so adding
 * works at once.
 */
using System.Collections.Generic;

namespace HostsConfig.Models
{
    public class Plan
    {
        public Plan()
        {
            this.Items = new List<HostsItem>();
        }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 方案详细
        /// </summary>
        public List<HostsItem> Items { get; set; }
    }
}
