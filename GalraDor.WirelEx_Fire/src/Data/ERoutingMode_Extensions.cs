/*
 * Converts routing modes to and from their XML and display text, and tells static modes from
 * dynamic ones.
 */
using System;
using System.Xml;

namespace GalraDor.WirelEx_Fire.Data
{
    public static class ERoutingMode_Extensions
    {
        /// <summary>
        /// Возвращает значение Enum
        /// </summary>
        public static int GetValue(this ERoutingMode routingMode) { return (int)routingMode; }

        /// <summary>
        /// Парсит значение для XML
        /// </summary>
        public static ERoutingMode Parse(string value)
        {
            switch (value)
            {
                case "Static": return ERoutingMode.Static_32;
                case "Dynamic": return ERoutingMode.Dynamic_128;
            }

            // Any other text is read as a byte, so Static_128 can only be parsed from its number,
            // not from "Enhanced Static".
            return (ERoutingMode)XmlConvert.ToByte(value);
        }

        /// <summary>
        /// Проверяет режим маршрутизации на тип
        /// </summary>
        public static bool IsStatic(this ERoutingMode routingMode)
        {
            // Every mode other than Dynamic_128 counts as static, Static_128 included, so IsStatic
            // and IsDynamic always give opposite results.
            return routingMode != ERoutingMode.Dynamic_128;
        }

        /// <summary>
        /// Проверяет режим маршрутизации на тип
        /// </summary>
        public static bool IsDynamic(this ERoutingMode routingMode)
        {
            return routingMode == ERoutingMode.Dynamic_128;
        }

        public static string GetDescription(this ERoutingMode routingMode)
        {
            switch (routingMode)
            {
                case ERoutingMode.Static_32: return "Static";
                case ERoutingMode.Dynamic_128: return "Dynamic";
                case ERoutingMode.Static_128: return "Enhanced Static";
                // Values with no description give an empty string.
                default: return "";
            }
        }
    }
}
