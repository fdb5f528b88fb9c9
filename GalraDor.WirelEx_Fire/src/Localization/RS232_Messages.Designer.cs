namespace GalraDor.WirelEx_Fire.Localization {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RS232_Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RS232_Messages() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalraDor.WirelEx_Fire.Localization.RS232_Messages", typeof(RS232_Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Message_ActiveConnection {
            get {
                return ResourceManager.GetString("Message_ActiveConnection", resourceCulture);
            }
        }
        
        internal static string Message_AskRemoteProgram {
            get {
                return ResourceManager.GetString("Message_AskRemoteProgram", resourceCulture);
            }
        }
        
        internal static string Message_ChildDeviceMovingCompleted {
            get {
                return ResourceManager.GetString("Message_ChildDeviceMovingCompleted", resourceCulture);
            }
        }
        
        internal static string Message_ChildDeviceProgrammingCompleted {
            get {
                return ResourceManager.GetString("Message_ChildDeviceProgrammingCompleted", resourceCulture);
            }
        }
        
        internal static string Message_ChildDeviceRemovingCompleted {
            get {
                return ResourceManager.GetString("Message_ChildDeviceRemovingCompleted", resourceCulture);
            }
        }
        
        internal static string Message_ChildDeviceRemovingCompletedWarning {
            get {
                return ResourceManager.GetString("Message_ChildDeviceRemovingCompletedWarning", resourceCulture);
            }
        }
        
        internal static string Message_ChildDeviceUpdatingCompleted {
            get {
                return ResourceManager.GetString("Message_ChildDeviceUpdatingCompleted", resourceCulture);
            }
        }
        
        internal static string Message_ComPortBusy {
            get {
                return ResourceManager.GetString("Message_ComPortBusy", resourceCulture);
            }
        }
        
        internal static string Message_ConfirmClearing {
            get {
                return ResourceManager.GetString("Message_ConfirmClearing", resourceCulture);
            }
        }
        
        internal static string Message_ConnectionError {
            get {
                return ResourceManager.GetString("Message_ConnectionError", resourceCulture);
            }
        }
        
        internal static string Message_ConnectToTranslatorRemoteOperation {
            get {
                return ResourceManager.GetString("Message_ConnectToTranslatorRemoteOperation", resourceCulture);
            }
        }
        
        internal static string Message_ConnectToTranslatorRemoteTranslatorProgramming {
            get {
                return ResourceManager.GetString("Message_ConnectToTranslatorRemoteTranslatorProgramming", resourceCulture);
            }
        }
        
        internal static string Message_ConnectToTranslatorRemoteTranslatorReading {
            get {
                return ResourceManager.GetString("Message_ConnectToTranslatorRemoteTranslatorReading", resourceCulture);
            }
        }
        
        internal static string Message_ConnectToTranslatorRemoteTranslatorResetting {
            get {
                return ResourceManager.GetString("Message_ConnectToTranslatorRemoteTranslatorResetting", resourceCulture);
            }
        }
        
        internal static string Message_DeviceAnotherNumber {
            get {
                return ResourceManager.GetString("Message_DeviceAnotherNumber", resourceCulture);
            }
        }
        
        internal static string Message_DeviceAnotherNumber_RemoteProgram {
            get {
                return ResourceManager.GetString("Message_DeviceAnotherNumber_RemoteProgram", resourceCulture);
            }
        }
        
        internal static string Message_DeviceAnotherNumber_RemoteRead {
            get {
                return ResourceManager.GetString("Message_DeviceAnotherNumber_RemoteRead", resourceCulture);
            }
        }
        
        internal static string Message_DeviceAnotherSystem {
            get {
                return ResourceManager.GetString("Message_DeviceAnotherSystem", resourceCulture);
            }
        }
        
        internal static string Message_DeviceClean {
            get {
                return ResourceManager.GetString("Message_DeviceClean", resourceCulture);
            }
        }
        
        internal static string Message_DeviceDynamicSystemStatic {
            get {
                return ResourceManager.GetString("Message_DeviceDynamicSystemStatic", resourceCulture);
            }
        }
        
        internal static string Message_DeviceProgrammingCompleted {
            get {
                return ResourceManager.GetString("Message_DeviceProgrammingCompleted", resourceCulture);
            }
        }
        
        internal static string Message_DeviceStaticSystemDynamic {
            get {
                return ResourceManager.GetString("Message_DeviceStaticSystemDynamic", resourceCulture);
            }
        }
        
        internal static string Message_DifferentBaseAddress {
            get {
                return ResourceManager.GetString("Message_DifferentBaseAddress", resourceCulture);
            }
        }
        
        internal static string Message_DifferentDeviceClearing {
            get {
                return ResourceManager.GetString("Message_DifferentDeviceClearing", resourceCulture);
            }
        }
        
        internal static string Message_DifferentSyscodeDeviceAlert {
            get {
                return ResourceManager.GetString("Message_DifferentSyscodeDeviceAlert", resourceCulture);
            }
        }
        
        internal static string Message_DifferentSyscodeDeviceClearing {
            get {
                return ResourceManager.GetString("Message_DifferentSyscodeDeviceClearing", resourceCulture);
            }
        }
        
        internal static string Message_DifferentTranslator {
            get {
                return ResourceManager.GetString("Message_DifferentTranslator", resourceCulture);
            }
        }
        
        internal static string Message_DynamicRouting {
            get {
                return ResourceManager.GetString("Message_DynamicRouting", resourceCulture);
            }
        }
        
        internal static string Message_EndRestore {
            get {
                return ResourceManager.GetString("Message_EndRestore", resourceCulture);
            }
        }
        
        internal static string Message_ErrorResettingDevice {
            get {
                return ResourceManager.GetString("Message_ErrorResettingDevice", resourceCulture);
            }
        }
        
        internal static string Message_ExpanderFull {
            get {
                return ResourceManager.GetString("Message_ExpanderFull", resourceCulture);
            }
        }
        
        internal static string Message_InvalidAnswer {
            get {
                return ResourceManager.GetString("Message_InvalidAnswer", resourceCulture);
            }
        }
        
        internal static string Message_InvalidComPort {
            get {
                return ResourceManager.GetString("Message_InvalidComPort", resourceCulture);
            }
        }
        
        internal static string Message_InvalidSubsystemStatus {
            get {
                return ResourceManager.GetString("Message_InvalidSubsystemStatus", resourceCulture);
            }
        }
        
        internal static string Message_InvalidSystemStatus {
            get {
                return ResourceManager.GetString("Message_InvalidSystemStatus", resourceCulture);
            }
        }
        
        internal static string Message_LinkNotExist {
            get {
                return ResourceManager.GetString("Message_LinkNotExist", resourceCulture);
            }
        }
        
        internal static string Message_NetworkDeviceNotProgrammed {
            get {
                return ResourceManager.GetString("Message_NetworkDeviceNotProgrammed", resourceCulture);
            }
        }
        
        internal static string Message_NoAnswer {
            get {
                return ResourceManager.GetString("Message_NoAnswer", resourceCulture);
            }
        }
        
        internal static string Message_NoAnswerFromExpander {
            get {
                return ResourceManager.GetString("Message_NoAnswerFromExpander", resourceCulture);
            }
        }
        
        internal static string Message_NoAnswerFromRouter {
            get {
                return ResourceManager.GetString("Message_NoAnswerFromRouter", resourceCulture);
            }
        }
        
        internal static string Message_NotExpander {
            get {
                return ResourceManager.GetString("Message_NotExpander", resourceCulture);
            }
        }
        
        internal static string Message_NotNetworkDevice {
            get {
                return ResourceManager.GetString("Message_NotNetworkDevice", resourceCulture);
            }
        }
        
        internal static string Message_NotRouter {
            get {
                return ResourceManager.GetString("Message_NotRouter", resourceCulture);
            }
        }
        
        internal static string Message_NotTranslator {
            get {
                return ResourceManager.GetString("Message_NotTranslator", resourceCulture);
            }
        }
        
        internal static string Message_OldDeviceVersion {
            get {
                return ResourceManager.GetString("Message_OldDeviceVersion", resourceCulture);
            }
        }
        
        internal static string Message_OldStaticRouting {
            get {
                return ResourceManager.GetString("Message_OldStaticRouting", resourceCulture);
            }
        }
        
        internal static string Message_OldTranslator {
            get {
                return ResourceManager.GetString("Message_OldTranslator", resourceCulture);
            }
        }
        
        internal static string Message_ProgrammingSensors_ErrorDeviceClean {
            get {
                return ResourceManager.GetString("Message_ProgrammingSensors_ErrorDeviceClean", resourceCulture);
            }
        }
        
        internal static string Message_ProgrammingSensors_FoundDifferentChildDeviceType {
            get {
                return ResourceManager.GetString("Message_ProgrammingSensors_FoundDifferentChildDeviceType", resourceCulture);
            }
        }
        
        internal static string Message_ProgrammingSensors_LongRangeMode {
            get {
                return ResourceManager.GetString("Message_ProgrammingSensors_LongRangeMode", resourceCulture);
            }
        }
        
        internal static string Message_RepeatLastOperation {
            get {
                return ResourceManager.GetString("Message_RepeatLastOperation", resourceCulture);
            }
        }
        
        internal static string Message_ResetCompleted {
            get {
                return ResourceManager.GetString("Message_ResetCompleted", resourceCulture);
            }
        }
        
        internal static string Message_StateGrabberRunning {
            get {
                return ResourceManager.GetString("Message_StateGrabberRunning", resourceCulture);
            }
        }
        
        internal static string Message_StaticRouting {
            get {
                return ResourceManager.GetString("Message_StaticRouting", resourceCulture);
            }
        }
        
        internal static string Message_TooManyChildDeviceCommands_RemoteProgram {
            get {
                return ResourceManager.GetString("Message_TooManyChildDeviceCommands_RemoteProgram", resourceCulture);
            }
        }
        
        internal static string Message_UnableToReadExpanderMemory {
            get {
                return ResourceManager.GetString("Message_UnableToReadExpanderMemory", resourceCulture);
            }
        }
        
        internal static string Message_UnableToReadTranslatorMemory {
            get {
                return ResourceManager.GetString("Message_UnableToReadTranslatorMemory", resourceCulture);
            }
        }
        
        internal static string Message_UnableToWriteLocalMemory {
            get {
                return ResourceManager.GetString("Message_UnableToWriteLocalMemory", resourceCulture);
            }
        }
        
        internal static string Message_UnableToWriteRemoteMemory {
            get {
                return ResourceManager.GetString("Message_UnableToWriteRemoteMemory", resourceCulture);
            }
        }
        
        internal static string Message_UnreachableExpander {
            get {
                return ResourceManager.GetString("Message_UnreachableExpander", resourceCulture);
            }
        }
        
        internal static string Message_UnreachableExpanders {
            get {
                return ResourceManager.GetString("Message_UnreachableExpanders", resourceCulture);
            }
        }
        
        internal static string Message_UnreachableRouter {
            get {
                return ResourceManager.GetString("Message_UnreachableRouter", resourceCulture);
            }
        }
        
        internal static string Message_UnreachableRouters {
            get {
                return ResourceManager.GetString("Message_UnreachableRouters", resourceCulture);
            }
        }
        
        internal static string Message_UnsupportedNetworkDevice {
            get {
                return ResourceManager.GetString("Message_UnsupportedNetworkDevice", resourceCulture);
            }
        }
        
        internal static string Message_UnsupportedNetworkDeviceWithoutType {
            get {
                return ResourceManager.GetString("Message_UnsupportedNetworkDeviceWithoutType", resourceCulture);
            }
        }
        
        internal static string Message_WrongDeviceConnected {
            get {
                return ResourceManager.GetString("Message_WrongDeviceConnected", resourceCulture);
            }
        }
        
        internal static string Message_WrongDeviceType {
            get {
                return ResourceManager.GetString("Message_WrongDeviceType", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_BeginProgramming {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_BeginProgramming", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_BeginRestoring {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_BeginRestoring", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_CheckingDeviceProperties {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_CheckingDeviceProperties", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_CheckingExpanderProperties {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_CheckingExpanderProperties", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_CheckingTranslatorProperties {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_CheckingTranslatorProperties", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ConnectingDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ConnectingDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ConnectingExpander {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ConnectingExpander", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ConnectingTranslator {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ConnectingTranslator", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_DevicePreparation {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_DevicePreparation", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_DeviceProgrammingCompletion {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_DeviceProgrammingCompletion", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_EnteringSearchingMode {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_EnteringSearchingMode", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_MovingChildDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_MovingChildDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ProgrammingChildDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ProgrammingChildDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ProgrammingExpander {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ProgrammingExpander", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ProgrammingRouter {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ProgrammingRouter", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ProgrammingTranslator {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ProgrammingTranslator", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ReadingExpander {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ReadingExpander", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ReadingExpanderNumber {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ReadingExpanderNumber", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ReadingRouterNumber {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ReadingRouterNumber", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ReadingSystem {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ReadingSystem", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ReadingTranslator {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ReadingTranslator", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_RemoteProgrammingChildDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_RemoteProgrammingChildDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_RemoteRemovingChildDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_RemoteRemovingChildDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_RemovingChildDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_RemovingChildDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_ResettingDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_ResettingDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_SearchingAvailableChildDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_SearchingAvailableChildDevice", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_SendingCommand {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_SendingCommand", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_SendingExpControlCommand {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_SendingExpControlCommand", resourceCulture);
            }
        }
        
        internal static string ProgrammingLabelMessage_UpdatingChildDevice {
            get {
                return ResourceManager.GetString("ProgrammingLabelMessage_UpdatingChildDevice", resourceCulture);
            }
        }
    }
}
