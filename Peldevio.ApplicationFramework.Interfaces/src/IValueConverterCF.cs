using System;
using System.Globalization;

namespace Peldevio.ApplicationFramework.Interfaces
{
  /// <summary>
  /// Converts a value for a bound property.
  /// </summary>
  public interface IValueConverterCF
  {
    /// <summary>
    /// Converts a dynamic value to a value used by the property identified by the IValueConverterInterface.PropertyName property.
    /// </summary>
    /// <param name="value">
    /// The VariantValue that is converted to a target value.
    /// </param>
    /// <param name="targetType">
    /// The type of property that is expected as the result of this conversion.
    /// </param>
    /// <param name="parameter">
    /// A parameter the ValueConverter can use to throw more exceptions. Possible null.
    /// </param>
    /// <param name="culture">
    /// The culture to be used in the ValueConverter.
    /// </param>
    /// <returns>
    /// null if no value is returned, else the converted value is returned.
    /// </returns>
    Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture);
  }
}
