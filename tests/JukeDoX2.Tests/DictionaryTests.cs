using System.IO;
using System.Linq;
using JukeDoX2.Dictionary;
using JukeDoX2.Settings;
using Xunit;

namespace JukeDoX2.Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void UserWordsWrittenByDicUtilAreReadBackIntoTheMemoryDictionary()
        {
            Directory.CreateDirectory(Defines.Application.AppDataPath);
            var dic = new DicUtil();
            dic.SetLanguage("en");
            dic.RegistSapiUserWordDic("JDX", "jukedox");
            dic.RegistSapiUserWordDic("TTS", "tts");
            Assert.True(dic.RegistSapiUserWordDicFinish());

            var reader = new DicUtil();
            reader.SetLanguage("en");
            reader.AddMemoryDic();

            var jdx = reader.wordInfoList.Single(w => w.sWord == "JDX");
            Assert.Equal("jukedox", jdx.sReading);
            Assert.Equal("tts", reader.wordInfoList.Single(w => w.sWord == "TTS").sReading);
        }
    }
}
