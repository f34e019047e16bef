using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Converter
{
   public class ParaType
    {
        public ParaType()
        {
        }

        /// <summary>
        /// The member order fixes the underlying integer values, starting at 0. Reordering or
        /// inserting members changes any value that was stored or compared as a number.
        /// </summary>
        public enum Currency
        {
            USD,  // 美元 
            CNY,   //  人民币
            HKD, // 港元 
            TWD, //  新台币 
            EUR, // 欧元
            GBP, // 英镑 
            AUD, // 澳元
            KRW, // 韩国元 
            JPY, // 日元 
            CAD, // 加拿大元
            SGD, // 新加坡元
            RUB, // 俄罗斯卢布
            BRL, // 巴西里拉
            INR // 印度卢比
        }

        public enum  Length
        {
            // Base Unit
            km, // 公里  
            m,  //米  
            dm,//   分米  
            cm,//   厘米  
            mm, //  毫米  
            um,//   微米  
            nmi,//  海里  
            mi,//   英里  
            fur,// 浪  
            yd,//   码  
            ft,//   英尺  
            /// <summary>
            /// in is a C# keyword, so the @ prefix is needed. The member's name is still "in",
            /// which is what ToString and Enum.Parse see.
            /// </summary>
            @in//   英寸  

        }
    }
}
