namespace GalraDor.WirelEx_Fire.Data
{
    /// <summary>
    /// Link grade between two network devices in dynamic routing. The raw reading is not stored;
    /// only the grade derived from it is kept.
    /// </summary>
    public class NetworkDeviceLinkQualityData_Dynamic
    {
        public NetworkDeviceLinkQualityData_Dynamic(int firstNetworkDeviceNumber, int secondNetworkDeviceNumber)
        {
            FirstNetworkDeviceNumber = firstNetworkDeviceNumber;
            SecondNetworkDeviceNumber = secondNetworkDeviceNumber;
        }

        /// <summary>
        /// Номер остального устройства сети (от 0 до MaxNumberOfNetworkDevices)
        /// </summary>
        public int FirstNetworkDeviceNumber { get; private set; }
        /// <summary>
        /// Номер устройства-маршрутизатора (от 0 до MaxNumberOfNetworkDevices)
        /// </summary>
        public int SecondNetworkDeviceNumber { get; private set; }
        /// <summary>
        /// Измеренный уровень качества связи
        /// </summary>
        public int ReadedValue
        {
            // Write-only. Each assignment replaces EvaluationValue: 0 gives 2, 1 gives 5, 2 gives
            // 4, 3 gives 3.
            set
            {
                switch (value)
                {
                    // Нет сигнала
                    case 0: EvaluationValue = 2; break;
                    // Превоначальный уровень
                    case 1: EvaluationValue = 5; break;
                    // Удовлетворительный уровень
                    case 2: EvaluationValue = 4; break;
                    // Неудовлетворительный уровень
                    case 3: EvaluationValue = 3; break;
                    // Any other reading, including negatives, resets the grade to 0 (not set).
                    default: EvaluationValue = 0; break;
                }
            }
        }
        /// <summary>
        /// Результат измерения (0 - не задано / 1 - отлично / 2 - плохо / 3 - посредственно / 4 - хорошо / 5 - отлично)
        /// </summary>
        public int EvaluationValue { get; private set; }
    }
}
