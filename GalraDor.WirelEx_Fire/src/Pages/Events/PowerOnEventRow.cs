using System;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.IO.RS232;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

/// <summary>
/// Power On Event Row
/// </summary>
namespace GalraDor.WirelEx_Fire.Pages.Events
{
    /// <summary>
    /// Power On event row
    /// </summary>
    internal class PowerOnEventRow : EventRow
    {
        /// <summary>
        /// Dynamic constructor
        /// </summary>
        /// <param name="e">Event data</param>
        public PowerOnEventRow(SagittariusEvent e) : base(e)
        {
            // Only the boards initialization subtype carries device data. MainUnitSerial gets only
            // its message.
            switch (e.Subtype)
            {
            // Boards initialization completed
            case (byte)SagittariusEventSubtypes.PowerOnEvent.BoardsInitializationCompleted:
                SetNetworkDeviceData(e);
                break;
            }
        }

        /// <summary>
        /// Sets Network Device (Translator/Expander/Router) ConfirmationEvent notification
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetNetworkDeviceData(SagittariusEvent e)
        {
            if (!e.IsUnknownSystem)
            {
                int networkDeviceNumber = e.NetworkDeviceNumber;
                // FieldSt gives the device kind. The Translator value with number 0 is the
                // translator itself; any other number is an expander. Other FieldSt values set no
                // device data.
                switch (e.FieldSt)
                {
                case (byte)SagittariusEventNetworkDeviceFields.Translator:
                    if (networkDeviceNumber == 0)
                        SetTranslatorData(e);
                    else
                        SetExpanderData(e);
                    break;
                case (byte)SagittariusEventNetworkDeviceFields.Router:
                    SetRouterData(e);
                    break;
                }
            }

            RefreshIconSize();
        }

        /// <summary>
        /// Sets Translator data
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetTranslatorData(SagittariusEvent e)
        {
            // Translator reference
            Translator translator = SagittariusSystem.Instance.Translator;

            // With no translator in the system, the row keeps the image, name and address it
            // already had.
            if (translator != null)
            {
                // Translator data
                var tData = TranslatorUtils.GetData(translator);

                // Retrieves device images
                this.SmallImage = tData.Images.SmallIcon;
                this.LargeImage = tData.Images.LargeIcon;

                // Retrieves device name
                this.DeviceName = tData.Name;

                // Retrieves device address
                this.DeviceAddress = Convert.ToString(translator.RFAddress);
            }
        }

        /// <summary>
        /// Sets Expander data
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetExpanderData(SagittariusEvent e)
        {
            // Retrieves expander reference
            Expander exp = SagittariusSystemManager.Instance.GetExpander(e.NetworkDeviceNumber);

            // An expander number missing from the system leaves the row's device data unchanged.
            if (exp != null)
            {
                // Retrieves expander data
                var eData = ExpanderUtils.GetData(exp);

                // Retrieves device images
                this.SmallImage = eData.Images.SmallIcon;
                this.LargeImage = eData.Images.LargeIcon;

                // Retrieves device name
                this.DeviceName = eData.Name;

                // Retrieves device address
                this.DeviceAddress = Convert.ToString(exp.RFAddress);
            }
        }

        /// <summary>
        /// Sets Router data
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetRouterData(SagittariusEvent e)
        {
            RouterData rData = null;

            // The event carries the router index counted from Router0; adding Router0 gives the
            // network device number GetRouter expects.
            int routerNumber = e.NetworkDeviceNumber + (byte)SagittariusNetworkDeviceType.Router0;

            // Retrieves router reference
            Router router = SagittariusSystemManager.Instance.GetRouter(routerNumber);

            if (router != null)
            {
                // Retrieves router data
                rData = RouterUtils.GetData(router);

                // Retrieves device images
                this.SmallImage = rData.Images.SmallIcon;
                this.LargeImage = rData.Images.LargeIcon;

                // Retrieves device name
                this.DeviceName = rData.Name;

                // Retrieves device address
                this.DeviceAddress = Convert.ToString(router.RFAddress);
            }
        }

        /// <summary>
        /// Set event message
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetEventMessage(SagittariusEvent e)
        {
            switch (e.Subtype)
            {
            // Power On confirmation
            case (byte)SagittariusEventSubtypes.PowerOnEvent.BoardsInitializationCompleted:
                // FieldSt values other than Translator and Router leave EventText unchanged.
                switch (e.FieldSt)
                {
                case (byte)SagittariusEventNetworkDeviceFields.Translator:
                    if (e.NetworkDeviceNumber == 0)
                        EventText = Resources.GetString("Event_5_0_translator");
                    else
                        EventText = string.Format(Resources.GetString("Event_5_0_expander"), e.NetworkDeviceNumber);
                    break;
                case (byte)SagittariusEventNetworkDeviceFields.Router:
                    // Routers are shown one-based, so index 0 displays as router 1.
                    EventText = string.Format(Resources.GetString("Event_5_0_router"), e.NetworkDeviceNumber + 1);
                    break;
                }
                break;
            // Main Unit serial recognition
            case (byte)SagittariusEventSubtypes.PowerOnEvent.MainUnitSerial:
                EventText = Resources.GetString("Event_5_1");
                break;
            }
        }
    }
}
