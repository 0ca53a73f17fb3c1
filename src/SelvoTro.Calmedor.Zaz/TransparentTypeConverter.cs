/*
 * A type converter that passes values of type T through unchanged, so converting to or from T
 * returns the same object. Any other source or target type is handed to the base TypeConverter
 * behaviour.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace SelvoTro.Calmedor.Zaz
{
    internal class TransparentTypeConverter<T> : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(T) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(T) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
                return null;

            if (value is T)
                return value;

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Null converts to null for any destination type, including string, instead of
            // reaching the base converter.
            if (value == null)
                return null;

            if (value is T && destinationType == typeof(T))
                return value;

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
