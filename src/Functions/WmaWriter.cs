/*
 * Encodes raw PCM audio into a Windows Media audio file through the Windows Media Format
 * interfaces, with all state held in static fields so only one file is written at a time. Create
 * must run first: it scans the audio codec formats for one that matches the requested bitrate at
 * 44 kHz stereo, builds a one-stream profile from it, opens the writer on the output path,
 * declares the input as 16-bit PCM, and starts writing. Write then turns each MemoryStream's bytes
 * into a sample stamped with a running presentation time. Close ends the writing session.
 */
using System.IO;
using System.Runtime.InteropServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JukeDoX2.Functions
{

    public class WmaWriter
    {
        private const int BitsPerSample = 16;
        private const int Channels = 2;
        private const int SamplesPerSecond = 44100;
        private const int PcmBytesPerSecond = 88200;
        /// <summary>
        /// The writer is shared by Create, Write and Close, and stays null until Create assigns it,
        /// so calling Write or Close first fails.
        /// </summary>
        private static IWMWriter writer = null;
        private static int inputNum = 0;
        /// <summary>
        /// Holds the presentation time of the next sample in 100-nanosecond units. Create resets it
        /// and each Write advances it.
        /// </summary>
        private static ulong convertTime = 0;
        /// <summary>
        /// Set by Create and read by Write to turn a byte count into a duration.
        /// </summary>
        private static WaveFormatEx wfeInput = null;

        /// <summary>
        /// WMAを書き込むWriterを制作する
        /// </summary>
        /// <param name="audioFilePath">WMAデータを出力するパス</param>
        /// <param name="bitrate">WMAのビットレート(単位kbps)</param>
        public static bool Create(string audioFilePath, int bitrate)
        {
            int codecNum = 0;
            // If no format matches the request, these starting values pick codec 0, format 74 for
            // the stream.
            int formatNum = 74;

            IWMProfileManager pm = null;
            NativeMethods.WMCreateProfileManager(out pm);

            IWMProfile profile = null;
            pm.CreateEmptyProfile(WmVersion.Version9, out profile);

            IWMCodecInfo codec = (IWMCodecInfo)pm;

            Guid mediaType = WmMediaTypeId.Audio;

            uint codecCount;
            Guid pType = WmMediaTypeId.Audio;
            codec.GetCodecInfoCount(ref pType, out codecCount);

            for (uint ci = 0; ci < codecCount; ci++)
            {
                bool hitcheck = false;
                uint formatCount;
                codec.GetCodecFormatCount(ref pType, ci, out formatCount);

                for (uint fi = 0; fi < formatCount; fi++)
                {
                    IWMStreamConfig streamConfigAAC;
                    codec.GetCodecFormat(ref pType, ci, fi, out streamConfigAAC);

                    IWMMediaProps propsaacConf = (IWMMediaProps)streamConfigAAC;
                    uint sizeaacConf = 0;
                    // The first call, with a null buffer, only reports the size needed. The second
                    // call fills the buffer allocated at that size.
                    propsaacConf.GetMediaType(IntPtr.Zero, ref sizeaacConf);
                    IntPtr pTypeaacConf = Marshal.AllocCoTaskMem((int)sizeaacConf);
                    propsaacConf.GetMediaType(pTypeaacConf, ref sizeaacConf);
                    WmMediaType mtaacConf = new WmMediaType();
                    mtaacConf = (WmMediaType)Marshal.PtrToStructure(
                        pTypeaacConf, typeof(WmMediaType));

                    // The first format that is not a WaveFormatEx ends all of Create with false,
                    // even if a later format would have matched.
                    if (mtaacConf.formattype != WmFormatId.WaveFormatEx)
                    {
                        MessageBox.Show("not wave format");
                        return false;
                    }

                    WaveFormatEx wfeaacConf = new WaveFormatEx();
                    wfeaacConf = (WaveFormatEx)Marshal.PtrToStructure(mtaacConf.pbFormat, typeof(WaveFormatEx));

                    // The bitrate is worked out in integer kbps. For example, nAvgBytesPerSec
                    // 16000 gives 16000*8/1000 = 128. The rate check accepts 44100 Hz because
                    // 44100/1000 = 44.
                    if (wfeaacConf.nAvgBytesPerSec * 8 / 1000 >= 48 && wfeaacConf.nSamplesPerSec / 1000 == 44 &&
                        wfeaacConf.nChannels == Channels && bitrate == wfeaacConf.nAvgBytesPerSec * 8 / 1000)
                    {
                        codecNum = (int)ci;
                        formatNum = (int)fi;
                        hitcheck = true;
                        break;
                    }
                }

                // The inner break only leaves the format loop, so this flag stops the codec loop
                // too.
                if (hitcheck) break;
            }

            // The chosen codec and format indices are looked up again on a new profile manager,
            // and that stream is added to a fresh empty profile.
            IWMProfileManager profileManager = null;
            NativeMethods.WMCreateProfileManager(out profileManager);

            IWMProfile profileaac = null;
            profileManager.CreateEmptyProfile(WmVersion.Version9, out profileaac);

            IWMCodecInfo aaccodec = (IWMCodecInfo)profileManager;
            IWMStreamConfig streamConfigaac;
            aaccodec.GetCodecFormat(ref mediaType, (uint)codecNum, (uint)formatNum, out streamConfigaac);

            streamConfigaac.SetStreamNumber(1);
            streamConfigaac.SetStreamName("Audio Stream");
            streamConfigaac.SetConnectionName("Audio");
            profileaac.AddStream(streamConfigaac);

            //書き込むファイルを設定
            convertTime = 0;
            NativeMethods.WMCreateWriter(null, out writer);
            writer.SetProfile(profileaac);
            try
            {
                writer.SetOutputFilename(audioFilePath);
            }
            catch (Exception)
            {
                return false;
            }

            IWMInputMediaProps inputProps = null;
            int typeS = 0;
            int typeIndex = 0;
            writer.GetInputCount(out typeS);
            Guid gType;

            // If no input is audio, inputProps keeps the last input retrieved and typeIndex stays
            // 0. The null check below only catches a writer with no inputs.
            for (int typeI = 0; typeI < typeS; typeI++)
            {
                writer.GetInputProps(typeI, out inputProps);
                inputProps.GetType(out gType);

                if (gType == WmMediaTypeId.Audio)
                {
                    typeIndex = typeI;
                    break;
                }
            }

            if (inputProps == null) return false;

            //set input information
            wfeInput = new WaveFormatEx();
            wfeInput.wFormatTag = (short)AudioType.Pcm;
            wfeInput.nChannels = 1;
            wfeInput.nSamplesPerSec = 22050;
            wfeInput.wBitsPerSample = BitsPerSample;
            wfeInput.nBlockAlign = (short)((wfeInput.nChannels * wfeInput.wBitsPerSample) / 8);
            wfeInput.nAvgBytesPerSec = wfeInput.nSamplesPerSec * wfeInput.nBlockAlign;
            wfeInput.cbSize = 0;

            WmMediaType wmipt = new WmMediaType();
            wmipt.majortype = WmMediaTypeId.Audio;
            wmipt.subtype = WmMediaSubTypeId.PCM;
            wmipt.bFixedSizeSamples = true;
            wmipt.bTemporalCompression = false;
            wmipt.lSampleSize = 2756;
            wmipt.formattype = WmFormatId.WaveFormatEx;
            wmipt.pUnk = IntPtr.Zero;
            wmipt.cbFormat = (uint)Marshal.SizeOf(typeof(WaveFormatEx));
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WaveFormatEx)));
            Marshal.StructureToPtr(wfeInput, ptr, false);
            wmipt.pbFormat = ptr;

            inputProps.SetMediaType(wmipt);
            writer.SetInputProps(typeIndex, inputProps);
            // Input props have to be set before BeginWriting, and Write depends on writing having
            // begun.
            writer.BeginWriting();

            return true;
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="ms">MemoryStreamのバッファ</param>
        public static void Write(MemoryStream ms)
        {
            //memory stream to byte[]
            byte[] buffer = ms.ToArray();

            // An empty stream writes no sample and leaves the timestamp unchanged.
            if(buffer.Length <= 0){
                return;
            }

            INSSBuffer sample = null;
            writer.AllocateSample(buffer.Length, out sample);

            IntPtr PBuff;
            uint length;
            sample.GetBufferAndLength(out PBuff, out length);
            // The copy uses the length the sample reports, not buffer.Length.
            Marshal.Copy(buffer, 0, PBuff, (int)length);
            sample.SetLength(length);
            
            try
            {
                // Any exception from WriteSample is swallowed, and the timestamp below still
                // advances.
                writer.WriteSample((uint)inputNum, convertTime, 0, sample);
            }
            catch (Exception)
            {
            
            }
            long second = 1;
            double songLength = (long)length * second;//大きな値でないとオーバーフローになる
            // The divisor is bytes per second of the input format: (16/8)*1*22050 = 44100.
            double div = ((wfeInput.wBitsPerSample / 8) * wfeInput.nChannels) * wfeInput.nSamplesPerSec * second;
            double temp = songLength / div;
            // Seconds are scaled to 100-ns units. For example, 44100 bytes gives 44100/44100 = 1.0
            // s, which adds 10,000,000.
            convertTime += (ulong)(temp * 10000000);
        }

        /// <summary>
        /// リソースを開放する
        /// </summary>
        public static void Close()
        {
            // Run this after the last Write so the session is ended and buffered data is flushed.
            writer.EndWriting();
            writer.Flush();
        }
    }
}
