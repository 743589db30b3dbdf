using System;
using System.IO;

namespace HostsConfig.Utils
{
    /// <summary>
    /// 配置：Hosts文件路径
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// The Windows hosts file under the system directory, or the file named by the environment
        /// variable HOSTS_PATH when that is set.
        /// </summary>
        public static string HostsPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("HOSTS_PATH")
                    ?? Path.Combine(Environment.SystemDirectory, @"drivers\etc\hosts");
            }
        }
    }
}
