/*
 * A XAML markup extension that turns an enum type into an array of value and description pairs for
 * binding, such as a list's items. ProvideValue uses reflection to read each value's
 * DescriptionAttribute and falls back to the value's name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Markup;

namespace ExportUI.Extensions
{
    public class EnumerationExtension : MarkupExtension
    {
        private Type _enumType;

        public EnumerationExtension(Type enumType)
        {
            if (enumType == null) throw new ArgumentNullException(nameof(enumType));

            EnumType = enumType;
        }

        public Type EnumType
        {
            get => _enumType;
            private set
            {
                if (_enumType == value) return;

                // Accepts Nullable<TEnum> by checking its underlying type, and stores that
                // underlying type.
                var enumType = Nullable.GetUnderlyingType(value) ?? value;

                if (!enumType.IsEnum) throw new ArgumentException("Type must be an Enum.");

                _enumType = enumType;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Enum.GetValues(EnumType).Cast<object>().Select(enumValue => new EnumerationMember
            {
                Value = enumValue,
                Description = GetDescription(enumValue)
            }).ToArray();
        }

        private string GetDescription(object enumValue)
        {
            // Looks up the public field named after the value, and uses its first
            // DescriptionAttribute if it has one.
            if (EnumType.GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() is DescriptionAttribute descriptionAttribute) return descriptionAttribute.Description;

            return enumValue.ToString();
        }

        public class EnumerationMember
        {
            public string Description { get; set; }
            public object Value { get; set; }
        }
    }
}
