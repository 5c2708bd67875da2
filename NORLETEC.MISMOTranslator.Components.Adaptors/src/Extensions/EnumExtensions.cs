using System;
using System.ComponentModel;
using System.Reflection;
namespace NORLETEC.MISMOTranslator.Components.Adaptors.Extensions
{
    public static class EnumExtensions
    {
    
        /// <summary>
        /// Gets the description from the enumerations description attribute. If no 
        /// description attribute it returns the ToString of the enum value
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static string GetDescription(this Enum enumValue)
        {

            if (enumValue == null)
            {
                throw new ArgumentNullException("enumValue", "enumValue is null!");
            }

            // Flags combinations and undefined values have no field of their own, so their
            // ToString is returned.
            var fieldInfo = enumValue.GetType().GetField(enumValue.ToString());
            if(fieldInfo == null)
            {
                return enumValue.ToString();
            }

            var descriptionAttributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(
                typeof(DescriptionAttribute), false);

            if (descriptionAttributes.Length > 0)
            {
                // Only the first DescriptionAttribute is used; inherited attributes are ignored.
                return descriptionAttributes[0].Description;
            }
            return enumValue.ToString(); 
        }
    }
}
