/*
 * Sets up a Windows Media Format writer that encodes 16-bit mono 22050 Hz PCM input into an audio
 * file at a chosen bitrate. Create first scans the installed audio codec formats with one profile
 * manager, looking for a 44 kHz stereo format whose bitrate matches the request. It then fetches
 * that format from a second manager, builds a one-stream profile and creates the writer. Next it
 * points the writer at the file, sets the PCM input type and starts writing. The writer and the
 * input format stay in static fields, so a later Create call replaces them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JukeDoX2.Functions {
    public class Mp3Writer {

        private const int BitsPerSample = 16;
        private const int Channels = 2;
        private const int SamplesPerSecond = 44100;
        private const int PcmBytesPerSecond = 88200;
        
        static IWMWriter writer;
        static WaveFormatEx wfeInput;
        public static void Create(string audioFilePath, int bitrate) {

            // These indices are used as they are when no format matches the requested bitrate.
            int indexCodec = 0;
            int indexFormat = 74;
            
            //create profile manager
            IWMProfileManager pm;

            NativeMethods.WMCreateProfileManager(out pm);
            
            //create dummy profile
            IWMProfile pr;
            pm.CreateEmptyProfile(WmVersion.Version9, out pr);

            //count the codecs
            IWMCodecInfo pci = (IWMCodecInfo)pm;

            // g is kept for fetching the chosen format from the second profile manager below.
            Guid g = WmMediaTypeId.Audio;
            uint count;
            Guid type = WmMediaTypeId.Audio;
            pci.GetCodecInfoCount(ref type, out count);
            for (uint c = 0; c < count; c++) {
                bool found = false;
                uint formats;
                pci.GetCodecFormatCount(ref type, c, out formats);
                for (uint f = 0; f < formats; f++) {
                    IWMStreamConfig sc;
                    pci.GetCodecFormat(ref type, c, f, out sc);
                    IWMMediaProps mp = (IWMMediaProps)sc;
                    uint langsize = 0;
                    
                    //no buffer but get needed size
                    mp.GetMediaType(IntPtr.Zero, ref langsize);
                    // The first GetMediaType call only reported the needed size; the second fills
                    // this buffer.
                    IntPtr pv = Marshal.AllocCoTaskMem((int)langsize);
                    mp.GetMediaType(pv, ref langsize);
                    
                    WmMediaType mt = new WmMediaType();
                    mt = (WmMediaType)Marshal.PtrToStructure(pv, typeof(WmMediaType));
                    
                    // Any format that is not WaveFormatEx ends Create with a message before a
                    // writer exists.
                    if (mt.formattype != WmFormatId.WaveFormatEx) {
                        MessageBox.Show("not wave format"); return;
                    }

                    WaveFormatEx fi = new WaveFormatEx();
                    fi = (WaveFormatEx)Marshal.PtrToStructure(mt.pbFormat, typeof(WaveFormatEx));

                    // Kilobits per second are nAvgBytesPerSec * 8 / 1000 in integer division:
                    // 16000 bytes/s gives 128, so a request of 128 matches, and 44100 Hz passes
                    // since 44100 / 1000 is 44. Requests under 48 never match.
                    if ((fi.nAvgBytesPerSec * 8 / 1000 >= 48)
                        && (fi.nSamplesPerSec / 1000 == 44)
                        && (fi.nChannels == Channels)
                        && (bitrate == fi.nAvgBytesPerSec * 8 / 1000)) {
                        indexCodec = (int)c;
                        indexFormat = (int)f;
                        found = true;
                        break;
                    }
                }
                // Leaves the codec loop too, so the first matching format wins.
                if (found) {
                  break;
                }
            }

            // The codec and format indices found above are used to index this new manager's codec
            // list.
            IWMProfileManager pmw;
            NativeMethods.WMCreateProfileManager(out pmw);
            IWMProfile prw;
            pmw.CreateEmptyProfile(WmVersion.Version9, out prw);
            IWMCodecInfo pwci = (IWMCodecInfo)pmw;
            
            //setup audio format
            IWMStreamConfig sw;
            pwci.GetCodecFormat(ref g, (uint)indexCodec, (uint)indexFormat, out sw);
            
            sw.SetStreamNumber(1);
            sw.SetStreamName("Audio Stream");
            sw.SetConnectionName("Audio");
            
            //add audio stream to profile
            prw.AddStream(sw);
            
            //create writer
            NativeMethods.WMCreateWriter(null, out writer);

            //set the profile
            writer.SetProfile(prw);

            //set the output file name
            writer.SetOutputFilename(audioFilePath);

            //find the audio input
            IWMInputMediaProps imp = null;
            int pcin = 0; //count
            int ii = 0; //index of input that matches our pcm params
            writer.GetInputCount(out pcin);
            for (int i = 0; i < pcin; i++) {
                writer.GetInputProps(i, out imp);
                Guid gt;
                imp.GetType(out gt);
                if (gt == WmMediaTypeId.Audio) {
                    ii = i; break;
                }
            }
            //no audio input found in the profile
            if (imp == null) return;
            
            //set the WaveFormatEx
            wfeInput = new WaveFormatEx();
            wfeInput.wFormatTag = (short)AudioType.Pcm;
            wfeInput.nChannels = 1;
            wfeInput.nSamplesPerSec = 22050;
            wfeInput.wBitsPerSample = BitsPerSample;
            // Block align is 1 * 16 / 8 = 2 bytes per frame, so the average is 22050 * 2 = 44100
            // bytes per second.
            wfeInput.nBlockAlign = (short)(wfeInput.nChannels * wfeInput.wBitsPerSample / 8);
            wfeInput.nAvgBytesPerSec = wfeInput.nSamplesPerSec * wfeInput.nBlockAlign;
            wfeInput.cbSize = 0;
            
            //DMO structure
            WmMediaType t = new WmMediaType();
            t.majortype = WmMediaTypeId.Audio;
            t.subtype = WmMediaSubTypeId.PCM;
            t.bFixedSizeSamples = true;
            t.bTemporalCompression = false;
            t.lSampleSize = 2756;
            t.formattype = WmFormatId.WaveFormatEx;
            t.pUnk = IntPtr.Zero;
            t.cbFormat = (uint)Marshal.SizeOf(typeof(WaveFormatEx));
            
            // The WaveFormatEx is copied into unmanaged memory because the media type carries it
            // by pointer.
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WaveFormatEx)));
            Marshal.StructureToPtr(wfeInput, p, false);
            t.pbFormat = p;
            
            //set the media properties structure on the writer's input
            imp.SetMediaType(t);

            // ii is the first audio input found, or 0 when the search loop never broke.
            writer.SetInputProps(ii, imp);
            
            //start the writer
            writer.BeginWriting();

        }

    }

}
