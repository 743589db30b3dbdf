/*
 * Returns the Description attribute text of an enum member, looked up by the member's name, or the
 * name itself when the member has no description.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace HostsConfig.Utils
{
    public static class Utils
    {

        /// <summary>
        /// 通过枚举值获取属性描述
        /// </summary>
        /// <param name="enumValue">枚举值名称</param>
        /// <param name="enumType">指定枚举类型</param>
        /// <returns>返回枚举值对应的属性描述</returns>
        public static string GetDescriptionByEnumByProperty(this string enumValue, Type enumType)
        {
            string str_return = "";

            // A type that is not an enum throws before any lookup is made.
            if (!enumType.IsEnum)
            {
                throw new InvalidOperationException();
            }
            Type tp = typeof(DescriptionAttribute);
            //通过反射获取指定的枚举对应的字段信息 然后通过GetCustomAttributes()方法返回一个对象数组 获取特性 并将其第一个元素强制转换成
            //DescriptionAttribute类型 得到其Description属性 该属性即为获得的该枚举值的描述
            FieldInfo fd = enumType.GetField(enumValue);
            // GetField matches the member name exactly and returns null for an unknown name, so
            // this call then throws NullReferenceException.
            object[] objs = fd.GetCustomAttributes(tp, true);
            if (objs.Length > 0)
            {
                DescriptionAttribute da = (DescriptionAttribute)objs[0];
                str_return = da.Description;
            }
            else
            {
                // Without the attribute, the member name is returned, so a member Foo with no
                // Description yields "Foo".
                str_return = fd.Name;
            }
            return str_return;//将Description属性返回

        }
    }
}
