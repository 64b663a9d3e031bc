// Stand-in for the Windows Media Format SDK (wmvcore.dll: WMCreateWriter, WMCreateProfileManager and
// the IWM* interfaces) as WmaWriter.cs and Mp3Writer.cs call it. No WMA encoder can be had here: the
// codec list offers 44.1 kHz stereo formats at the usual bit rates, and the writer stores the PCM
// samples it is given, unencoded, as a RIFF WAVE file in the input format.
// The types are declared in JukeDoX2.Functions, where the calling files expect them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace JukeDoX2.Functions
{
    /// <summary>
    /// NativeMethods hands out a profile manager, which also serves as the codec info, and a
    /// writer. A profile only collects the stream configs added to it, and SetProfile gives the
    /// writer one 44.1 kHz stereo 16-bit PCM input per stream; GetInputProps returns copies of
    /// these and SetInputProps stores them back. BeginWriting writes a RIFF header with zero sizes,
    /// each WriteSample appends the sample's bytes, and EndWriting rewrites the header with the
    /// byte count. The header always takes input 0's format, so the bit rate of the chosen stream
    /// config never reaches the file.
    /// </summary>
    public enum WmVersion
    {
        Version9 = 0x00090000
    }

    public enum AudioType
    {
        Pcm = 1
    }

    public static class WmMediaTypeId
    {
        public static readonly Guid Audio = new Guid("73647561-0000-0010-8000-00AA00389B71");
    }

    public static class WmMediaSubTypeId
    {
        public static readonly Guid PCM = new Guid("00000001-0000-0010-8000-00AA00389B71");
    }

    public static class WmFormatId
    {
        public static readonly Guid WaveFormatEx = new Guid("05589F81-C356-11CE-BF01-00AA0055595A");
    }

    /// <summary>WM_MEDIA_TYPE</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WmMediaType
    {
        public Guid majortype;
        public Guid subtype;
        public bool bFixedSizeSamples;
        public bool bTemporalCompression;
        public uint lSampleSize;
        public Guid formattype;
        public IntPtr pUnk;
        public uint cbFormat;
        public IntPtr pbFormat;
    }

    /// <summary>WAVEFORMATEX</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public class WaveFormatEx
    {
        public short wFormatTag;
        public short nChannels;
        public int nSamplesPerSec;
        public int nAvgBytesPerSec;
        public short nBlockAlign;
        public short wBitsPerSample;
        public short cbSize;
    }

    public interface IWMMediaProps
    {
        void GetType(out Guid pguidType);
        void GetMediaType(IntPtr pType, ref uint pcbType);
        void SetMediaType(WmMediaType pType);
    }

    public interface IWMInputMediaProps : IWMMediaProps
    {
    }

    public interface IWMStreamConfig
    {
        void SetStreamNumber(ushort wStreamNum);
        void SetStreamName(string pwszStreamName);
        void SetConnectionName(string pwszInputName);
    }

    public interface IWMProfile
    {
        void AddStream(IWMStreamConfig pConfig);
    }

    public interface IWMProfileManager
    {
        void CreateEmptyProfile(WmVersion dwVersion, out IWMProfile ppProfile);
    }

    public interface IWMCodecInfo
    {
        void GetCodecInfoCount(ref Guid guidType, out uint pcCodecs);
        void GetCodecFormatCount(ref Guid guidType, uint dwCodecIndex, out uint pcFormat);
        void GetCodecFormat(ref Guid guidType, uint dwCodecIndex, uint dwFormatIndex, out IWMStreamConfig ppIStreamConfig);
    }

    public interface INSSBuffer
    {
        void SetLength(uint dwLength);
        void GetBufferAndLength(out IntPtr ppdwBuffer, out uint pdwLength);
    }

    public interface IWMWriter
    {
        void SetProfile(IWMProfile pProfile);
        void SetOutputFilename(string pwszFilename);
        void GetInputCount(out int pcInputs);
        void GetInputProps(int dwInputNum, out IWMInputMediaProps ppInput);
        void SetInputProps(int dwInputNum, IWMInputMediaProps pInput);
        void BeginWriting();
        void EndWriting();
        void AllocateSample(int dwSampleSize, out INSSBuffer ppSample);
        void WriteSample(uint dwInputNum, ulong cnsSampleTime, uint dwFlags, INSSBuffer pSample);
        void Flush();
    }

    public static class NativeMethods
    {
        public static void WMCreateProfileManager(out IWMProfileManager ppProfileManager)
        {
            ppProfileManager = new WmProfileManager();
        }

        public static void WMCreateWriter(object pUnkCert, out IWMWriter ppWriter)
        {
            ppWriter = new WmWriter();
        }
    }

    /// <summary>
    /// A media type with its WAVEFORMATEX, handed out as a WM_MEDIA_TYPE followed by the format block.
    /// </summary>
    internal class WmMediaProps : IWMMediaProps
    {
        internal WmMediaType mediaType;
        internal WaveFormatEx format;

        internal WmMediaProps(short formatTag, short channels, int samplesPerSec, int avgBytesPerSec, short blockAlign)
        {
            format = new WaveFormatEx { wFormatTag = formatTag, nChannels = channels, nSamplesPerSec = samplesPerSec,
                nAvgBytesPerSec = avgBytesPerSec, nBlockAlign = blockAlign, wBitsPerSample = 16 };
            mediaType.majortype = WmMediaTypeId.Audio;
            mediaType.formattype = WmFormatId.WaveFormatEx;
            mediaType.cbFormat = (uint)Marshal.SizeOf(typeof(WaveFormatEx));
        }

        public void GetType(out Guid pguidType)
        {
            pguidType = mediaType.majortype;
        }

        // With pType zero only the size is reported.
        public void GetMediaType(IntPtr pType, ref uint pcbType)
        {
            int headSize = Marshal.SizeOf(typeof(WmMediaType));
            pcbType = (uint)(headSize + Marshal.SizeOf(typeof(WaveFormatEx)));
            if (pType == IntPtr.Zero) return;

            WmMediaType mt = mediaType;
            mt.pbFormat = new IntPtr(pType.ToInt64() + headSize);
            Marshal.StructureToPtr(mt, pType, false);
            Marshal.StructureToPtr(format, mt.pbFormat, false);
        }

        public void SetMediaType(WmMediaType pType)
        {
            if (pType.formattype != WmFormatId.WaveFormatEx || pType.pbFormat == IntPtr.Zero)
            {
                throw new ArgumentException("only WAVEFORMATEX media types are supported");
            }
            format = (WaveFormatEx)Marshal.PtrToStructure(pType.pbFormat, typeof(WaveFormatEx));
            mediaType = pType;
            mediaType.pbFormat = IntPtr.Zero;
        }
    }

    internal class WmInputMediaProps : WmMediaProps, IWMInputMediaProps
    {
        // 既定の入力は 44.1kHz ステレオ 16bit PCM
        internal WmInputMediaProps()
            : base((short)AudioType.Pcm, 2, 44100, 176400, 4)
        {
            mediaType.subtype = WmMediaSubTypeId.PCM;
        }
    }

    internal class WmStreamConfig : WmMediaProps, IWMStreamConfig
    {
        internal WmStreamConfig(int kbps)
            : base(0x0161, 2, 44100, kbps * 1000 / 8, 1)
        {
        }

        /// <summary>
        /// The stream number, stream name and connection name are dropped here, whereas the Windows
        /// Media Format SDK keeps them in the stream config.
        /// </summary>
        public void SetStreamNumber(ushort wStreamNum)
        {
        }

        public void SetStreamName(string pwszStreamName)
        {
        }

        public void SetConnectionName(string pwszInputName)
        {
        }
    }

    internal class WmProfile : IWMProfile
    {
        internal List<IWMStreamConfig> streams = new List<IWMStreamConfig>();

        public void AddStream(IWMStreamConfig pConfig)
        {
            streams.Add(pConfig);
        }
    }

    /// <summary>
    /// One audio codec whose formats are 44.1 kHz stereo at the usual WMA bit rates.
    /// </summary>
    internal class WmProfileManager : IWMProfileManager, IWMCodecInfo
    {
        private static readonly int[] BitRates = { 48, 64, 80, 96, 128, 160, 192, 256, 320 };

        public void CreateEmptyProfile(WmVersion dwVersion, out IWMProfile ppProfile)
        {
            ppProfile = new WmProfile();
        }

        public void GetCodecInfoCount(ref Guid guidType, out uint pcCodecs)
        {
            pcCodecs = (guidType == WmMediaTypeId.Audio) ? 1u : 0u;
        }

        public void GetCodecFormatCount(ref Guid guidType, uint dwCodecIndex, out uint pcFormat)
        {
            pcFormat = (guidType == WmMediaTypeId.Audio && dwCodecIndex == 0) ? (uint)BitRates.Length : 0u;
        }

        public void GetCodecFormat(ref Guid guidType, uint dwCodecIndex, uint dwFormatIndex, out IWMStreamConfig ppIStreamConfig)
        {
            if (guidType != WmMediaTypeId.Audio || dwCodecIndex != 0 || dwFormatIndex >= BitRates.Length)
            {
                throw new ArgumentOutOfRangeException("dwFormatIndex");
            }
            ppIStreamConfig = new WmStreamConfig(BitRates[dwFormatIndex]);
        }
    }

    internal class NssBuffer : INSSBuffer
    {
        internal IntPtr buffer;
        internal uint maxLength;
        internal uint length;

        internal NssBuffer(int size)
        {
            buffer = Marshal.AllocHGlobal(size);
            maxLength = length = (uint)size;
        }

        ~NssBuffer()
        {
            Marshal.FreeHGlobal(buffer);
        }

        public void SetLength(uint dwLength)
        {
            if (dwLength > maxLength) throw new ArgumentOutOfRangeException("dwLength");
            length = dwLength;
        }

        public void GetBufferAndLength(out IntPtr ppdwBuffer, out uint pdwLength)
        {
            ppdwBuffer = buffer;
            pdwLength = length;
        }
    }

    /// <summary>
    /// Writes the samples of input 0 one after another into a RIFF WAVE file whose fmt chunk is
    /// that input's format; the sizes in the header are filled in by EndWriting.
    /// </summary>
    internal class WmWriter : IWMWriter
    {
        private WmInputMediaProps[] inputs = new WmInputMediaProps[0];
        private string fileName;
        private FileStream stream;
        private long dataLength;

        public void SetProfile(IWMProfile pProfile)
        {
            inputs = new WmInputMediaProps[((WmProfile)pProfile).streams.Count];
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i] = new WmInputMediaProps();
            }
        }

        public void SetOutputFilename(string pwszFilename)
        {
            fileName = pwszFilename;
        }

        public void GetInputCount(out int pcInputs)
        {
            pcInputs = inputs.Length;
        }

        public void GetInputProps(int dwInputNum, out IWMInputMediaProps ppInput)
        {
            WmInputMediaProps props = new WmInputMediaProps();
            props.mediaType = inputs[dwInputNum].mediaType;
            props.format = inputs[dwInputNum].format;
            ppInput = props;
        }

        /// <summary>
        /// The props are only cast and stored, with no check of the media type, whereas the SDK's
        /// SetInputProps refuses input formats it cannot accept.
        /// </summary>
        public void SetInputProps(int dwInputNum, IWMInputMediaProps pInput)
        {
            inputs[dwInputNum] = (WmInputMediaProps)pInput;
        }

        public void BeginWriting()
        {
            stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            dataLength = 0;
            WriteHeader();
        }

        public void AllocateSample(int dwSampleSize, out INSSBuffer ppSample)
        {
            ppSample = new NssBuffer(dwSampleSize);
        }

        /// <summary>
        /// The input number, the sample time and the flags are ignored, and bytes are appended in
        /// call order.
        /// </summary>
        public void WriteSample(uint dwInputNum, ulong cnsSampleTime, uint dwFlags, INSSBuffer pSample)
        {
            NssBuffer sample = (NssBuffer)pSample;
            byte[] data = new byte[sample.length];
            Marshal.Copy(sample.buffer, data, 0, data.Length);
            stream.Write(data, 0, data.Length);
            dataLength += data.Length;
        }

        public void EndWriting()
        {
            stream.Seek(0, SeekOrigin.Begin);
            WriteHeader();
            stream.Close();
            stream = null;
        }

        public void Flush()
        {
            if (stream != null) stream.Flush();
        }

        private void WriteHeader()
        {
            WaveFormatEx wfe = inputs[0].format;
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(new char[] { 'R', 'I', 'F', 'F' });
            bw.Write((uint)(36 + dataLength));
            bw.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            bw.Write(16);
            bw.Write(wfe.wFormatTag);
            bw.Write(wfe.nChannels);
            bw.Write(wfe.nSamplesPerSec);
            bw.Write(wfe.nAvgBytesPerSec);
            bw.Write(wfe.nBlockAlign);
            bw.Write(wfe.wBitsPerSample);
            bw.Write(new char[] { 'd', 'a', 't', 'a' });
            bw.Write((uint)dataLength);
            bw.Flush();
        }
    }
}
