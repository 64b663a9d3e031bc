/*
 * Holds a snapshot of a form's layout: where the playback buttons, the speed and volume pictures
 * and panels, the locale, speed and volume text boxes with their labels and the modify button sit,
 * plus control sizes and minimum sizes.
 */
using System.Drawing;

namespace JukeDoX2.Forms {
    public struct FormLocationAndSize {
        public Point prevButton;
        public Point stopButton;
        public Point playButton;
        public Point recButton;
        public Point nextButton;

        public Point pictureSpeed;
        public Point panelSpeed;
        public Point pictureVolume;
        public Point panelVolume;

        public Point textBoxLocale;
        public Point label21;
        public Point textBoxSpeed;
        public Point label20;
        public Point textBoxVolume;
        public Point modifyButton;

        /// <summary>
        /// Each speed and volume picture and panel keeps both a full size and a half size.
        /// </summary>
        public Size pictureSpeedSize;
        public Size pictureSpeedHalfSize;
        public Size panelSpeedSize;
        public Size panelSpeedHalfSize;
        public Size pictureVolumeSize;
        public Size pictureVolumeHalfSize;
        public Size panelVolumeSize;
        public Size panelVolumeHalfSize;

        public System.Drawing.Size minimumSize;
        public System.Drawing.Size controlPanelMinimumSize;
        public System.Drawing.Size controlPanelSize;
    }
}
