using System;
using System.Drawing;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 20目盛りのジョグダイヤル(速度)。値に合う20枚の画像の1枚を背景に表示する。
    /// Turning works as in JDPanelJogDial; Minimum..Maximum is spread over the 20 pictures, so
    /// a 20-value range (1..20 or -9..10) shows one picture per value.
    /// </summary>
    public class JDPanelJogDial20 : JDPanelJogDial
    {
        /// <summary>目盛りごとの画像</summary>
        private static readonly Image[] pictures = new Image[]
        {
            Properties.Resources.volume_01_20, Properties.Resources.volume_02_20, Properties.Resources.volume_03_20,
            Properties.Resources.volume_04_20, Properties.Resources.volume_05_20, Properties.Resources.volume_06_20,
            Properties.Resources.volume_07_20, Properties.Resources.volume_08_20, Properties.Resources.volume_09_20,
            Properties.Resources.volume_10_20, Properties.Resources.volume_11_20, Properties.Resources.volume_12_20,
            Properties.Resources.volume_13_20, Properties.Resources.volume_14_20, Properties.Resources.volume_15_20,
            Properties.Resources.volume_16_20, Properties.Resources.volume_17_20, Properties.Resources.volume_18_20,
            Properties.Resources.volume_19_20, Properties.Resources.volume_20_20,
        };

        /// <summary>
        /// 値に合わせてダイヤルの絵を切り替える
        /// </summary>
        /// <param name="value">表示する値</param>
        public override void SelectPicture(int value)
        {
            this.BackgroundImage = pictures[(int)Math.Round(Ratio(value) * (pictures.Length - 1))];
        }
    }
}
