/*
 * Declares the handler signatures for events about the whole system, the translator, child
 * devices, expanders and routers; every handler takes the sender and one argument object.
 */
using System;
using System.ComponentModel;

namespace GalraDor.WirelEx_Fire.InterfaceEvents
{
	public delegate void SystemEventHandler(object source, EventArgs args);
	public delegate void TranslatorEventHandler(object source, EventArgs args);
	/// <summary>
	/// Translator property changes use the framework's PropertyChangedEventArgs, while the system
	/// and plain translator events carry only EventArgs.
	/// </summary>
	public delegate void TranslatorPropertyChangedEventHandler(object source, PropertyChangedEventArgs args);
	/// <summary>
	/// Child device, expander and router handlers come in threes (one item, several items, a
	/// property change), each with its own argument class.
	/// </summary>
	public delegate void ChildDeviceSingleEventHandler(object source, ChildDeviceSingleEventArgs args);
	public delegate void ChildDeviceMultipleEventHandler(object source, ChildDeviceMultipleEventArgs args);
	public delegate void ChildDevicePropertyChangedEventHandler(object source, ChildDevicePropertyChangedEventArgs args);
	public delegate void ExpanderSingleEventHandler(object source, ExpanderSingleEventArgs args);
	public delegate void ExpanderMultipleEventHandler(object source, ExpanderMultipleEventArgs args);
	public delegate void ExpanderPropertyChangedEventHandler(object source, ExpanderPropertyChangedEventArgs args);
	public delegate void RouterSingleEventHandler(object source, RouterSingleEventArgs args);
	public delegate void RouterMultipleEventHandler(object source, RouterMultipleEventArgs args);
	public delegate void RouterPropertyChangedEventHandler(object source, RouterPropertyChangedEventArgs args);
}
