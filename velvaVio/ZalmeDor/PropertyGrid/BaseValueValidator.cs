/*
 * Validators decide whether a proposed value fits a property. FloatValueValidator accepts any
 * value whose text parses as a float.
 */
using System;
using System.Reflection;

namespace ZalmeDor.PropertyGrid
{
    public abstract class BaseValueValidator
    {
        /// <summary>
        /// Zjisti zda je value navrzena hodnota valida
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public abstract bool ValidValue(object value, PropertyInfo pi,  object parentObj);

    }

    public class FloatValueValidator : BaseValueValidator
    {

        #region Overrides of BaseValueValidator

        public override bool ValidValue(object value, PropertyInfo pi,  object parentObj)
        {
            bool ret = false;
            try
            {
                // Parsing uses the current UI culture's number format, and the parsed number is
                // discarded because only success matters. A null value throws on ToString inside
                // the try and gives false, as does text such as "abc".
                float.Parse(value.ToString(), System.Globalization.CultureInfo.CurrentUICulture.NumberFormat);
                ret = true;
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        #endregion
    }
}
