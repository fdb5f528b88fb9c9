/*
 * Converts network device types to and from their XML form, builds their display names, and sorts
 * them into expanders and translators. ParseXML turns a stored name or number into the enum.
 * GetName gets its text from ExpanderUtils or TranslatorUtils. IsExpander and IsTranslator list
 * the same members that GetName handles in those two groups, so a new type has to be added to all
 * of these methods together.
 */
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using System;
using System.Xml;

namespace GalraDor.WirelEx_Fire.Data
{
    public static class ENetworkDeviceType_Extensions
    {
        public static byte GetValue(this ENetworkDeviceType type)
        { return (byte)type; }

        /// <summary>
        /// A known name is checked first, and any other text falls through to numeric parsing.
        /// </summary>
        public static ENetworkDeviceType ParseXML(string value)
        {
            switch (value)
            {
                case "SGWE100_00":
                    return ENetworkDeviceType.SGWE100_00;
                case "SGCWE100":
                    return ENetworkDeviceType.SGCWE100;
                case "SGCWE1000":
                    return ENetworkDeviceType.SGCWE1000;
                // The stored name and the enum member differ here: "SGW2W100_Vega" gives
                // VW2W100_Vega.
                case "SGW2W100_Vega":
                    return ENetworkDeviceType.VW2W100_Vega;
                case "SGW2W100_Notifier":
                    return ENetworkDeviceType.SGW2W100_Notifier;
                case "SGW2W100_Hochiki":
                    return ENetworkDeviceType.SGW2W100_Hochiki;
                case "SGW2W100_Protec":
                    return ENetworkDeviceType.SGW2W100_Protec;
                // The 1000 names map to the 128 members, e.g. "SGW2W1000_Notifier" gives
                // SGW2W128_Notifier. VW2W128EN_Vega has no name here and can only be reached
                // through its number.
                case "SGW2W1000_Vega":
                    return ENetworkDeviceType.VW2W128_Vega;
                case "SGW2W1000_Notifier":
                    return ENetworkDeviceType.SGW2W128_Notifier;
                case "SGW2W1000_Hochiki":
                    return ENetworkDeviceType.SGW2W128_Hochiki;
                case "SGWE100_FF":
                    return ENetworkDeviceType.SGWE100_FF;
            }

            // XmlConvert.ToByte throws unless the text is a number from 0 to 255. The cast does
            // not check that the number is a defined member, so GetName returns "Invalid network
            // device" for such a value.
            return (ENetworkDeviceType)XmlConvert.ToByte(value);
        }

        public static string GetName(this ENetworkDeviceType type)
        {
            switch (type)
            {
                // Расширители
                case ENetworkDeviceType.SGWE100_00:
                case ENetworkDeviceType.SGWE100_FF:
                    {
                        // An expander's name comes straight from its expander data.
                        ExpanderData ED = ExpanderUtils.GetData(type);

                        // Название расширителя
                        return ED.Name;
                    }
                // Трансляторы
                case ENetworkDeviceType.SGCWE100:
                case ENetworkDeviceType.SGCWE1000:
                    {
                        // Для трансляторов необходима модель
                        byte LoopDevicesCount = 3;
                        // TranslatorUtils.GetData takes a loop device count as well as the type,
                        // and only Name is read from its result.
                        TranslatorData TD = TranslatorUtils.GetData(type, LoopDevicesCount);

                        return TD.Name;
                    }
                // Радио-Трансляторы
                case ENetworkDeviceType.VW2W100_Vega:
                case ENetworkDeviceType.SGW2W100_Notifier:
                case ENetworkDeviceType.SGW2W100_Hochiki:
                case ENetworkDeviceType.VW2W128_Vega:
                case ENetworkDeviceType.SGW2W128_Notifier:
                case ENetworkDeviceType.SGW2W128_Hochiki:
                case ENetworkDeviceType.VW2W128EN_Vega:
                    {
                        byte LoopDevicesCount = 3; // Подбор по кол-во протоколов и извещателей в кол-во
                        // Radio translators also show the loop protocol, e.g. name N with protocol
                        // P gives "N (P)".
                        TranslatorData TD = TranslatorUtils.GetData(type, LoopDevicesCount);

                        // Название трансляторов + протокол шлейфа
                        string Name = String.Format("{0} ({1})", TD.Name, TD.LoopProtocol);

                        return Name;
                    }
                // Unlike the other radio translators above, SGW2W100_Protec returns the bare name
                // without the loop protocol.
                case ENetworkDeviceType.SGW2W100_Protec:
                    {
                        // Для трансляторов необходима модель
                        byte LoopDevicesCount = 3;
                        TranslatorData TD = TranslatorUtils.GetData(type, LoopDevicesCount);

                        return TD.Name;
                    }
                default:
                    // Every type not listed above gets this fixed text.
                    return "Invalid network device";
            }


        }
        /// <summary>
        /// Устройства, которые являются расширителями
        /// </summary>
        public static bool IsExpander(this ENetworkDeviceType type)
        {
            // Returns true only for the two SGWE100 types that GetName names through
            // ExpanderUtils.
            switch (type)
            {
                case ENetworkDeviceType.SGWE100_00:
                case ENetworkDeviceType.SGWE100_FF:
                    return true;
                default: return false;
            }
        }
        /// <summary>
        /// Устройства, которые являются трансляторами
        /// </summary>
        public static bool IsTranslator(this ENetworkDeviceType type)
        {
            // Returns true for every type that GetName names through TranslatorUtils,
            // SGW2W100_Protec included.
            switch (type)
            {
                case ENetworkDeviceType.SGCWE100:
                case ENetworkDeviceType.SGCWE1000:
                case ENetworkDeviceType.VW2W100_Vega:
                case ENetworkDeviceType.SGW2W100_Notifier:
                case ENetworkDeviceType.SGW2W100_Hochiki:
                case ENetworkDeviceType.SGW2W100_Protec:
                case ENetworkDeviceType.VW2W128_Vega:
                case ENetworkDeviceType.SGW2W128_Notifier:
                case ENetworkDeviceType.SGW2W128_Hochiki:
                case ENetworkDeviceType.VW2W128EN_Vega:
                    return true;
                default: return false;
            }
        }
    }
}
