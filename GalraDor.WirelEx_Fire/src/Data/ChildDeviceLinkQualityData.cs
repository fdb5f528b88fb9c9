using System;

namespace GalraDor.WirelEx_Fire.Data
{
    public class ChildDeviceLinkQualityData
    {
        public ChildDeviceLinkQualityData(int networkDeviceNumber, int childDeviceNumber)
        {
            NetworkDeviceNumber = networkDeviceNumber;
            ChildDeviceNumber = childDeviceNumber;
        }

        /// <summary>
        /// Номер родительского устройства сети
        /// </summary>
        public int NetworkDeviceNumber { get; private set; }
        /// <summary>
        /// Номер дочернего устройства сети
        /// </summary>
        public int ChildDeviceNumber { get; private set; }
        /// <summary>
        /// Главный модем имеет специальное неизменяемое значение качества
        /// </summary>
        public bool IsMainModem { get; set; }
        int _RSSIValue = 0;
        /// <summary>
        /// Значение принятого уровня сигнала связи
        /// </summary>
        public int RSSIValue
        {
            get { return _RSSIValue; }
            // Each assignment recomputes DecibelValue and EvaluationValue from the new value.
            set
            {
                _RSSIValue = value;

                // 1 единица показателя уровня сигнала соответствует приблизительно 1.5дБ, среднее значение в диапазоне от -80дБ до -70дБ (шкала "плохо" - "хорошо")
                DecibelValue = Convert.ToInt32(value * 1.5);
                // Convert.ToInt32 rounds halves to even, so 3 gives 4 (not 5), 14 gives 21 (grade
                // 4) and 20 gives 30 (grade 5). Only 0 yields 0. Negative values grade as 2, and
                // grade 1 is never produced.
                if (DecibelValue == 0) // Нет сигнала
                {
                    EvaluationValue = 0;
                }
                else if (DecibelValue < 10) // <-100дБ (плохо)
                {
                    EvaluationValue = 2;
                }
                else if (DecibelValue < 20) // <-90дБ (неудовлетворительно)
                {
                    EvaluationValue = 3;
                }
                else if (DecibelValue < 30) // <-80дБ (удовлетворительно)
                {
                    EvaluationValue = 4;
                }
                else // >-70дБ (хорошо)
                {
                    EvaluationValue = 5;
                }

            }
        }
        /// <summary>
        /// Таймер последнего подключения (в секундах)
        /// </summary>
        int _LastConnectionTimeCounter;
        /// <summary>
        /// Таймер последнего подключения (в секундах)
        /// </summary>
        public int LastConnectionTimeCounter
        {
            get { return _LastConnectionTimeCounter; }
            set
            {
                _LastConnectionTimeCounter = value;

                // One counter unit is four seconds, so 15 gives a 60-second span. The
                // multiplication by 4 is done in int before widening to long.
                long Ticks = value * 4 * TimeSpan.TicksPerSecond;

                // Элемент контрола двигается каждые 4 секунды
                LastUpdateTimeSpan = new TimeSpan(Ticks);
            }
        }
        /// <summary>
        /// Величина интервала времени последнего обновления значения (с прошлого обновления / установки нового значения)
        /// </summary>
        public TimeSpan LastUpdateTimeSpan { get; private set; }
        /// <summary>
        /// Значение уровня сигнала в дБ
        /// </summary>
        public int DecibelValue { get; private set; }
        /// <summary>
        /// Результат измерения (0 - не задано / 1 - отлично / 2 - плохо / 3 - посредственно / 4 - хорошо / 5 - отлично)
        /// </summary>
        public int EvaluationValue { get; private set; }
    }
}
