using System;
namespace DortaVan.UIFrame
{
    /// <summary>
    /// Only stores the display text given to the constructor; nothing shown here reads it back.
    /// </summary>
    public class VALVIVOEnumAttribute : System.Attribute
    {
        /// <summary>
        /// 勾选枚举
        /// </summary>
        /// <param name="header">枚举中文名</param>
        public VALVIVOEnumAttribute(string header)
        {
            this.name = header;
        }
        public string name { get; set; }
    }

    /// <summary>
    /// Same shape as VALVIVOEnumAttribute: holds one display label taken from the constructor.
    /// </summary>
    public class VALVIVOEnumChildLabelAttribute : System.Attribute
    {
        /// <summary>
        /// 勾选大区标记文本
        /// </summary>
        /// <param name="header">大区对应中文名</param>
        public VALVIVOEnumChildLabelAttribute(string header)
        {
            this.name = header;
        }
        public string name { get; set; }
    }

    /// <summary>
    /// Holds one label like the other attributes; the parameter text is copied from
    /// VALVIVOEnumChildLabelAttribute.
    /// </summary>
    public class VALVIVOSupportXluaAttribute : System.Attribute
    {
          /// <summary>
          /// 支持Xlua
          /// </summary>
          /// <param name="header">大区对应中文名</param>
          public VALVIVOSupportXluaAttribute(string header)
          {
              this.name = header;
          }
          public string name { get; set; }
    }

}
