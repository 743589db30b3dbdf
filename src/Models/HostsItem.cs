namespace HostsConfig.Models
{
    /// <summary>
    /// One line of the hosts file.
    /// </summary>
    public class HostsItem
    {
        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }
     
       /// <summary>
        /// DNS
        /// </summary>
        public string DNS { get; set; }
       /// <summary>
       /// 是否开启
       /// </summary>
        public bool isKeep { get; set; }
       /// <summary>
       /// 是否锁定
       /// </summary>
        public bool isConst { get; set; }
    }
}
