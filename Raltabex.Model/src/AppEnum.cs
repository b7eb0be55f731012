/*
 * Groups the site's enumerations, each member carrying its display text in a Description
 * attribute, with reflection helpers that turn enum values into that text. GetStatus walks every
 * value through GetDescription, which finds the member name with GetName and then reads the
 * attribute. Both helpers return "UNKNOWN" instead of throwing. The GetNewType and GetProductType
 * overloads only fix the enum type, each with a list form and a single-value form.
 */
using System;
using System.Collections.Generic;

using System.Reflection;
using System.ComponentModel;
using System.Collections;

namespace Raltabex.Model
{
    //相关的枚举
    public class AppEnum
    {
        public enum NewType
        {
            [System.ComponentModel.Description("公司新闻")]
            CompanyNew = 1,                                 //公司新闻
            [System.ComponentModel.Description("外部报道")]
            ExterReport = 2,                                //外部报道
            [System.ComponentModel.Description("健康知识")]
            HealthKnowledge = 3                             //健康知识
        }

        public enum ProductType
        {
            [System.ComponentModel.Description("月饼")]
            MoonCake = 1,                                   //月饼
            [System.ComponentModel.Description("粽子")]
            Dumpling = 2,                                   //粽子
            [System.ComponentModel.Description("年货")]
            NewYear = 3,                                    //年货
            [System.ComponentModel.Description("套装")]
            Suit = 4                                        //套装
        }

        public enum MenuType
        {
            [System.ComponentModel.Description("一级菜单")]
            One = 1                                         //一级菜单
        }

        /// <summary>
        /// Keys are the int values, so the list comes out in numeric order; GetProductType() yields
        /// MoonCake's text under 1 through Suit's text under 4. The cast on the parsed value
        /// unboxes only for enums backed by int. Two names sharing one value would make Add throw
        /// on the repeated key.
        /// </summary>
        public static SortedList GetStatus(Type t)
        {
            SortedList list = new SortedList();
            Array arr = Enum.GetValues(t);
            for (int i = 0; i < arr.Length; i++)
            {
                string v = arr.GetValue(i).ToString();
                int Id = (int)Enum.Parse(t, v);
                string name = GetDescription(t, Id);
                list.Add(Id, name);
            }
            return list;
        }

        public static string GetName(Type t, object v)
        {
            try
            {
                return Enum.GetName(t, v);
            }
            catch (System.Exception)
            {

                return"UNKNOWN";
            }
        }

        public static string GetDescription(Type t, object v)
        {
            try
            {
                // An undefined value such as 9 makes GetName return null, GetField then throws,
                // and the catch returns "UNKNOWN". A member with no Description falls back to its
                // own name, for example "One".
                FieldInfo fd = t.GetField(GetName(t, v));
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fd.
                    GetCustomAttributes(typeof(DescriptionAttribute), false);
                return ((attributes.Length > 0) ? attributes[0].Description : GetName(t, v));
            }
            catch (System.Exception)
            {
                return "UNKNOWN";
            }
        }

        public static SortedList GetNewType()
        {
            return GetStatus(typeof(NewType));
        }

        public static string GetNewType(object v)
        {
            return GetDescription(typeof(NewType), v);
        }

        public static SortedList GetProductType()
        {
            return GetStatus(typeof(ProductType));
        }

        public static string GetProductType(object v)
        {
            return GetDescription(typeof(ProductType), v);
        }
    }
}
