/*
 * Small helpers that build LINQ to XML trees by creating child elements and appending attributes.
 * Null strings are written as empty, and doubles are written in invariant form.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace BralaFen.Business
{
    public class DataWriteBase
    {
        /// <summary>
        /// Returns the new child so callers can add further children and attributes onto it.
        /// </summary>
        public XElement AddChildElement(XElement parent, string name)
        {
            XElement ele = new XElement(name);
            parent.Add(ele);
            return ele;
        }

        /// <summary>
        /// A string argument, even a null one, picks this overload over the object one, and null is
        /// written as an empty attribute.
        /// </summary>
        public void AddAttribute(XElement element, string name, string value = "")
        {
            XAttribute attr = new XAttribute(name, value ?? "");
            element.Add(attr);
        }

        public void AddAttribute(XElement element, string name, object value)
        {
            XAttribute attr = new XAttribute(name, value);
            element.Add(attr);
        }

        /// <summary>
        /// LINQ to XML writes a bool as lowercase true or false.
        /// </summary>
        public void AddBoolAttribute(XElement element, string name, bool value = false)
        {
            XAttribute attr = new XAttribute(name, value);
            element.Add(attr);
        }

        public void AddAttribute(XElement element, string name, double value)
        {
            // Values whose "g" form uses exponent notation are rewritten through decimal, e.g.
            // 1E-05 becomes 0.00001; this cast overflows beyond decimal's range. The layout file
            // takes numbers with a decimal point whatever the culture.
            string strValue = value == 0 ? "0" : value.ToString("g", CultureInfo.InvariantCulture);
            if (strValue.Contains('e') || strValue.Contains('E'))
            {
                strValue = ((decimal)value).ToString("g", CultureInfo.InvariantCulture);
            }
            XAttribute attr = new XAttribute(name, strValue);
            element.Add(attr);
        }

        public void AddAttribute(XElement element, string name, int value)
        {
            string strValue = value == 0 ? "0" : value.ToString("g");
            if (strValue.Contains('e') || strValue.Contains('E'))
            {
                strValue = ((decimal)value).ToString("g");
            }
            XAttribute attr = new XAttribute(name, strValue);
            element.Add(attr);
        }

    }
}
