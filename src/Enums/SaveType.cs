/*
 * Names the modes a hosts save can use; SaveFile looks up each mode's Description text by name and
 * returns it as its result message.
 */
using System.ComponentModel;

namespace HostsConfig.Enums
{
    public enum SaveType
    {
        [Description("内网模式")]
        AllEnabled = 1,
        [Description("外网模式")]
        AllUnEnabled = 2,
        [Description("临时模式")]
        TempMode = 3,
        [Description("保存方案")]
        SavePlan = 4,
        [Description("自定义模式")]
        Customize = 5,    
        [Description("初始化模式")]
        Initialization = 6
     }
}
