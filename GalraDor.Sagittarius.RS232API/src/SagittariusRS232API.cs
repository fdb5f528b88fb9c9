/*
 * Provides one command object per serial port for talking to a radio device. It reads and writes
 * the device's ROM and RAM registers, and it reaches networked devices through remote read, remote
 * write and remote control calls. Nearly every command follows the same path: it builds a request
 * with RequestPacketFactory, sends it through the instance's HighLevelInterface with the caller's
 * BackgroundWorker, and rejects a null or non-ACK answer with InvalidAnswerException. It then
 * decodes the answer bytes into numbers, flags or arrays. Callers obtain an instance through
 * GetInstance. Remote commands first check the radio link with EnsureLinkExist. Connection waits
 * and resets are bracketed by Begin and EndProtectedMode. Cancellation reported by the lower layer
 * as HighLevelJobCanceledException is mostly rethrown as JobCanceledException.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using GalraDor.Sagittarius.RS232Protocol;

namespace GalraDor.Sagittarius.RS232API
{
    /// <summary>
    /// Has only a private constructor, so instances exist only through GetInstance. Each instance
    /// owns one HighLevelInterface and routes all of its device traffic through it. The class holds
    /// no cached device values, so every getter issues at least one fresh request.
    /// </summary>
    public class SagittariusRS232API
    {
        #region Attributes

        /// <summary>
        /// Maps each port name to the single wrapper created for it. Keys use the default
        /// case-sensitive string comparison, so "COM1" and "com1" would get separate instances.
        /// This class only ever adds entries and never removes them.
        /// </summary>
        private static Dictionary<String, SagittariusRS232API> PortInstanceList =
                   new Dictionary<String, SagittariusRS232API>();
        /// <summary>
        /// The one channel to the device for this instance. Every request, retry, protected-mode
        /// bracket and thread attach goes through this object, so two instances for different ports
        /// never share traffic.
        /// </summary>
        private HighLevelInterface sagittariusInterface;

        #endregion

        /// <summary>
        /// Opening the port is left to the HighLevelInterface constructor. Any exception it throws
        /// reaches GetInstance, which turns it into InvalidCOMPortException.
        /// </summary>
        private SagittariusRS232API(String portName)
        {
            sagittariusInterface = new HighLevelInterface(portName);
        }


        #region High Level Services

        /// <summary>
        /// Returns the cached wrapper for a port name, or creates one and caches it. A repeated
        /// name gets back the same object, so protected-mode and thread state set through one
        /// reference is seen by all holders of that port.
        /// </summary>
        public static SagittariusRS232API GetInstance(String portName)
        {
            try
            {
                // A hit returns at once, without reopening or checking the port again.
                if (PortInstanceList.ContainsKey(portName))
                {
                    return PortInstanceList[portName];
                }
                else
                {
                    // If construction throws, the Add below never runs, so a failed port name is
                    // not cached and the next call for it tries again from scratch.
                    SagittariusRS232API newInstance = new SagittariusRS232API(portName);
                    PortInstanceList.Add(portName, newInstance);
                    return newInstance;
                }
            }
            catch (Exception)
            {
                // Every failure inside the try is reported as InvalidCOMPortException without the
                // inner exception. This covers a constructor error as well as a duplicate-key
                // error from Add, so the original cause is not kept.
                throw new InvalidCOMPortException();
            }
        }
        #region Programming Mode Commands

        /// <summary>
        /// Opens a PC session with the given password and then asks the device to enter program
        /// mode. Both steps must return ACK. If the session step fails, program mode is never
        /// requested.
        /// </summary>
        public void BeginProgrammingMode(BackgroundWorker thread, uint password)
        {
            try
            {
                // The session must succeed first. BeginPcSession throws its own
                // InvalidAnswerException or JobCanceledException, and either one stops this method
                // before the program-mode request is built.
                BeginPcSession(thread, password);
                
                // The program-mode packet takes no arguments. The device's only accepted reply
                // here is ACK, and any other code is put into the exception text.
                IRequestPacket request = RequestPacketFactory.createProgramModePacket();
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Sends the operative-mode request that takes the device out of program mode. It does not
        /// end the PC session. EndPcSession is a separate call.
        /// </summary>
        public void EndProgrammingMode(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createOperativeModePacket();
                // This is the one Execute call in the class that passes true as the third
                // argument. All other calls pass false. What the flag changes is decided inside
                // HighLevelInterface.
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, true);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Polls the device with TestConnection until it answers, then opens a PC session with the
        /// password. The whole wait runs in protected mode. Cancellation is remembered in a flag
        /// and thrown only after protected mode has been ended. A device that never answers raises
        /// NoAnswerException once the accumulated sleep time passes the configured timeout.
        /// </summary>
        public void WaitConnection(BackgroundWorker thread, uint password)
        {
            bool jobCanceled = false;
          
            try
            {
                // Protected mode is entered before the first probe, and the finally block below
                // always leaves it. This covers a timeout, a bad session answer and a cancellation
                // alike.
                sagittariusInterface.BeginProtectedMode();

                int timerCounter = 0;
                // TestConnection uses TryExecute rather than Execute and receives no
                // BackgroundWorker. That is why cancellation is checked by hand in this loop
                // instead of arriving as an exception.
                while (!TestConnection())
                {
                    if (thread.CancellationPending == true)
                    {
                        jobCanceled = true;
                        break;
                    }
                    // The counter adds the nominal sleep length and not the time actually spent in
                    // TryExecute, so the real wait can be longer than the timeout. For example,
                    // with a 100 ms step and a 1000 ms timeout, the counter reaches 1000 after ten
                    // sleeps and the loop probes again. After the eleventh sleep it is 1100, and
                    // NoAnswerException is thrown.
                    Thread.Sleep(Settings.WAIT_TEST_CONNECTION);
                    timerCounter += Settings.WAIT_TEST_CONNECTION;
                    // The comparison is strictly greater than. A counter equal to the timeout
                    // still allows one more probe.
                    if (timerCounter > Settings.TIMEOUT_TEST_CONNECTION)
                    {
                        throw new NoAnswerException();
                    }
                }
                //-- se la connessione è disponibile attivo la sessione pc
                BeginPcSession(thread, password);
            }
            catch (HighLevelJobCanceledException)
            {
                // Cancellation raised during BeginPcSession's own Execute arrives as
                // JobCanceledException, not as this type, so it passes straight through the
                // finally block. This catch handles the lower-layer exception only if it escapes
                // from elsewhere in the try.
                jobCanceled = true;
            }
            finally
            {
                // Runs on every exit path, including NoAnswerException and InvalidAnswerException,
                // so the interface is never left in protected mode by this method.
                sagittariusInterface.EndProtectedMode();
            }
            // The cancellation is reported only after the finally block has run, so callers see
            // JobCanceledException with protected mode already ended.
            if (jobCanceled)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Sends a reset command and then waits, through WaitConnection, for the device to answer
        /// again and accept a new PC session. The password is needed only for that session step.
        /// Protected mode is held across both steps.
        /// </summary>
        public void Reset(BackgroundWorker thread, uint password)
        {
            bool jobCanceled = false;

            // This call sits outside the try, so if entering protected mode throws, the finally
            // block's EndProtectedMode is not run.
            sagittariusInterface.BeginProtectedMode();
            try
            {
                // invio comando di reset
                IRequestPacket request = RequestPacketFactory.createResetPacket();
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                //-- attendo la disponibilità della connessione
                try
                {
                    // WaitConnection brackets its polling with its own Begin and EndProtectedMode,
                    // nested inside this method's bracket. It also throws NoAnswerException or
                    // InvalidAnswerException straight out of Reset once this finally block has
                    // run. Only its cancellation is caught and converted into the flag.
                    WaitConnection(thread, password);                    
                }
                catch (JobCanceledException)
                {
                    jobCanceled = true;
                }
            }
            catch (HighLevelJobCanceledException)
            {
                jobCanceled = true;
            }
            finally
            {
                // Ends the protected mode entered above on every path, including a rejected reset
                // command.
                sagittariusInterface.EndProtectedMode();
            }
            if (jobCanceled)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Sends an event packet built from the caller's raw parameter bytes. A non-ACK or missing
        /// answer throws. Cancellation from the lower layer ends the call quietly, with no
        /// JobCanceledException, so the caller cannot tell a cancelled push from a successful one.
        /// </summary>
        public void PushEvent(BackgroundWorker thread, Byte[] parameters)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createPushEventPacket(parameters);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

            }
            catch (HighLevelJobCanceledException ) {  }
        }

        /// <summary>
        /// Opens a PC session by sending the password in the session packet. The device must reply
        /// ACK. Any other reply code is put into the InvalidAnswerException message.
        /// BeginProgrammingMode and WaitConnection both depend on this call succeeding before they
        /// go on.
        /// </summary>
        public void BeginPcSession(BackgroundWorker thread, uint password)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createBeginPCSessionPacket(password);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Closes the PC session. Like PushEvent, it returns without an exception when the lower
        /// layer reports cancellation, so a cancelled close looks the same as a completed one.
        /// </summary>
        public void EndPcSession(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createEndPCSessionPacket();
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException) {   }
        }

        #endregion
        #region Misc Commands

        /// <summary>
        /// Passes straight through to the interface. The class keeps no count of its own, so
        /// pairing calls with EndProtectedMode is left to the caller, as WaitConnection and Reset
        /// do with try/finally.
        /// </summary>
        public void BeginProtectedMode()
        {
            sagittariusInterface.BeginProtectedMode();
        }

        public void EndProtectedMode()
        {
            sagittariusInterface.EndProtectedMode();
        }

        /// <summary>
        /// Reads the flag from the interface on every access, so it reflects brackets opened by any
        /// holder of this port's shared instance.
        /// </summary>
        public bool IsProtectedMode
        {
            get
            {
                return sagittariusInterface.IsProtectedMode;
            }
        }

        /// <summary>
        /// Passes through to the interface. The calls it makes on the worker thread are handled
        /// there.
        /// </summary>
        public void AttachThread()
        {
            sagittariusInterface.AttachThread();
        }

        public void DetachThread()
        {
            sagittariusInterface.DetachThread();
        }

        /// <summary>
        /// Reads one byte at the ROM device-type address and returns it unchanged. Data[0] is the
        /// only byte used, matching the length of 1 requested.
        /// </summary>
        public Byte GetDeviceType(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    AddressTable.ROM_DEVICE_TYPE, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Only index 0 is read. This assumes the ACK answer carries at least the one byte
                // that was requested.
                return answer.Data[0];
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Writes the single device-type byte to ROM. Unlike ProgramROM, it does not read the byte
        /// back, so an ACK is the only confirmation.
        /// </summary>
        public void SetDeviceType(BackgroundWorker thread, Byte deviceType)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createWriteToROMPacket(
                    AddressTable.ROM_DEVICE_TYPE, new Byte[] { deviceType });
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads two ROM bytes and joins them most significant byte first.
        /// </summary>
        public UInt16 GetSystemCode(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    AddressTable.ROM_SYSTEM_CODE, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // Big-endian join: Data[0] = 0x12 and Data[1] = 0x34 give 0x1234. The addition
                // cannot overflow, because the high byte shifted by 8 leaves the low 8 bits free.
                return (UInt16)(((answer.Data[0]) << 8) + answer.Data[1]);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns this device's own network number. It costs two requests, because the routing
        /// mode is read first to decide which ROM byte and how many bits hold the number.
        /// </summary>
        public Byte GetNetworkDeviceNumber(BackgroundWorker thread)
        {
            try
            {
                // IsDynamicRouting reads the same ROM_RF_DEVICE_ADDRESS byte that the dynamic
                // branch below reads again. The two reads are separate requests.
                if (IsDynamicRouting(thread))
                {
                    IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                        AddressTable.ROM_RF_DEVICE_ADDRESS, 1);
                    
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
               
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    // In dynamic routing, the number is the low five bits of the address byte, 0
                    // to 31. For example, 0xA7 & 0x1F gives 7. The upper bits, which include the
                    // dynamic-routing mask when set, are dropped.
                    return (Byte)(answer.Data[0] & 0x1F);
                }
                else
                {
                    IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                        AddressTable.ROM_RF_DEVICE_TYPE, 1);
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    // In static routing, the number comes from a different ROM byte and keeps only
                    // its low four bits, 0 to 15. For example, 0x3B gives 11.
                    return (Byte)(answer.Data[0] & 0x0F);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads the two-byte RF address from ROM, high byte first. The first byte is the same one
        /// that IsDynamicRouting and GetNetworkDeviceNumber inspect, so in dynamic mode the
        /// returned value still contains the mask bits.
        /// </summary>
        public UInt16 GetRFAddress(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    AddressTable.ROM_RF_DEVICE_ADDRESS, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // Example: Data[0] = 0x8A and Data[1] = 0x10 give 0x8A10.
                return (UInt16)(((answer.Data[0]) << 8) + answer.Data[1]);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Dynamic routing is reported only when every bit of DYNAMIC_ROUTING_MASK is set in the
        /// first RF-address byte. With a multi-bit mask, a byte that has only some of those bits
        /// set counts as static.
        /// </summary>
        public Boolean IsDynamicRouting (BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    AddressTable.ROM_RF_DEVICE_ADDRESS, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // The byte is ANDed with the mask and compared with the mask itself, not with
                // zero. That comparison is what requires all of the mask's bits to be present.
                if ((answer.Data[0] & AddressTable.DYNAMIC_ROUTING_MASK) == AddressTable.DYNAMIC_ROUTING_MASK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// A plain negation of IsDynamicRouting. It costs the same single ROM read, and it
        /// propagates the same exceptions.
        /// </summary>
        public Boolean IsStaticRouting(BackgroundWorker thread)
        {
            return !IsDynamicRouting(thread);
        }

        /// <summary>
        /// Reads the one-byte firmware version from ROM. The raw value 0xFF is reported as 0, so
        /// callers never receive 0xFF from this method.
        /// </summary>
        public Byte GetFirmwareVersion(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    AddressTable.ROM_FIRMWARE_VERSION, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                Byte firmwareVersion = answer.Data[0];
                // Every other byte value, including 0xFE, is returned as read.
                if (firmwareVersion == 0xff)
                {
                    firmwareVersion = 0;
                }

                return firmwareVersion;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }
        #endregion
        #region ROM'n'RAM memory commands

        /// <summary>
        /// Writes a DataBlock to ROM at its BaseAddress. When the block asks for it, the method
        /// reads the bytes back and compares them, and it rewrites the whole block on a mismatch.
        /// It gives up with InvalidAnswerException after MAX_CHECK_RETRIES_NUMBER extra attempts.
        /// </summary>
        public void ProgramROM(BackgroundWorker thread, DataBlock data)
        {
            try
            {
                bool isReadBack = false;
                int retriesCounter = 0;
                // The write packet is built once and resent unchanged on each retry, so every
                // attempt writes exactly the same bytes.
                IRequestPacket request = RequestPacketFactory.createWriteToROMPacket(data.BaseAddress, data.Content);
                // The loop ends when a write is accepted and either no check is wanted or the
                // read-back matches. A non-ACK write answer throws at once and is not retried.
                while (!isReadBack)
                {
                    // Cancellation is checked before every write attempt and before every
                    // read-back. It is thrown directly as JobCanceledException rather than going
                    // through the lower layer.
                    if (thread.CancellationPending == true)
                    {
                        throw new JobCanceledException();
                    }
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    // The flag is set optimistically here. Only a failed comparison below clears
                    // it again, so with CheckWritedData false the loop always ends after one
                    // accepted write.
                    isReadBack = true;
                    // Read-back is opt-in per block. Without it, the ACK to the write is the only
                    // confirmation.
                    if (data.CheckWritedData == true)
                    {
                        if (thread.CancellationPending == true)
                        {
                            throw new JobCanceledException();
                        }
                        //-- leggo il dato scritto per verfica congruità dello stesso
                        IRequestPacket readRequest = RequestPacketFactory.createReadFromROMPacket(data.BaseAddress,
                                                                                          (byte)data.Content.Length);

                        // The read length is the block length cast to byte, so the comparison
                        // below covers the same span that was written.
                        IAnswerPacket readAnswer = sagittariusInterface.Execute(thread, readRequest, false);
                        if (readAnswer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (readAnswer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + readAnswer.Answer);
                        }

                        // Every byte is compared, with no early exit. A single mismatch anywhere
                        // marks the attempt as failed.
                        for (int i = 0; i < data.Content.Length; i++)
                        {
                            if (data.Content[i] != readAnswer.Data[i])
                            {
                                isReadBack = false;
                            }
                        }
                        // Counts failed verifications only. With a setting of 2, for example, the
                        // first and second mismatches raise the counter to 1 and 2. A third
                        // mismatch finds the counter no longer below 2 and throws, so at most
                        // three writes are made.
                        if (isReadBack == false)
                        {
                            // The retry limit comes from Settings and is compared before
                            // incrementing. That allows the given number of retries on top of the
                            // first attempt.
                            if (retriesCounter < Settings.MAX_CHECK_RETRIES_NUMBER)
                            {
                                retriesCounter++;
                            }
                            else
                            {
                                throw new InvalidAnswerException();
                            }
                        }
                    }
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Writes bytes into a remote device's ROM through the local device. The target is named by
        /// its RF address and network device number. It does no read-back, so the remote ACK is the
        /// only confirmation.
        /// </summary>
        public void ProgramROMRemote(BackgroundWorker thread, byte[] dataToWrite, 
                         UInt16 romAddress, UInt16 rfAddress, byte deviceNumber)
        {
            // The link check runs before the try, so its ArgumentException,
            // NetworkDeviceNotProgrammedException or JobCanceledException reaches the caller
            // unchanged. A link that exists but is down gives NoRemoteAnswerException.
            if (!EnsureLinkExist(thread, deviceNumber))
            {
                throw new NoRemoteAnswerException(deviceNumber);
            }
            try
            {
                IRequestPacket request = RequestPacketFactory.createWriteToROMPacket(romAddress, dataToWrite);

                // The request is an ordinary ROM write packet. ExecuteRemoteWriteToMemory carries
                // it to the device named by rfAddress and deviceNumber.
                IAnswerPacket answer = sagittariusInterface.ExecuteRemoteWriteToMemory(thread, request, rfAddress, deviceNumber);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (LocalDeviceException ex)
            {
                // A local-side error keeps only its message, moved into InvalidAnswerException.
                // The original exception type is lost.
                throw new InvalidAnswerException(ex.Message);
            }
            catch (RemoteDeviceException)
            {
                // A remote-side error becomes NoRemoteAnswerException carrying the device number,
                // which is the same exception a down link raises above.
                throw new NoRemoteAnswerException(deviceNumber);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads size bytes of local ROM starting at address. A size of 0 is sent as requested.
        /// </summary>
        public Byte[] GetROMMemoryData(BackgroundWorker thread, UInt16 address, Byte size)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(address, size);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                
                // Returns the answer's Data array as received, without copying it into a new array
                // or checking its length here.
                return answer.Data;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }


        /// <summary>
        /// Remote counterpart of GetROMMemoryData. It reads size ROM bytes from the networked
        /// device given by address and number. Errors are mapped the same way as in
        /// ProgramROMRemote.
        /// </summary>
        public Byte[] GetRemoteROMMemoryData(BackgroundWorker thread,
                                          UInt16 memoryAddress, Byte size,
                                          UInt16 remoteNetworkDeviceAddress, Byte remoteNetworkDeviceNumber)
        {
            // EnsureLinkExist decides the device-number range by the local routing mode. In
            // dynamic mode, numbers 16 and up are checked as routers, not expanders.
            if (!EnsureLinkExist(thread, remoteNetworkDeviceNumber)) 
            {
                throw new NoRemoteAnswerException(remoteNetworkDeviceNumber);
            }
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(memoryAddress, size);
                // The packet is an ordinary local-style ROM read. Only this remote execute call
                // sends it to the other device.
                IAnswerPacket answer = sagittariusInterface.ExecuteRemoteReadFromMemory(thread, request,
                                                                     remoteNetworkDeviceAddress, remoteNetworkDeviceNumber);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                return answer.Data;
            }
            catch (LocalDeviceException ex)
            {
                throw new InvalidAnswerException(ex.Message);
            }
            catch (RemoteDeviceException)
            {
                throw new NoRemoteAnswerException(remoteNetworkDeviceNumber);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }


        /// <summary>
        /// Writes one child device's RF parameter slot in ROM, with optional read-back and retry
        /// that work exactly as in ProgramROM. Slots are 8 bytes apart, indexed by
        /// childDeviceNumber.
        /// </summary>
        public void SetROMChildDevicesRFParameters(BackgroundWorker thread, Byte[] parameters, Boolean CheckWritedData, Byte childDeviceNumber)
        {
            try
            {
                bool isReadBack = false;
                int retriesCounter = 0;
                // Slot address: child 3 writes at ROM_CHILD_DEVICES_RF_TABLE + 24. The sum is cast
                // to UInt16, so a result past 65535 wraps around.
                IRequestPacket request = RequestPacketFactory.createWriteToROMPacket(
                    (UInt16)(AddressTable.ROM_CHILD_DEVICES_RF_TABLE + 8 * childDeviceNumber), parameters);
                while (!isReadBack)
                {
                    if (thread.CancellationPending == true)
                    {
                        throw new JobCanceledException();
                    }
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    isReadBack = true;
                    if (CheckWritedData == true)
                    {
                        if (thread.CancellationPending == true)
                        {
                            throw new JobCanceledException();
                        }
                        //-- leggo il dato scritto per verfica congruità dello stesso
                        IRequestPacket readRequest = RequestPacketFactory.createReadFromROMPacket(
                            (UInt16)(AddressTable.ROM_CHILD_DEVICES_RF_TABLE + 8 * childDeviceNumber),
                            (byte)parameters.Length);
                        IAnswerPacket readAnswer = sagittariusInterface.Execute(thread, readRequest, false);
                        if (readAnswer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (readAnswer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + readAnswer.Answer);
                        }

                        for (int i = 0; i < parameters.Length; i++)
                        {
                            if (parameters[i] != readAnswer.Data[i])
                            {
                                isReadBack = false;
                            }
                        }
                        if (isReadBack == false)
                        {
                            if (retriesCounter < Settings.MAX_CHECK_RETRIES_NUMBER)
                            {
                                retriesCounter++;
                            }
                            else
                            {
                                throw new InvalidAnswerException();
                            }
                        }
                    }
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

       /// <summary>
       /// Same write, verify and retry loop as SetROMChildDevicesRFParameters, but for the child
       /// parameter table, whose slots are 3 bytes apart.
       /// </summary>
       public void SetROMChildDevicesParameters(BackgroundWorker thread, Byte[] parameters, Boolean CheckWritedData, Byte childDeviceNumber)
        {
            try
            {
                bool isReadBack = false;
                int retriesCounter = 0;
                // Slot address: child 5 writes at ROM_CHILD_DEVICE_PARAMETERS + 15. The read-back
                // below recomputes the same address, so the two must change together.
                IRequestPacket request = RequestPacketFactory.createWriteToROMPacket(
                    (UInt16)(AddressTable.ROM_CHILD_DEVICE_PARAMETERS + 3 * childDeviceNumber), parameters);
                while (!isReadBack)
                {
                    if (thread.CancellationPending == true)
                    {
                        throw new JobCanceledException();
                    }
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    isReadBack = true;
                    if (CheckWritedData == true)
                    {
                        if (thread.CancellationPending == true)
                        {
                            throw new JobCanceledException();
                        }
                        //-- leggo il dato scritto per verfica congruità dello stesso
                        IRequestPacket readRequest = RequestPacketFactory.createReadFromROMPacket(
                            (UInt16)(AddressTable.ROM_CHILD_DEVICE_PARAMETERS + 3 * childDeviceNumber),
                            (byte)parameters.Length);

                        IAnswerPacket readAnswer = sagittariusInterface.Execute(thread, readRequest, false);
                        if (readAnswer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (readAnswer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + readAnswer.Answer);
                        }

                        for (int i = 0; i < parameters.Length; i++)
                        {
                            if (parameters[i] != readAnswer.Data[i])
                            {
                                isReadBack = false;
                            }
                        }
                        if (isReadBack == false)
                        {
                            if (retriesCounter < Settings.MAX_CHECK_RETRIES_NUMBER)
                            {
                                retriesCounter++;
                            }
                            else
                            {
                                throw new InvalidAnswerException();
                            }
                        }
                    }
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads one fixed 8-byte event record from ROM. The pointer is a record index and not a
        /// byte offset. It pairs with GetLastEventPointer, whose byte can be passed in here.
        /// </summary>
        public Byte[] GetEventData(BackgroundWorker thread, Byte eventPointer)
        {
            try
            {
                // Record address: pointer 10 reads ROM_EVENTS + 80 through + 87. A byte pointer
                // stays at or below 255, so the offset never exceeds 2040.
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    (UInt16)(AddressTable.ROM_EVENTS + 8 * eventPointer),
                    8);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                return answer.Data;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }


        /// <summary>
        /// Reads the whole address table in one request and decodes each two-byte entry high byte
        /// first into a UInt16.
        /// </summary>
        public UInt16[] GetStaticAddressTable (BackgroundWorker thread)
        {
            try
            {
                UInt16[] addressTable = new UInt16[AddressTable.ADDRESS_TABLE_SIZE];

                // The table takes two bytes per entry, so the request length is twice
                // ADDRESS_TABLE_SIZE.
                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    AddressTable.ROM_ADDRESS_TABLE, 2 * AddressTable.ADDRESS_TABLE_SIZE);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < AddressTable.ADDRESS_TABLE_SIZE; i++)
                {
                    // Entry i uses bytes 2i and 2i+1. For example, Data[4] = 0x01 and Data[5] =
                    // 0x02 make entry 2 equal 0x0102.
                    addressTable[i] = (UInt16)((answer.Data[2*i] << 8) + answer.Data[2*i+1]);
                }

                return addressTable;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads the same bytes as GetStaticAddressTable but separates them instead of joining
        /// them. The first half of the result holds every even-indexed byte, and the second half
        /// holds every odd-indexed byte.
        /// </summary>
        public Byte[] GetDynamicAddressTable(BackgroundWorker thread)
        {
            try
            {
                Byte[] addressTable = new Byte[2 * AddressTable.ADDRESS_TABLE_SIZE];

                IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                    AddressTable.ROM_ADDRESS_TABLE, 2 * AddressTable.ADDRESS_TABLE_SIZE);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // Even bytes, the ones EnsureLinkExist checks as the programmed byte for expander
                // n at offset 2n, go into indices 0 to ADDRESS_TABLE_SIZE - 1.
                for (int i = 0; i < AddressTable.ADDRESS_TABLE_SIZE; i++)
                {
                    addressTable[i] = answer.Data[2 * i];
                }
                // Odd bytes, the ones EnsureLinkExist checks for router n at offset 2n+1, go after
                // them. For example, with a size of 16, router 4's byte, Data[9], lands at index
                // 20.
                for (int i = 0; i < AddressTable.ADDRESS_TABLE_SIZE; i++)
                {
                    addressTable[i + AddressTable.ADDRESS_TABLE_SIZE] = answer.Data[2 * i + 1];
                }

                return addressTable;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }
        #endregion

        #region RAM_Mapped Commands

        /// <summary>
        /// Probes the device with a one-byte RAM read. It returns true when any answer comes back
        /// as ACK or PWL. A null answer, or any other code, means not connected. It uses TryExecute
        /// with no BackgroundWorker and does not check the answer's data.
        /// </summary>
        private Boolean TestConnection()
        {
            bool result = false;

            // The byte read is never examined. The request exists only to see whether the device
            // replies.
            IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                AddressTable.RAM_DEVICE_SERIAL_NUMBER, 1);

            //-- eseguo il test di connessione
            IAnswerPacket answer = sagittariusInterface.TryExecute(request);
            // No reply gives false here rather than an exception, which lets WaitConnection keep
            // polling.
            if (answer != null)
            {
                // PWL is accepted alongside ACK, so a device that answers with PWL still counts as
                // reachable for WaitConnection.
                if ((answer.Answer == EAnswer.ACK) || (answer.Answer == EAnswer.PWL))
                {
                    result = true;
                }
            }
            return result;
        }

        #region State

        /// <summary>
        /// Reads the RAM_STATUS1 register and reports whether bit 0x10 is set.
        /// </summary>
        public Boolean GetLinkQualityExtimationMode(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_STATUS1, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // Example: a status byte of 0x30 gives true here, because bit 0x10 is set.
                return (answer.Data[0] & 0x10) != 0;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads the same RAM_STATUS1 byte as GetLinkQualityExtimationMode, but the sense is
        /// inverted: automatic power control is reported when bit 0x20 is clear.
        /// </summary>
        public Boolean GetAutomaticPowerControlMode(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_STATUS1, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // Example: a status byte of 0x30 has bit 0x20 set, so this returns false, while
                // 0x10 alone returns true.
                return (answer.Data[0] & 0x20) == 0;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns the upper four bits of the RAM RF-device-type byte, cast to
        /// ENetworkDeviceRFType.
        /// </summary>
        public ENetworkDeviceRFType GetNetworkDeviceRFType(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_RF_DEVICE_TYPE, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // Example: 0xB3 >> 4 gives 11. The cast does not check whether 11 is a named
                // member of the enum.
                return (ENetworkDeviceRFType) (answer.Data[0] >> 4);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns 0 when the low nibble of the RF-device-type byte is below 10. Otherwise it takes
        /// the upper nibble of a second register, RAM_TOTAL_CHILD_DEVICES_NUMBER, so it may cost
        /// one or two requests.
        /// </summary>
        public Byte GetNetworkDeviceRFSubtype(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_RF_DEVICE_TYPE, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // The same low-nibble threshold of 10 is used by
                // GetNetworkDeviceRFFirmwareVersionHigh to decide whether it needs that second
                // register.
                if ((answer.Data[0] & 0x0F) < 10)
                {
                    return 0;
                }

                // The same request and answer variables are reused for the second read. The null
                // and ACK checks below apply to this new answer.
                request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_TOTAL_CHILD_DEVICES_NUMBER, 1);
                answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Example: a second register of 0x52 gives subtype 5. Its low nibble, 2, is what
                // the firmware-high reader uses instead.
                return (byte)(answer.Data[0] >> 4);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Writes a 16-bit address into RAM as two bytes, high byte first.
        /// </summary>
        public void SetChildDeviceAddress(BackgroundWorker thread, UInt16 address)
        {
            try
            {
                Byte[] addressToSet = new Byte[2];
                // Example: 0x1234 becomes { 0x12, 0x34 }. The masks keep each byte within 0 to
                // 255.
                addressToSet[0] = (Byte) (address >> 8);
                addressToSet[1] = (Byte) (address & 0xFF);
                IRequestPacket request = RequestPacketFactory.createWriteToRAMPacket(
                    AddressTable.RAM_THIS_DEVICE_ADDRESS, addressToSet);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Writes the caller's bytes to RAM_CHILD_DEVICE_PARAMETERS as given. It does no length
        /// check or read-back. GetRAMChildDeviceType reads the first byte of the same block.
        /// </summary>
        public void SetChildDeviceParameters(BackgroundWorker thread, Byte[] parameters)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createWriteToRAMPacket(
                    AddressTable.RAM_CHILD_DEVICE_PARAMETERS, parameters);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads the firmware-version high part from the low nibble of the RF-device-type byte. For
        /// nibble values of 10 and above, it extends that value with a second register.
        /// </summary>
        public Byte GetNetworkDeviceRFFirmwareVersionHigh(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_RF_DEVICE_TYPE, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                byte firmwareVersionHigh = (byte) (answer.Data[0] & 0x0F);
                // Values below 10 are returned directly. At 10 and above, a second register is
                // read and its low nibble placed above this one.
                if (firmwareVersionHigh < 10)
                {
                    return firmwareVersionHigh;
                }

                request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_TOTAL_CHILD_DEVICES_NUMBER, 1);
                answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Example: a first nibble of 12 (0x0C) and a second register of 0x52 give (0x2 <<
                // 4) | 0x0C = 0x2C, which is 44. The first nibble is never 0 to 9 on this path, so
                // such results are always 10 or more in their low nibble.
                return (byte) ((answer.Data[0]&0x0F) << 4 | firmwareVersionHigh);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads the RAM firmware-version byte. Like GetFirmwareVersion, it reports 0xFF as 0 and
        /// returns every other value unchanged.
        /// </summary>
        public Byte GetNetworkDeviceRFFirmwareVersionLow(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_FIRMWARE_VERSION, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                Byte firmwareVersion = answer.Data[0];
                if (firmwareVersion == 0xff)
                {
                    firmwareVersion = 0;
                }
                return firmwareVersion;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// networkDeviceNumber in range 0 - 15
        /// </summary>
        /// <param name="networkDeviceNumber"></param>
        /// <returns></returns>
        public Boolean TestNetworkDeviceRadioLink(BackgroundWorker thread, int networkDeviceNumber)
        {
            try
            {
                // Only 16 link bits exist, in two bytes, the first for devices 0–7. For example,
                // device 9 tests bit 1 of the second byte.
                if ((networkDeviceNumber < 0) || (networkDeviceNumber > 15))
                {
                    throw new IndexOutOfRangeException("Invalid network device number: " + 
                                                        networkDeviceNumber + " (range 0 - 15)");
                }
                // Both link-status bytes are read in one two-byte request, starting at
                // RAM_LINK_STATUS1.
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_LINK_STATUS1, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // The second byte is shifted up, so the pair is combined with the first byte as
                // the low half. Any nonzero result from the mask test below means the link bit is
                // set.
                ushort linksStatuses = (ushort) ((answer.Data[1] << 8) | answer.Data[0]);
                return (linksStatuses & (1 << networkDeviceNumber)) > 0;               
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        #endregion

        #region ChildDevice

        /// <summary>
        /// Returns the first byte of the RAM child-device parameter block unchanged. This is the
        /// same block that SetChildDeviceParameters writes.
        /// </summary>
        public Byte GetRAMChildDeviceType(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_CHILD_DEVICE_PARAMETERS, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                return answer.Data[0];
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns the top three bits of the RAM child-subtype byte as a value from 0 to 7.
        /// </summary>
        public Byte GetRAMChildDeviceSubtype(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_CHILD_DEVICE_SUBTYPE, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Example: 0x45 >> 5 gives 2, and the & 0x07 keeps only bits 5 to 7. 0xE0 would
                // give 7.
                return (byte)((answer.Data[0] >> 5) & 0x07);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads four RAM bytes and returns the answer's Data array as received, without checking
        /// its length or copying it here.
        /// </summary>
        public Byte[] GetRAMChildDeviceSecretKey(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_CHILD_DEVICE_SECRET_KEY, 4);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                return answer.Data;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        #endregion

        #region NetworkDevices

        /// <summary>
        /// Checks that a networked device has a programmed address entry in ROM and that its link
        /// bit is set in RAM. The local routing mode decides how the number is read. In dynamic
        /// mode, 0 to 15 are expanders and 16 to 31 are routers, each with its own status register.
        /// In static mode, 0 to 8 are accepted and 0 needs no check. An unprogrammed entry throws
        /// NetworkDeviceNotProgrammedException rather than returning false.
        /// </summary>
        public bool EnsureLinkExist(BackgroundWorker thread, int networkDeviceNumber)
        {
            try
            {
                bool isRadioLinkWorking = false;
                // verifico che il modo di indirizzamento è DYNAMIC
                if (IsDynamicRouting(thread))
                {
                    // In dynamic routing, numbers 0–15 are expanders and 16 and above are routers.
                    // The check rejects only values above 31.
                    if (networkDeviceNumber > 31)
                    {
                        throw new ArgumentException("Invalid network device number");
                    }
                    // For expanders, the programmed test reads the single byte at offset 2n of the
                    // address table, matching the even bytes that GetDynamicAddressTable gathers
                    // into its first half.
                    if (networkDeviceNumber < 16) 
                    {
                        //-- espansore
                        // eseguo la lettura dell'indirizzo
                        IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                            (UInt16)(AddressTable.ROM_ADDRESS_TABLE + networkDeviceNumber * 2), 1);
                        IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                        if (answer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (answer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                        }
                        // A zero byte there means no address has been stored for this expander.
                        // That is reported as an exception, separate from a link that is simply
                        // down.
                        if (answer.Data[0] == 0)
                        {
                            throw new NetworkDeviceNotProgrammedException("Expander not programmed.");
                        }

                        //-- eseguo la lettura del registro di link status
                        request = RequestPacketFactory.createReadFromRAMPacket(
                            AddressTable.RAM_LINK_STATUS1, 2);
                        // Both bytes of the expander link register are fetched. The bit test below
                        // picks a byte by the number's range.
                        answer = sagittariusInterface.Execute(thread, request, false);
                        if (answer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (answer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                        }
                        // verifico il bit del link associato
                        if (networkDeviceNumber >= 8)
                        {
                            // Numbers 8 to 15 use the second byte. For example, expander 10 tests
                            // bit 2 of Data[1], with mask 0x04.
                            if ((answer.Data[1] & (byte) (1 << (networkDeviceNumber - 8))) != 0)
                            {
                                isRadioLinkWorking = true;
                            }
                        }
                        else
                        {
                            // Numbers 0 to 7 use the first byte. For example, expander 3 tests
                            // mask 0x08 in Data[0].
                            if ((answer.Data[0] & (byte) (1 << networkDeviceNumber)) != 0)
                            {
                                isRadioLinkWorking = true;
                            }
                        }
                    }
                    else
                    {
                        //-- router
                        // eseguo la lettura dell'indirizzo
                        networkDeviceNumber -= 16;
                        // The router index is now 0 to 15, and its programmed byte is the odd one
                        // at 2m+1. For example, router 20 becomes m = 4 and reads offset 9.
                        IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                            (UInt16)(AddressTable.ROM_ADDRESS_TABLE + 2 * networkDeviceNumber + 1), 1);
                        IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                        if (answer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (answer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                        }
                        if (answer.Data[0] == 0)
                        {
                            throw new NetworkDeviceNotProgrammedException("Router not programmed.");
                        }
                         
                        //-- eseguo la lettura del registro di link status
                        request = RequestPacketFactory.createReadFromRAMPacket(
                            AddressTable.RAM_EXP_LINK_STATUS1, 2);
                        // Routers have their own link register pair, separate from the expanders'
                        // RAM_LINK_STATUS1.
                        answer = sagittariusInterface.Execute(thread, request, false);
                        if (answer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (answer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                        }
                        // verifico il bit del link associato
                        if (networkDeviceNumber >= 8)
                        {
                            // The same byte split as for expanders. After the subtraction, router
                            // 28 has m = 12 and tests bit 4 of Data[1].
                            if ((answer.Data[1] & (byte)(1 << (networkDeviceNumber - 8))) != 0)
                            {
                                isRadioLinkWorking = true;
                            }
                        }
                        else
                        {
                            if ((answer.Data[0] & (byte)(1 << networkDeviceNumber)) != 0)
                            {
                                isRadioLinkWorking = true;
                            }
                        }
                    }

                }
                else
                {
                    // The static check accepts 0 to 8. Negative numbers are not rejected here.
                    if (networkDeviceNumber > 8)
                    {
                        throw new ArgumentException("Invalid network device number");
                    }
                    //-- curtain
                    if (networkDeviceNumber == 0)
                    {
                        // sempre true
                        return true;
                    }
                    // eseguo la lettura dell'indirizzo
                    IRequestPacket request = RequestPacketFactory.createReadFromROMPacket(
                        (UInt16)(AddressTable.ROM_ADDRESS_TABLE + networkDeviceNumber * 2), 2);
                    // Two bytes are requested, but only Data[0] is tested for being programmed.
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }
                    // This branch reports an unprogrammed entry with the same "Expander not
                    // programmed." message as the dynamic expander branch.
                    if (answer.Data[0] == 0)
                    {
                        throw new NetworkDeviceNotProgrammedException("Expander not programmed.");
                    }

                    //-- eseguo la lettura del registro di link status
                    request = RequestPacketFactory.createReadFromRAMPacket(
                        AddressTable.RAM_LINK_STATUS1, 1);
                    // In static mode, only the first link byte is read, and its bits are indexed
                    // directly by the device number.
                    answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }
                    // verifico il bit del link associato
                    if ((answer.Data[0] & (byte)(1 << networkDeviceNumber)) != 0)
                    {
                        isRadioLinkWorking = true;
                    }
                }
                // False here means every check up to the link bit passed, but the link bit itself
                // was clear. Callers turn that into NoRemoteAnswerException.
                return isRadioLinkWorking;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Builds an array of link flags, one per device index. The layout follows the routing
        /// mode: in dynamic mode, 32 entries with expanders at 0 to 15 and routers at 16 to 31; in
        /// static mode, eight entries from the first link byte. Entries whose bits are clear stay
        /// false from array creation.
        /// </summary>
        public Boolean[] GetNetworkDevicesLinksStatus(BackgroundWorker thread)
        {
            try
            {
                if (IsDynamicRouting(thread))
                {
                    // The loops below fill indices 0 to 31 only. This is the same numbering
                    // EnsureLinkExist uses, where routers start at 16.
                    Boolean[] networkDevicesStates = new Boolean[Limits.TOTAL_NETWORK_DEVICES_NUMBER];
                    
                    IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                        AddressTable.RAM_LINK_STATUS1, 2);
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    // Bit i of the first byte is expander i, and bit i of the second byte is
                    // expander i + 8. For example, 0x05 in the first byte sets indices 0 and 2.
                    for (int i = 0; i < 8; i++)
                    {
                        if ((answer.Data[0] & (1 << i)) != 0)
                        {
                            networkDevicesStates[i] = true;
                        }
                        if ((answer.Data[1] & (1 << i)) != 0)
                        {
                            networkDevicesStates[i + 8] = true;
                        }
                    }

                    request = RequestPacketFactory.createReadFromRAMPacket(
                        AddressTable.RAM_EXP_LINK_STATUS1, 2);
                    answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    // The router register fills the upper half. Bit i of its second byte marks
                    // index i + 24, which is router number i + 8 after EnsureLinkExist's
                    // subtraction of 16.
                    for (int i = 0; i < 8; i++)
                    {
                        if ((answer.Data[0] & (1 << i)) != 0)
                        {
                            networkDevicesStates[i + 16] = true;
                        }
                        if ((answer.Data[1] & (1 << i)) != 0)
                        {
                            networkDevicesStates[i + 24] = true;
                        }
                    }
                
                    return networkDevicesStates;
                }
                else
                {
                    // The static array is sized by CURTAIN_ROUTERS_NUMBER, while the loop below
                    // writes indices 0 to 7.
                    Boolean[] networkDevicesStates = 
                                              new Boolean[Limits.CURTAIN_ROUTERS_NUMBER];
                    //-- eseguo la lettura del registro di link status (solo il primo byte)
                    IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                        AddressTable.RAM_LINK_STATUS1, 1);
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    // A set bit means the link is up. This is the opposite sense to the
                    // RadioLinkFault methods, which invert the same bits.
                    for (int i = 0; i < 8; i++)
                    {
                        // associo i bit dei registri ai relativi espansori (se = 1 true, se = 0 false)
                        if((answer.Data[0] & (1 << i)) != 0)
                        {
                            networkDevicesStates[i] = true;
                        }
                    }
                    // ritorno l'array di bool
                    return networkDevicesStates;
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns the raw event-pointer byte. Passed to GetEventData, it selects the 8-byte ROM
        /// record at ROM_EVENTS + 8 × pointer.
        /// </summary>
        public Byte GetLastEventPointer(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_LAST_EVENT, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                return answer.Data[0];
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Writes the PC's local clock into the device's RAM date-time block as six bytes: year,
        /// month, day, hour, minute, second. Month and day are stored counting from zero.
        /// </summary>
        public void SynchronizeDateTime(BackgroundWorker thread)
        {
            try
            {
                // Local time is used, not UTC, so the device takes on the PC's time zone and
                // daylight-saving offset.
                DateTime dateToSynchronize = DateTime.Now;
                byte[] datetimeToWrite = new byte[6];
                // The year is stored as its last two digits from 2000. The month and day are
                // shifted down by one, so month 12 is stored as 11 and day 1 as 0. The modulo
                // operations never change valid DateTime values in those ranges.
                datetimeToWrite[0] = (byte)((dateToSynchronize.Year-2000) % 100);
                datetimeToWrite[1] = (byte)((dateToSynchronize.Month - 1) % 12);
                datetimeToWrite[2] = (byte)((dateToSynchronize.Day - 1) % 31);
                datetimeToWrite[3] = (byte)((dateToSynchronize.Hour) % 24);
                datetimeToWrite[4] = (byte)((dateToSynchronize.Minute) % 60);
                datetimeToWrite[5] = (byte)((dateToSynchronize.Second) % 60);
                
                // All six bytes go in a single write, and no read-back is done.
                IRequestPacket request = RequestPacketFactory.createWriteToRAMPacket(AddressTable.RAM_DATE_TIME, datetimeToWrite);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns the raw packet-count byte for the device's answer buffer. GetAnswerBufferContent
        /// reads the buffer itself.
        /// </summary>
        public byte GetAnswerBufferPacketNumber(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_PACKET_NUMBERS, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
               
                return answer.Data[0];
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Copies exactly ANSWER_BUFFER_LENGHT bytes from the answer into a new array. The caller
        /// gets a fixed-length buffer whatever the Data array's own length is, provided it is at
        /// least that long.
        /// </summary>
        public byte[] GetAnswerBufferContent(BackgroundWorker thread)
        {
            try
            {
                byte[] buffer = new byte[AddressTable.ANSWER_BUFFER_LENGHT];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_ANSWER_BUFFER, AddressTable.ANSWER_BUFFER_LENGHT);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // Indexing stops at the requested length, so any extra bytes in Data are ignored.
                for (int i = 0; i < AddressTable.ANSWER_BUFFER_LENGHT; i++)
                {
                    buffer[i] = answer.Data[i];    
                }

                return buffer;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads one status byte per child device from the local RAM table into a fresh array of
        /// MAX_CHILD_DEVICES_NUMBER entries.
        /// </summary>
        public Byte[] GetLocalChildDevicesStatus(BackgroundWorker thread)
        {
            try
            {
                Byte[] childDevicesStatus = new Byte[Limits.MAX_CHILD_DEVICES_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_CHILD_DEVICES_TABLE,
                                                      Limits.MAX_CHILD_DEVICES_NUMBER);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < Limits.MAX_CHILD_DEVICES_NUMBER; i++)
                {
                    childDevicesStatus[i] = answer.Data[i];
                }

                return childDevicesStatus;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads a remote expander's child status table in 8-byte chunks, only as many as the child
        /// count needs. Bytes beyond the last chunk stay zero. The link is verified first. Local
        /// and remote errors are mapped as in the other remote reads.
        /// </summary>
        public Byte[] GetRemoteChildDevicesStatus(BackgroundWorker thread,
                               UInt16 expanderAddress, Byte expanderNumber,
                               bool dynamicRouting,
                               byte childDevicesTotalNumber)
        {
            // The link check runs before the try, so its exceptions are not remapped by the catch
            // blocks below.
            if (!EnsureLinkExist(thread, expanderNumber))
            {
                throw new NoRemoteAnswerException(expanderNumber);
            }
            try
            {
                byte[] childDevicesStatus = new byte[Limits.MAX_CHILD_DEVICES_NUMBER];
                // la reset_array fa la memset 00 di result
                Array.Clear(childDevicesStatus, 0, childDevicesStatus.Length);
                // The number of requests is the child count divided by 8, rounded up, with a count
                // of 0 still making one request. For example, 13 children need 2 requests, 24 need
                // 3, and anything above 32 throws ArgumentException.
                int requestNumber = 0;
                if (childDevicesTotalNumber <= 8)
                {
                    requestNumber = 1;
                }
                else if (childDevicesTotalNumber <= 16)
                {
                    requestNumber = 2;
                }
                else if (childDevicesTotalNumber <= 24)
                {
                    requestNumber = 3;
                }
                else if (childDevicesTotalNumber <= 32)
                {
                    requestNumber = 4;
                }
                else
                {
                    throw new ArgumentException("Invalid child device total number");
                }
                // Cancellation is checked before each chunk, so a cancel can leave the earlier
                // chunks read and the later ones unread. The exception discards the partial array.
                for (int i = 0; i < requestNumber; i++)
                {
                    if (thread.CancellationPending == true)
                    {
                        throw new JobCanceledException();
                    }

                    // Chunk i reads RAM_CHILD_DEVICES_TABLE + 8i on the remote device. For
                    // example, the second request starts 8 bytes in.
                    IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                        (UInt16) (AddressTable.RAM_CHILD_DEVICES_TABLE + i*8),
                        8);
                    IAnswerPacket answer = sagittariusInterface.ExecuteRemoteReadFromMemory(thread, request, 
                                                                       expanderAddress, expanderNumber);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        // Chunk i fills result indices 8i to 8i + 7. That fits within the array
                        // only while 8 × requestNumber does not exceed MAX_CHILD_DEVICES_NUMBER.
                        childDevicesStatus[j + 8*i] = answer.Data[j];
                    }
                }
                return childDevicesStatus;
            }
            catch (LocalDeviceException ex)
            {
                // The local device's error message is kept, but the exception type becomes
                // InvalidAnswerException.
                throw new InvalidAnswerException(ex.Message);
            }
            catch (RemoteDeviceException)
            {
                throw new NoRemoteAnswerException(expanderNumber);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Copies one connection-time counter byte per child device from local RAM into a new array
        /// of MAX_CHILD_DEVICES_NUMBER entries.
        /// </summary>
        public Byte[] GetLocalChildDevicesConnectionTimeCounters(BackgroundWorker thread)
        {
            try
            {
                Byte[] connectionTimeCounters =
                            new Byte[Limits.MAX_CHILD_DEVICES_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_CONNECTION_TIME_COUNTERS,
                                                      Limits.MAX_CHILD_DEVICES_NUMBER);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < Limits.MAX_CHILD_DEVICES_NUMBER; i++)
                {
                    connectionTimeCounters[i] = answer.Data[i];
                }

                return connectionTimeCounters;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Copies one link-level byte per child device from RAM_LINK_LEVELS, with the same length
        /// and copying as the connection-time counters.
        /// </summary>
        public Byte[] GetLocalChildDevicesLinkLevels(BackgroundWorker thread)
        {
            try
            {
                Byte[] connectionLevels =
                            new Byte[Limits.MAX_CHILD_DEVICES_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_LINK_LEVELS,
                                                      Limits.MAX_CHILD_DEVICES_NUMBER);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < Limits.MAX_CHILD_DEVICES_NUMBER; i++)
                {
                    connectionLevels[i] = answer.Data[i];
                }

                return connectionLevels;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }
        /// <summary>
        /// Reads three bytes from a RAM address written as a literal here, not taken from
        /// AddressTable, and returns them as a three-entry array.
        /// </summary>
        public Byte[] GetLocalStaticExpandersConnectionTimeCounters(BackgroundWorker thread)
        {
            try
            {
                Byte[] connectionTimeCounters =
                            new Byte[3];
                // Both the address and the length of 3 are literals. The copy loop below depends
                // on that length.
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    965,
                                                      3);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < 3; i++)
                {
                    connectionTimeCounters[i] = answer.Data[i];
                }

                return connectionTimeCounters;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads three bytes from a second literal RAM address and returns them. The shape is the
        /// same as the connection-time reader above.
        /// </summary>
        public Byte[] GetLocalStaticExpandersLinkLevels(BackgroundWorker thread)
        {
            try
            {
                Byte[] connectionLevels =
                            new Byte[3];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    1649,
                                                      3);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < 3; i++)
                {
                    connectionLevels[i] = answer.Data[i];
                }

                return connectionLevels;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Turns the low bits of one RAM fault byte into flags. Bit i set means entry i reports a
        /// fault.
        /// </summary>
        public Boolean[] GetStaticExpandersMainPowerSupplyFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.CURTAIN_ROUTERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_MAIN_POWER_SUPPLY_FAULT, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < Limits.CURTAIN_ROUTERS_NUMBER; i++)
                {
                    // Convert.ToBoolean on an int gives true for any nonzero value, so the masked
                    // bit needs no shift back. For example, 0x05 marks entries 0 and 2.
                    states[i] = Convert.ToBoolean(answer.Data[0] & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Same decoding as the main-supply reader, applied to the backup-supply fault byte.
        /// </summary>
        public Boolean[] GetStaticExpandersBackupPowerSupplyFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.CURTAIN_ROUTERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_BACKUP_POWER_SUPPLY_FAULT, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < Limits.CURTAIN_ROUTERS_NUMBER; i++)
                {
                    states[i] = Convert.ToBoolean(answer.Data[0] & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads the first link-status byte and inverts each bit. A clear link bit is reported as a
        /// fault. For example, 0x05 marks every entry except 0 and 2.
        /// </summary>
        public Boolean[] GetStaticExpandersRadioLinkFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.CURTAIN_ROUTERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_LINK_STATUS1, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                for (int i = 0; i < Limits.CURTAIN_ROUTERS_NUMBER; i++)
                {
                    // The ! makes this the complement of GetNetworkDevicesLinksStatus's static
                    // result for the same byte.
                    states[i] = !Convert.ToBoolean(answer.Data[0] & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads two main-supply fault bytes and gives one flag per expander. Bit i of the combined
        /// 16-bit value is expander i.
        /// </summary>
        public Boolean[] GetDynamicExpandersMainPowerSupplyFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.TOTAL_EXPANDERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_MAIN_POWER_SUPPLY_FAULT, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // The two fault bytes are combined with the first byte holding expanders 0–7, as
                // in the link status above. Bit i of the result maps to expander i.
                UInt16 tempValue = (UInt16)((answer.Data[1] << 8) | (answer.Data[0])); 
                for (int i = 0; i < Limits.TOTAL_EXPANDERS_NUMBER; i++)
                {
                    states[i] = Convert.ToBoolean(tempValue & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Same combination and decoding as the dynamic main-supply reader, applied to the
        /// backup-supply fault bytes.
        /// </summary>
        public Boolean[] GetDynamicExpandersBackupPowerSupplyFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.TOTAL_EXPANDERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_BACKUP_POWER_SUPPLY_FAULT, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Example: Data[0] = 0x01 and Data[1] = 0x80 give 0x8001, flagging expanders 0 and
                // 15.
                UInt16 tempValue = (UInt16)((answer.Data[1] << 8) | (answer.Data[0]));
                for (int i = 0; i < Limits.TOTAL_EXPANDERS_NUMBER; i++)
                {
                    states[i] = Convert.ToBoolean(tempValue & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads both expander link-status bytes and inverts each bit, so expander i is faulted
        /// when its link bit is clear. This is the complement of indices 0 to 15 of
        /// GetNetworkDevicesLinksStatus in dynamic mode.
        /// </summary>
        public Boolean[] GetDynamicExpandersRadioLinkFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.TOTAL_EXPANDERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_LINK_STATUS1, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                UInt16 tempValue = (UInt16)((answer.Data[1] << 8) | (answer.Data[0]));
                for (int i = 0; i < Limits.TOTAL_EXPANDERS_NUMBER; i++)
                {
                    // Inversion: 0xFFFF means no faults, and 0x0000 faults every expander.
                    states[i] = !Convert.ToBoolean(tempValue & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Router counterpart of the dynamic main-supply reader. It reads the RAM_EXP_ fault pair
        /// and sizes the array by TOTAL_EXPANDERS_NUMBER, with the same low-byte-first bit order.
        /// </summary>
        public Boolean[] GetRoutersMainPowerSupplyFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.TOTAL_EXPANDERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_EXP_MAIN_POWER_SUPPLY_FAULT, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                UInt16 tempValue = (UInt16)((answer.Data[1] << 8) | (answer.Data[0]));
                for (int i = 0; i < Limits.TOTAL_EXPANDERS_NUMBER; i++)
                {
                    states[i] = Convert.ToBoolean(tempValue & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Router backup-supply faults, decoded exactly as the router main-supply faults.
        /// </summary>
        public Boolean[] GetRoutersBackupPowerSupplyFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.TOTAL_EXPANDERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_EXP_BACKUP_POWER_SUPPLY_FAULT, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                UInt16 tempValue = (UInt16)((answer.Data[1] << 8) | (answer.Data[0]));
                for (int i = 0; i < Limits.TOTAL_EXPANDERS_NUMBER; i++)
                {
                    states[i] = Convert.ToBoolean(tempValue & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Reads the router link-status pair that EnsureLinkExist and GetNetworkDevicesLinksStatus
        /// also use, and inverts each bit. Router i here corresponds to network number i + 16.
        /// </summary>
        public Boolean[] GetRoutersRadioLinkFault(BackgroundWorker thread)
        {
            try
            {
                Boolean[] states = new Boolean[Limits.TOTAL_EXPANDERS_NUMBER];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_EXP_LINK_STATUS1, 2);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                UInt16 tempValue = (UInt16)((answer.Data[1] << 8) | (answer.Data[0]));
                for (int i = 0; i < Limits.TOTAL_EXPANDERS_NUMBER; i++)
                {
                    // For example, a combined value of 0xFFFE reports a fault only for router 0.
                    states[i] = !Convert.ToBoolean(tempValue & (1 << i));
                }
                return states;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Restituisce la lista dei numeri dei parenti dei dispositivi di rete (dynamic)
        /// </summary>
        /// <param name="thread"></param>
        /// <returns></returns>
        public Byte[] GetDynamicNetworkDevicesParentNumbers(BackgroundWorker thread)
        {
            try
            {
                Byte[] result;

                // Thirty-two parent bytes are read in a single request, one per network device
                // index, and copied unchanged.
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_EXPANDERS_PARENTS, 32);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                result = new Byte[32];
                // The copy reads Data indices 0 to 31, so the answer must hold at least the 32
                // bytes requested.
                for (int i = 0; i < 32; i++) 
                {
                    result[i] = answer.Data[i];
                }
                return result;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Restituisce la lista dei valori di efficacia del canale radio utilizzati dai dispositivi di rete (dynamic)
        /// </summary>
        /// <param name="thread"></param>
        /// <returns></returns>
        public Byte[] GetLocalDynamicNetworkDevicesCommunicationQuality(BackgroundWorker thread)
        {
            try
            {
                Byte[] result;

                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_QUALITY1, 8);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Eight bytes unpack into 32 two-bit values, each from 0 to 3. Byte i holds
                // devices 4i to 4i + 3.
                result = new Byte[32];
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // The lowest bit pair comes first. For example, 0xE4 (binary 11 10 01 00)
                        // gives 0, 1, 2, 3 for j = 0 to 3.
                        result[i*4+j] = (byte)((answer.Data[i] >> 2*j) & 0x03);
                    }
                }
                return result;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }
   
        /// <summary>
        /// Restituisce la lista dei valori di efficacia del canale radio utilizzati dai dispositivi di rete (dynamic)
        /// </summary>
        /// <param name="thread"></param>
        /// <returns></returns>
        public Byte[] GetRemoteDynamicNetworkDevicesCommunicationQuality(BackgroundWorker thread, 
                                       UInt16 remoteNetworkDeviceAddress, Byte remoteNetworkDeviceNumber)
        {
            // Runs the same link check as the other remote reads, with device numbers interpreted
            // according to the local routing mode.
            if (!EnsureLinkExist(thread, remoteNetworkDeviceNumber))
            {
                throw new NoRemoteAnswerException(remoteNetworkDeviceNumber);
            }
            try
            {
                Byte[] result;

                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_QUALITY1, 8);
                // The remote answer is unpacked below exactly as in the local quality reader, so
                // both return the same 32-entry layout.
                IAnswerPacket answer = sagittariusInterface.ExecuteRemoteReadFromMemory(thread, request, 
                                                                 remoteNetworkDeviceAddress, remoteNetworkDeviceNumber);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                result = new Byte[32];
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        result[i * 4 + j] = (byte)((answer.Data[i] >> 2 * j) & 0x03);
                    }
                }
                return result;
            }
            catch (LocalDeviceException ex)
            {
                throw new InvalidAnswerException(ex.Message);
            }
            catch (RemoteDeviceException)
            {
                throw new NoRemoteAnswerException(remoteNetworkDeviceNumber);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns the current RSSI byte with its top two bits removed, giving a value from 0 to
        /// 63.
        /// </summary>
        public Byte GetCurrentRSSILevel(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_RSSI_CURRENT, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Example: 0xC5 & 0x3F gives 5.
                return (byte) (answer.Data[0] & 0x3F);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Same six-bit masking as GetCurrentRSSILevel, applied to the average RSSI register.
        /// </summary>
        public Byte GetAverageRSSILevel(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RSSI_AVERAGE, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                return (byte)(answer.Data[0] & 0x3F);
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Returns the received-packet count byte from the RSSI_PACKET_NUMBER register unchanged.
        /// </summary>
        public Byte GetReceivedPacketsNumberInLast2Seconds(BackgroundWorker thread)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RSSI_PACKET_NUMBER, 1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                return answer.Data[0];
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }
        /// <summary>
        /// Reads 32 smoke values and rotates them left by one. Device memory byte 0 ends up last.
        /// </summary>
        public Byte[] GetLocalChildDevicesAnalogSmokeValues(BackgroundWorker thread)
        {
            try
            {
                Byte[] analogValues = new Byte[32];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_ANALOG_SMOKE_VALUES, 32);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Result index k takes Data[k + 1] for k from 0 to 30. For example, Data[1]
                // becomes entry 0.
                for (int i = 1; i < 32; i++)
                {
                    analogValues[i-1] = answer.Data[i];
                }
                // The first raw byte is moved to the final slot. The temperature reader below
                // applies the same rotation.
                analogValues[31] = answer.Data[0];
                return analogValues;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        /// <summary>
        /// Same read and rotation as the smoke reader, but from the temperature values register.
        /// </summary>
        public Byte[] GetLocalChildDevicesAnalogTemperatureValues(BackgroundWorker thread)
        {
            try
            {
                Byte[] analogValues = new Byte[32];
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                    AddressTable.RAM_ANALOG_TEMPERATURE_VALUES, 32);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Again, index k takes Data[k + 1], and Data[0] goes to index 31.
                for (int i = 1; i < 32; i++)
                {
                    analogValues[i-1] = answer.Data[i];
                }
                analogValues[31] = answer.Data[0];
                return analogValues;
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }    

        /// <summary>
        /// Sends a remote-control packet that sets an expander's radio options. It wraps the send
        /// in program mode and operative mode without opening a PC session first. Errors from the
        /// send itself are held back until the device has been returned to operative mode.
        /// </summary>
        public void SetControllingExpanderRadioMode (BackgroundWorker thread, UInt16 networkDeviceAddress, byte networkDeviceNumber,
                                                         bool DynamicRouting, bool PowerControlMode, bool SignalLevel)
        {
            // This check runs before program mode is entered, so a missing or unprogrammed link
            // leaves the device's mode unchanged.
            if (!EnsureLinkExist(thread, networkDeviceNumber))
            {
                throw new NoRemoteAnswerException(networkDeviceNumber);
            }
            try
            {
                // These flags carry the outcome of the remote send past the operative-mode
                // request. The error text is kept for the invalid-response case.
                bool deviceGenerateInvalidResponse = false;
                string errorDescription = "";
                bool deviceDoesntAnswer = false;

                // imposto la programmazione
                byte[] devicePacket = new byte[16];
                Array.Clear(devicePacket, 0, devicePacket.Length);
                // Byte 0 is always the address's high byte. Byte 1 is either the routing mask in
                // dynamic mode or the address's low byte in static mode.
                if (DynamicRouting)
                {
                    devicePacket[0] = (byte)((networkDeviceAddress >> 8) & 0xFF);
                    devicePacket[1] = AddressTable.DYNAMIC_ROUTING_MASK;
                }
                else
                {
                    devicePacket[0] = (byte)((networkDeviceAddress >> 8) & 0xFF);
                    devicePacket[1] = (byte)(networkDeviceAddress & 0xFF);
                }
                // tipo espansore 0x0B (hard coded, tipo espansore non configurabile dall'utente)
                devicePacket[2] = 11;
                // indirizzo di RF nel local mode (0) non serve tanto la programmazione è eseguita sullo stesso dispositivo
                devicePacket[3] = 0;
                // If true, power supply of sensor is disabled in stand-by mode.
                if (!PowerControlMode)
                {
                    devicePacket[3] |= 0x01;
                }
                // si abilita o meno la visualizzazione della potenza del segnale
                if (SignalLevel)
                {
                    // Bit 0x02 of byte 3 enables the signal-level display. For example, with
                    // PowerControlMode false and SignalLevel true, byte 3 becomes 0x03. Bytes 4 to
                    // 15 stay zero.
                    devicePacket[3] |= 0x02;
                }

                // passaggio nella modalità di programmazione 
                IRequestPacket request = RequestPacketFactory.createProgramModePacket();
                // A rejected program-mode request throws before anything is sent to the expander.
                // No operative-mode request follows in that case.
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                //-- devo separare l'invio del comando dal ritorno al modo operativo
                //-- altrimenti se il dispositivo non risponde va in eccezzione e
                //-- non uscendo dalla modalità res viene resettato...     
                try
                {
                    // The remote-control call takes the raw 16-byte packet rather than a
                    // factory-built request.
                    sagittariusInterface.ExecuteExpanderRemoteControl(thread, devicePacket);  
                }
                catch (LocalDeviceException ex)
                {
                    deviceGenerateInvalidResponse = true;
                    errorDescription = ex.Message;
                }
                catch (RemoteDeviceException)
                {
                    deviceDoesntAnswer = true;
                }

                // riporto il sistema in modalità operativa
                request = RequestPacketFactory.createOperativeModePacket();
                // If this request fails, its InvalidAnswerException replaces any device error held
                // in the flags, and that device error is not reported.
                answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }

                // When both flags are set, only the invalid-response error is reported, because it
                // is checked first.
                if (deviceGenerateInvalidResponse)
                {
                    throw new InvalidAnswerException(errorDescription);
                }

                if (deviceDoesntAnswer)
                {
                    throw new NoRemoteAnswerException(networkDeviceNumber);
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }    

         /// <summary>
         /// Sends a supervision command byte to one child device's slot in the RAM
         /// tests-and-programming table. Locally it then polls the slot until it reads zero.
         /// Remotely it writes once through the given expander and does not wait.
         /// </summary>
         public void SetSupervisingChildDevices (BackgroundWorker thread, Byte ChildDeviceNumber,
      	                                            UInt16 RFDeviceAddress, Byte ExpNum, Byte command, Boolean remote, Boolean DynamicRouting)
        {
            try
            {
                if ( !remote )
                {// Local Device                  
                    bool busy = false;
                    // The slot address is the table base plus the child number. For example, child
                    // 4 uses RAM_TESTS_AND_PROGRAMMING + 4.
                    IRequestPacket request = RequestPacketFactory.createWriteToRAMPacket(
                                    (UInt16)(AddressTable.RAM_TESTS_AND_PROGRAMMING 
                                                                              + ChildDeviceNumber),
                                                      new Byte[] { command });
                    IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                    if (answer == null)
                    {
                        throw new InvalidAnswerException();
                    }
                    if (answer.Answer != EAnswer.ACK)
                    {
                        throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                    }
                    // The loop has no delay between reads, so it sends read requests back to back
                    // until the slot reads zero. A pending cancellation also ends the loop,
                    // without throwing.
                    do
                    {
                        if (thread.CancellationPending == true)
                        {
                            busy = true;
                        }
                        else
                        {
                            request = RequestPacketFactory.createReadFromRAMPacket(
                                (UInt16)(AddressTable.RAM_TESTS_AND_PROGRAMMING
                                                                                      + ChildDeviceNumber),
                                                      1);
                            answer = sagittariusInterface.Execute(thread, request, false);
                            if (answer == null)
                            {
                                throw new InvalidAnswerException();
                            }
                            if (answer.Answer != EAnswer.ACK)
                            {
                                throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                            }
                            // Zero in the slot is the value that ends the wait.
                            // IsChildDeviceSupervisionBusy_Local reads the same byte and reports
                            // nonzero as busy.
                            if (answer.Data[0] == 0)
                            {
                                busy = true;
                            }
                        }
                    } 
                    while (busy == false);
                }
                else
                {// Remote Device
                    // Inside the outer try, so a lower-layer cancellation during the link check is
                    // still converted into JobCanceledException.
                    if (!EnsureLinkExist(thread, ExpNum))
                    {
                        throw new NoRemoteAnswerException(ExpNum);
                    } 
                    try
                    { 
                        IRequestPacket request = RequestPacketFactory.createWriteToRAMPacket(
                                        (UInt16)(AddressTable.RAM_TESTS_AND_PROGRAMMING 
                                                                                + ChildDeviceNumber),
                                                        new Byte[] { command });

                        // The remote write goes through the expander's RF address and number. It
                        // returns after the ACK, without reading the slot back.
                        IAnswerPacket answer = sagittariusInterface.ExecuteRemoteWriteToMemory(thread, request, RFDeviceAddress, ExpNum);
                        if (answer == null)
                        {
                            throw new InvalidAnswerException();
                        }
                        if (answer.Answer != EAnswer.ACK)
                        {
                            throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                        }
                    }
                    catch (LocalDeviceException ex)
                    {
                        throw new InvalidAnswerException(ex.Message);
                    }
                    catch (RemoteDeviceException)
                    {
                        throw new NoRemoteAnswerException(ExpNum);
                    }
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

	/// <summary>
	/// Reads the child's tests-and-programming slot once and reports any nonzero value as busy. It
	/// is a single poll of the same byte that SetSupervisingChildDevices waits on.
	/// </summary>
	public Boolean IsChildDeviceSupervisionBusy_Local(BackgroundWorker thread, Byte ChildDeviceNumber)
        {
            try
            {
                IRequestPacket request = RequestPacketFactory.createReadFromRAMPacket(
                                    (UInt16)(AddressTable.RAM_TESTS_AND_PROGRAMMING 
                                                                              + ChildDeviceNumber),
                                                      1);
                IAnswerPacket answer = sagittariusInterface.Execute(thread, request, false);
                if (answer == null)
                {
                    throw new InvalidAnswerException();
                }
                if (answer.Answer != EAnswer.ACK)
                {
                    throw new InvalidAnswerException("Invalid answer: " + answer.Answer);
                }
                // Only exactly zero counts as idle. Every nonzero command value reads as busy.
                if (answer.Data[0] == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (HighLevelJobCanceledException)
            {
                throw new JobCanceledException();
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
